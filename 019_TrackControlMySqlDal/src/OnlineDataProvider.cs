/*
 * Fetches new rows from the `online` table for live tracking, each mapped to a GpsData with the
 * same unit conversions as the stored-data queries. One overload follows a single vehicle by LogID
 * through the DbCommon passed to the constructor; the other follows all mobitels by DataGps_ID
 * through its own ConnectMySQL, so it also works after the parameterless constructor.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Online;

namespace TrackControl.MySqlDal
{
    public class OnlineDataProvider : 
        IOnlineDataProvider
    {
        /// <summary>
        /// {0} takes the mobitel Id and {1} the last LogID already seen; rows come back lowest
        /// LogID first. Lat and Lng are raw values divided by 600000, e.g. 30600000 gives 51.0.
        /// </summary>
        private const string GET_ONLINE_DATA_MOBITEL =
@"
SELECT
  DataGps_ID,
  LogID,
  Mobitel_ID,
  FROM_UNIXTIME(UnixTime) AS `Time`,
  ((Latitude * 1.000) / 600000) AS Lat,
  ((Longitude * 1.000) / 600000) AS Lng,
  (Speed * 1.852) AS Speed,
  `Valid`,
  (Sensor8 + (Sensor7 << 8) + (Sensor6 << 16) + (Sensor5 << 24) + (Sensor4 << 32) + (Sensor3 << 40) + (Sensor2 << 48) + (Sensor1 << 56)) AS Sensor,
  Events
FROM online
WHERE Mobitel_ID = {0} AND LogID > {1}
ORDER BY LogID ASC";

        /// <summary>
        /// {0} takes the last DataGps_ID already seen; ?FUTime drops rows stamped after it, and
        /// rows come back in DataGps_ID order.
        /// </summary>
        private const string GET_ONLINE_DATA =
@"
SELECT
  DataGps_ID,
  LogID,
  Mobitel_ID,
  FROM_UNIXTIME(UnixTime) AS Time,
  ((Latitude * 1.000) / 600000) AS Lat,
  ((Longitude * 1.000) / 600000) AS Lng,
  (Speed * 1.852) AS Speed,
  `Valid`,
  (Sensor8 + (Sensor7 << 8) + (Sensor6 << 16) + (Sensor5 << 24) + (Sensor4 << 32) + (Sensor3 << 40) + (Sensor2 << 48) + (Sensor1 << 56)) AS Sensor,
  Events
FROM online
WHERE DataGps_ID > {0} AND UnixTime < UNIX_TIMESTAMP(?FUTime)
ORDER BY DataGps_ID ASC";

        private DbCommon _dbCommon;

        public OnlineDataProvider(DbCommon dbCommon)
        {
            this._dbCommon = dbCommon;
        }

        public OnlineDataProvider()
        {
        }

        /// <summary>
        /// Needs the DbCommon constructor. Returns only records with LogID above ov.LastLogId, e.g.
        /// LastLogId 100 yields 101, 102 and so on; Mobitel is not filled in, as the WHERE clause
        /// already limits rows to ov.
        /// </summary>
        public IList<GpsData> GetLastData(OnlineVehicle ov)
        {
            string SQLString = string.Format(GET_ONLINE_DATA_MOBITEL, ov.Mobitel.Id, ov.LastLogId);
            List<GpsData> list = new List<GpsData>();
            using (MySqlCommand command = new MySqlCommand(SQLString))
            {
                command.CommandType = System.Data.CommandType.Text;
                using (MySqlConnection connection = _dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            GpsData gpsData = new GpsData();
                            gpsData.Id = reader.GetInt32("DataGps_ID");
                            gpsData.LogId = reader.GetInt32("LogID");
                            gpsData.Time = reader.GetDateTime("Time");
                            gpsData.LatLng = new PointLatLng(reader.GetDouble("Lat"), reader.GetDouble("Lng"));
                            gpsData.Speed = reader.GetFloat("Speed");
                            gpsData.Valid = reader.GetBoolean("Valid");
                            // On a little-endian machine Sensors[0] holds Sensor8 and Sensors[7]
                            // holds Sensor1.
                            gpsData.Sensors = BitConverter.GetBytes(reader.GetUInt64("Sensor"));
                            gpsData.Events = reader.GetUInt32("Events");

                            list.Add(gpsData);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns rows of all mobitels with DataGps_ID above LastGPSId and a time before now, with
        /// Mobitel set from each row; passing the largest returned Id back in fetches only later
        /// rows.
        /// </summary>
        public IList<GpsData> GetLastData(int LastGPSId) {
            List<GpsData> list = new List<GpsData>();
            using (ConnectMySQL con = new ConnectMySQL()) {
                string SQLString = string.Format(GET_ONLINE_DATA, LastGPSId);
                MySqlParameter[] param = new MySqlParameter[1];
                // The local clock at call time is the cutoff, so rows stamped later stay hidden
                // until that time has passed.
                param[0] = new MySqlParameter("?FUTime", System.DateTime.Now);
                
                using (MySqlDataReader reader = con.GetDataReader(SQLString, param)) {
                    while (reader.Read()) {
                        GpsData gpsData = new GpsData();
                        gpsData.Id = reader.GetInt32("DataGps_ID");
                        gpsData.LogId = reader.GetInt32("LogID");
                        gpsData.Time = reader.GetDateTime("Time");
                        gpsData.LatLng = new PointLatLng(reader.GetDouble("Lat"), reader.GetDouble("Lng"));
                        gpsData.Speed = reader.GetFloat("Speed");
                        gpsData.Valid = reader.GetBoolean("Valid");
                        gpsData.Sensors = BitConverter.GetBytes(reader.GetUInt64("Sensor"));
                        gpsData.Events = reader.GetUInt32("Events");
                        gpsData.Mobitel = reader.GetInt32("Mobitel_ID");

                        list.Add(gpsData);
                    }
                }
            }
            return list;
        }
    }
}
