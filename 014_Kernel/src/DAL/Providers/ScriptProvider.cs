/*
 * Runs a list of SQL statements in order on one connection inside a single transaction, so they
 * are applied all together or not at all.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

namespace Kernel.DAL.Providers
{
    class ScriptProvider : BaseProvider
    {
        #region Internal methods
        internal void Execute(List<string> script)
        {
            using (MySqlConnection cnn = new MySqlConnection(ConnectionString))
            {
                cnn.Open();
                MySqlTransaction tran = cnn.BeginTransaction();

                try
                {
                    // One command object is reused for every statement. Only its text changes, and
                    // it keeps the same connection, transaction and timeout.
                    using (MySqlCommand cmd = new MySqlCommand())
                    {
                        cmd.Connection = cnn;
                        cmd.Transaction = tran;
                        cmd.CommandTimeout = TimeOut;

                        foreach (string cmdText in script)
                        {
                            cmd.CommandText = cmdText;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // A failing statement undoes the earlier ones before the exception goes back
                    // to the caller.
                    tran.Rollback();
                    throw ex;
                }
            }
        } 
        #endregion
    }
}
