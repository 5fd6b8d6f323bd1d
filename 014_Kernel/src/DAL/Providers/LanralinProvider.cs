/*
 * Reads the mobitels table into LanralinInfo objects that hold each row's id and name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Kernel.Model;
using MySql.Data.MySqlClient;

namespace Kernel.DAL.Providers
{
    class LanralinProvider : BaseProvider
    {
        #region Internal methods
        internal List<LanralinInfo> GetInitLanralinInfoWithValidData(DateTime endTime)
        {
            // NULL names come back as 'unknown', so GetString never reads a NULL.
            const string QRY_GET_INIT_LANRALIN_INFO = @"SELECT m.Mobitel_ID AS MobitelId, COALESCE(m.Name, 'unknown') AS Name
        FROM mobitels m ";

            List<LanralinInfo> resList = new List<LanralinInfo>();
            // A new connection is opened on each call and disposed, with the command and reader,
            // when the block ends.
            using (MySqlConnection cnn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(QRY_GET_INIT_LANRALIN_INFO, cnn))
            {
                cmd.CommandTimeout = TimeOut;
                cmd.Parameters.AddWithValue("@EndTime", endTime);
                cnn.Open();
                using (MySqlDataReader rdr = cmd.ExecuteReader())
                    while (rdr.Read())
                        resList.Add(new LanralinInfo(rdr.GetInt32("MobitelId"), rdr.GetString("Name")));
            }
            return resList;
        } 
        #endregion
    }
}
