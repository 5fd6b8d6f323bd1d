/*
 * Loads GPS records of one mobitel from MySQL and maps each row onto a GpsData. Period queries
 * call the `dataview` stored procedure built by CreateSelectCommand, and GetDataGpsRecord reads
 * each row by column name, so both the procedure and selectDataGps must return the aliases it
 * reads. The Vehicle overload uses the DbCommon given at construction, while the static helpers
 * and the int overload open their own ConnectMySQL.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Vehicles;

namespace TrackControl.MySqlDal
{
    public class GpsDataProvider :
        IGpsDataProvider
    {
        private DbCommon _dbCommon;

        /// <summary>
        /// Leaves _dbCommon null; such an instance can serve only members that open a ConnectMySQL
        /// themselves, as GetGpsDataAllProtocols relies on.
        /// </summary>
        public GpsDataProvider()
        {
        }

        public GpsDataProvider(DbCommon dbCommon) {
            _dbCommon = dbCommon;
        }

        /// <summary>
        /// Builds a private DbCommon from the driver's CS value.
        /// </summary>
        public GpsDataProvider(DriverDb driverDb)
        {
            _dbCommon = new DbCommon(driverDb.CS);
        }

        /// <summary>
        /// GPS-данные объекта за период (записи datagps всех протоколов).
        /// </summary>
        public static IList<GpsData> GetGpsDataAllProtocols(int mobitelId, DateTime begin, DateTime end)
        {
            return new GpsDataProvider().GetValidDataForPeriod(mobitelId, begin, end);
        }

        /// <summary>
        /// Needs a DbCommon-backed instance; passes true as the procedure's ?val argument and
        /// returns the rows in the order the procedure yields them, or an empty list.
        /// </summary>
        public IList<GpsData> GetValidDataForPeriod(Vehicle vehicle, DateTime begin, DateTime end)
        {
            List<GpsData> allGpsData = new List<GpsData>();

            using (MySqlCommand command = this.CreateSelectCommand(vehicle.Mobitel.Id, begin, end, true))
            {
                using (MySqlConnection connection = _dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    command.Connection.Open();

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            GpsDataProvider.ReadRecordDataGps(allGpsData, reader);
                        }
                    }
                }
            }
            return allGpsData;
        }

        private static void ReadRecordDataGps(List<GpsData> result, MySqlDataReader reader)
        {
            GpsData gpsData = new GpsData();
            GetDataGpsRecord(reader, gpsData);
            result.Add(gpsData);
        }

        /// <summary>
        /// Columns are read by name, so a missing alias throws. BitConverter.GetBytes uses machine
        /// byte order, so on a little-endian machine Sensors[0] holds Sensor8 and Sensors[7] holds
        /// Sensor1.
        /// </summary>
        private static void GetDataGpsRecord(MySqlDataReader reader, GpsData dataGps)
        {
            dataGps.Id = reader.GetInt32("DataGps_ID");
            dataGps.LogId = reader.GetInt32("LogID");

            dataGps.Altitude = reader.GetInt32("Altitude");
            dataGps.LatLng = new PointLatLng(reader.GetDouble("Lat"), reader.GetDouble("Lon"));
            dataGps.Events = reader.GetUInt32("Events");
            dataGps.Sensors = BitConverter.GetBytes(reader.GetUInt64("sensor"));
            dataGps.Speed = reader.GetFloat("speed");
            dataGps.Time = reader.GetDateTime("time");
            dataGps.Valid = reader.GetBoolean("Valid");
        }

        /// <summary>
        /// Builds a typed stored-procedure call and raises the timeout to 300 seconds from the
        /// driver's 30-second default.
        /// </summary>
        private MySqlCommand CreateSelectCommand(int mobitelId, DateTime beginTime, DateTime endTime, Boolean valid)
        {
            MySqlCommand command = new MySqlCommand();
            command.CommandText = "dataview";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.CommandTimeout = 300;

            command.Parameters.Add("?m_id", MySqlDbType.Int32);
            command.Parameters.Add("?val", MySqlDbType.Bit);
            command.Parameters.Add("?begin_time", MySqlDbType.DateTime);
            command.Parameters.Add("?end_time", MySqlDbType.DateTime);

            command.Parameters["?m_id"].Value = mobitelId;
            command.Parameters["?val"].Value = valid;
            command.Parameters["?begin_time"].Value = beginTime;
            command.Parameters["?end_time"].Value = endTime;

            return (command);

        }

        #region Запросы

        #region SELECT
        /// <summary>
        /// Column list for GetLastActiveDataGps, which appends its own FROM and WHERE. Latitude
        /// 30000000 becomes 30000000 / 600000 = 50.0, Speed 10 becomes 18.52, Direction 255 becomes
        /// 360; Sensor1 fills the top byte of `sensor` and Sensor8 the bottom one. Direction and
        /// Mobitel_ID are selected but not read by GetDataGpsRecord.
        /// </summary>
        static private string selectDataGps = string.Format(@"SELECT `datagps`.`DataGps_ID` AS `DataGps_ID`
     , `datagps`.`Mobitel_ID` AS `Mobitel_ID`
     , (`datagps`.`Latitude` / 600000.00000) AS `Lat`
     , (`datagps`.`Longitude` / 600000.00000) AS `Lon`
     , `datagps`.`Altitude` AS `Altitude`
     , from_unixtime(`datagps`.`UnixTime`) AS `time`
     , (`datagps`.`Speed` * 1.852) AS `speed`
     , ((`datagps`.`Direction` * 360) / 255) AS `direction`
     , `datagps`.`Valid` AS `Valid`
     , (((((((`datagps`.`Sensor8` + (`datagps`.`Sensor7` << 8)) + (`datagps`.`Sensor6` << 16)) + (`datagps`.`Sensor5` << 24)) + (`datagps`.`Sensor4` << 32)) + (`datagps`.`Sensor3` << 40)) + (`datagps`.`Sensor2` << 48)) + (`datagps`.`Sensor1` << 56)) AS `sensor`
     , `datagps`.`Events` AS `Events`
     , `datagps`.`LogID` AS `LogID`");
        #endregion

        /// <summary>
        /// Returns the latest LastInsertTime over all mobitels; any exception while connecting or
        /// querying is swallowed and DateTime.MinValue returned.
        /// </summary>
        public static DateTime GetLastDataTime()
        {
            try
            {
                using (ConnectMySQL con = new ConnectMySQL())
                {
                    string sql = @"SELECT From_Unixtime( max(mobitels.LastInsertTime)) AS LD FROM mobitels";
                    return con.GetScalarValueNull<DateTime>(sql, DateTime.MinValue);
                }
            }
            catch (Exception)
            {
                return  DateTime.MinValue;
            }
        }
        
        /// <summary>
        /// Метод возвращает список объектов DataGPS по mobitelID в виде блока данных
        /// </summary>
        /// <returns>Список объектов DataGps</returns>
        public IList<GpsData> GetValidDataForPeriod(int Mobitel_id, DateTime begin, DateTime end)
        {
            List<GpsData> allGpsData = new List<GpsData>();
            using (MySqlCommand command = this.CreateSelectCommand(Mobitel_id, begin, end, true))
            {
                using (ConnectMySQL con = new ConnectMySQL())
                {
                    command.Connection = con.Connect();
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            GpsDataProvider.ReadRecordDataGps(allGpsData, reader);
                        }
                    }
                
                }
            }
            return allGpsData;
        }

        /// <summary>
        /// First seeks the valid record whose LogID equals the mobitel's ConfirmedID; failing that,
        /// takes the newest valid record not later than both LastInsertTime and the current local
        /// time. Returns a filled GpsData, or null when neither query finds a row; only the first
        /// row of the first query is read.
        /// </summary>
        public static  GpsData GetLastActiveDataGps(int mobitelID)
        {
            GpsData gpsData = new GpsData();
            using (ConnectMySQL con = new ConnectMySQL())
            {
                // Запрос последний активной записи для мобитела
                string sql = string.Format(@"{0} FROM    mobitels
                INNER JOIN  datagps    ON datagps.Mobitel_ID = mobitels.Mobitel_ID AND mobitels.ConfirmedID = datagps.LogID
                WHERE   mobitels.Mobitel_ID = {1}  AND datagps.Valid = 1", selectDataGps, mobitelID);
                MySqlDataReader reader = con.GetDataReader(sql);
                if (reader.Read())
                {
                    GetDataGpsRecord(reader, gpsData);
                }
                else
                {
                    // Если запрос не удался то проверим есть ли данные в период от LastInsertTime до текущего времени 
                    reader.Close();
                    sql = string.Format(@"{0} FROM datagps
                INNER JOIN  mobitels
                ON datagps.Mobitel_ID = mobitels.Mobitel_ID 
                WHERE
                  mobitels.Mobitel_ID = {1}
                  AND datagps.Valid = 1
                  AND datagps.UnixTime <= (SELECT LastInsertTime FROM    mobitels
                    WHERE   mobitels.Mobitel_ID = {1})
                  AND from_unixtime(datagps.UnixTime)<= ?TodayNow ORDER BY datagps.UnixTime DESC Limit 1", selectDataGps, mobitelID);
                    // The client's local clock bounds the search, dropping records stamped after
                    // the moment of the call.
                    MySqlParameter[] param = new MySqlParameter[1];
                    param[0] = new MySqlParameter("?TodayNow", System.DateTime.Now);

                    reader = con.GetDataReader(sql, param);
                    if (reader.Read())
                    {
                        GetDataGpsRecord(reader, gpsData);
                    }
                    else
                    {
                        gpsData = null;
                    }
                }
                // Closes whichever reader is current; the first one was closed before the second
                // query was issued.
                reader.Close();
            }
            return gpsData;
        }
        #endregion
    }
}
