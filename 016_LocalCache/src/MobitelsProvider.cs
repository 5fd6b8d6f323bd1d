/*
 * Reads every unit from the mobitels table, together with its latest service and configuration
 * records, phone number, track colour and last insert time, and appends them to a typed mobitels
 * table. FillMobitelsTable uses the connection string given to the constructor. GetAllLastTimeGps
 * is static and goes through ConnectMySQL instead.
 */
using System.Data;
using MySql.Data.MySqlClient;
using LocalCache.cymerioDataSetTableAdapters;
using System;
using TrackControl.General;

namespace LocalCache
{
    public class MobitelsProvider
    {
        string _cs;
        public MobitelsProvider(string cs)
        {
            _cs = cs;
        }
        /// <summary>
        /// For each unit, the subqueries pick the highest ServiceSend_ID and
        /// InternalMobitelConfig_ID that share its reference id. The INNER JOIN drops units with no
        /// servicesend row. The configuration, phone and lines joins are outer joins, and COALESCE
        /// turns a missing configuration or phone into 'No Data'.
        /// </summary>
        private const string GET_ALL_MOBITELS = 
@"
SELECT
  m.mobitel_id,
  m.Name,
  m.Descr,
  COALESCE(imc.devIdShort, 'No Data') AS devIdShort,
  COALESCE(tel.TelNumber, 'No Data') AS TelNumber,ls.Color,From_UnixTime(m.LastInsertTime) as LastTimeGps
FROM mobitels m
  INNER JOIN servicesend srvs ON srvs.ServiceSend_ID = (
    SELECT MAX(ServiceSend_ID)
    FROM servicesend
    WHERE ID = m.servicesend_id)
  LEFT JOIN internalmobitelconfig imc ON imc.InternalMobitelConfig_ID = (
    SELECT MAX(InternalMobitelConfig_ID)
    FROM internalmobitelconfig
    WHERE ID = m.InternalMobitelConfig_ID)
  LEFT JOIN telnumbers tel ON (srvs.telMobitel = tel.TelNumber_ID)
  LEFT OUTER JOIN `lines` ls
   ON (ls.Mobitel_ID = m.Mobitel_ID)";
        public void FillMobitelsTable(LocalCache.cymerioDataSet.mobitelsDataTable mobitels)
        {
            // Cleared first, so a repeated call replaces the units instead of adding to them.
            mobitels.Clear();
            // The command, connection and reader are all disposed at the end, and the connection
            // is opened only after it is attached to the command.
            using (MySqlCommand cmd = new MySqlCommand(GET_ALL_MOBITELS))
            {
                using (MySqlConnection conn = new MySqlConnection(_cs))
                {
                    cmd.Connection = conn;
                    conn.Open();
                    cymerioDataSet.mobitelsRow mr;
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            mr = mobitels.NewmobitelsRow();
                            mr.Mobitel_ID = reader.GetInt32("mobitel_id");
                            mr.Name = reader.GetString("Name");
                            mr.Descr = reader.GetString("Descr");
                            mr.NumTT = reader.GetString("devIdShort");
                            mr.SIM = reader.GetString("TelNumber");
                            // Both time spans start at zero for each unit.
                            mr.timeStop = new TimeSpan();
                            mr.timeTravel = new TimeSpan();
                            // dark blue when no color is set
                            mr.colorTrack = (reader.IsDBNull(reader.GetOrdinal("Color")) ? unchecked((int)0xFF00008B) : reader.GetInt32("Color"));
                            // LastTimeGps is read as a DateTime; a unit with a null LastInsertTime
                            // leaves the column at its default.
                            if (!reader.IsDBNull(reader.GetOrdinal("LastTimeGps")))
                                mr.LastTimeGps = reader.GetDateTime("LastTimeGps");
                            
                            // Each row is added as soon as its columns are set, while the reader
                            // advances.
                            mobitels.AddmobitelsRow(mr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Последнее время GPS для всех объектов
        /// </summary>
        public static DataTable GetAllLastTimeGps()
        {
            using (ConnectMySQL MySqlConnect = new ConnectMySQL())
            {
                // Returns one row per unit, with LastInsertTime converted to a date-time by the
                // server.
                string cmd = @"SELECT mobitels.Mobitel_ID , From_UnixTime(mobitels.LastInsertTime) as LastTime
                FROM mobitels";
                return MySqlConnect.GetDataTable(cmd);
            }
        }

    }
}
