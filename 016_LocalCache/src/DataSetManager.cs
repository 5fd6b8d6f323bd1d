/*
 * Loads a cymerioDataSet from a MySQL database and turns its GPS rows into GpsData arrays for
 * callers. ConnectionString is static shared state, and both Fill and GetDataViewRowsFromDb
 * require it to be non-empty, so it must be assigned before either is called. Fill loads the
 * lookup tables through table adapters and MobitelsProvider, then derives one ReferenceVehical row
 * per unit. The reading helpers take one of three sources: the dataview rows already attached to a
 * mobitelsRow, the GpsDatas64 dictionary for units flagged Is64bitPackets, or a fresh query
 * through DataviewTableAdapter. Every path ends in ConvertDataviewRowToDataGps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.Vehicles;
using TrackControl.General;
using System.Data;

namespace LocalCache
{
    public static class DataSetManager
    {
        /// <summary>
        /// Строка подключения.
        /// </summary>
        public static string ConnectionString = string.Empty;

        /// <summary>
        /// Заполнение DataSet.
        /// </summary>
        /// <param name="ds"></param>
        public static void Fill(cymerioDataSet ds)
        {
            // Checked before any adapter is created, so no table is partly filled when the string
            // is missing.
            if (string.IsNullOrEmpty(ConnectionString))
            {
                throw new Exception("Not specify a connection string to the database");
            }
            
            // Every adapter gets the same connection string before its Fill, and the using block
            // disposes it once its table is loaded.
            using (SensorsTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.SensorsTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.sensors);
            }
            using (SensoralgorithmsTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.SensoralgorithmsTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.sensoralgorithms);
            }
            using (RelationalgorithmsTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.RelationalgorithmsTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.relationalgorithms);
            }
            using (SensorcoefficientTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.SensorcoefficientTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.sensorcoefficient);
            }
            // The mobitels table is loaded by MobitelsProvider's own query rather than a table
            // adapter, and FillMobitelsTable clears that table first.
            MobitelsProvider mp = new MobitelsProvider(ConnectionString);
            mp.FillMobitelsTable(ds.mobitels);
            using (SettingTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.SettingTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.setting);
            }
            using (StateTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.StateTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.State);
            }
            using (TransitionTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.TransitionTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.Transition);
            }
            using (DriverTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.DriverTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.driver);
            }
            using (TeamTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.TeamTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.team);
            }
            using (VehicleTableAdapter ta = new global::LocalCache.cymerioDataSetTableAdapters.VehicleTableAdapter())
            {
                ta.Connection.ConnectionString = ConnectionString;
                ta.Fill(ds.vehicle);
            }
            // ReferenceVehical is built only after all source tables are loaded, because each row
            // reads the vehicle, driver and team rows related to the unit.
            foreach (cymerioDataSet.mobitelsRow m_row in ds.mobitels.Rows)
            {
                cymerioDataSet.ReferenceVehicalRow r_row = ds.ReferenceVehical.NewReferenceVehicalRow();
                // Only the first related vehicle is used, so a unit with several vehicles takes
                // the values of whichever comes first in GetvehicleRows.
                cymerioDataSet.vehicleRow[] v_rows = m_row.GetvehicleRows();
                if (v_rows.Length > 0)
                {
                    r_row.Model = v_rows[0].CarModel;
                    r_row.Make = v_rows[0].MakeCar;
                    r_row.vehicle_id = v_rows[0].id;
                    r_row.NumberPlate = v_rows[0].NumberPlate;
                    r_row.Driver_id = v_rows[0].driver_id;
                    // driverRow is null when driver_id matches no loaded driver, and the name then
                    // becomes an empty string.
                    if (v_rows[0].driverRow != null)
                        r_row.DriverName = v_rows[0].driverRow.Family;
                    else
                        r_row.DriverName = "";

                    // Scans the whole team table for each unit. The raw indexer checks come first
                    // because typed accessors on a typed DataSet throw when the column holds
                    // DBNull. A vehicle without Team_id leaves Team and Team_id unset.
                    foreach (cymerioDataSet.teamRow t_row in ds.team.Rows)
                    {
                        if (v_rows[0]["Team_id"] != DBNull.Value)
                            if (t_row["id"] != DBNull.Value)
                                if (v_rows[0].Team_id == t_row.id)
                                {
                                    r_row.Team_id = t_row.id;
                                    r_row.Team = t_row.Name;
                                    break;
                                }
                    }
                }
                else
                {
                    // Without a vehicle, the unit's own Name and Descr fill model and make, and
                    // its numeric id fills the plate; for example, 42 becomes "42".
                    r_row.Model = m_row.Name;// mobitel with no vehicle
                    r_row.Make = m_row.Descr;
                    r_row.Driver_id = 1;// "Unknown" Driver
                    r_row.NumberPlate = m_row.Mobitel_ID.ToString();
                }
                // Set new field values
                r_row.colorTrack = m_row.colorTrack;
                r_row.Check = m_row.Check;
                r_row.Mobitel_id = m_row.Mobitel_ID;
                // NumTT is read through the untyped DataRow indexer for the same DBNull reason.
                // Both NumTT and SIM fall back to an empty string.
                DataRow x_row = (DataRow)m_row;
                if (x_row["NumTT"] != DBNull.Value)
                    r_row.Num_TT = m_row.NumTT;
                else
                    r_row.Num_TT = "";
                if (m_row["SIM"] != DBNull.Value)
                    r_row.sim = m_row.SIM;
                else
                    r_row.sim = "";

                // LastTimeGps stays unset when the unit has none, which matches FillMobitelsTable
                // skipping a null LastInsertTime.
                if (!m_row.IsLastTimeGpsNull())
                    r_row.LastTimeGps = m_row.LastTimeGps;
                ds.ReferenceVehical.AddReferenceVehicalRow(r_row);
            }

            // Marks every loaded and derived row as Unchanged, so change tracking only sees edits
            // made after the load.
            ds.AcceptChanges();
        }

        /// <summary>
        /// Возвращает строки для набора данных.
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="mobitelId"></param>
        /// <param name="startTime"></param>
        /// <param name="finishTime"></param>
        /// <returns></returns>
        public static List<cymerioDataSet.dataviewRow> GetDataViewRowsFromDb(cymerioDataSet dataset, int mobitelId, DateTime startTime,
            DateTime finishTime)
        {
            // Checks run in this order: connection string, dataset, then period. Equal start and
            // finish times are rejected too.
            if (string.IsNullOrEmpty(ConnectionString))
            {
                throw new Exception("Not specify a connection string to the database");
            }

            if (dataset == null)
            {
                throw new ArgumentNullException("dataset", "In GetDataViewRowsFromDb does not give object cymerioDataSet.");
            }

            if (startTime >= finishTime)
            {
                throw new Exception("Start time must be less than the final.");
            }

            // The adapter returns rows created from dataset.dataview that have already passed its
            // track filtering and acceleration pass. They are not added to the table.
            DataviewTableAdapter adapter = new DataviewTableAdapter(ConnectionString);
            return adapter.GetDataViewRows(dataset, mobitelId, startTime, finishTime);
        }

        /// <summary>
        /// Преобразование строки DataViewRow к DataGpsObject
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static GpsData ConvertDataviewRowToDataGps(cymerioDataSet.dataviewRow row)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row", "In ConvertDataviewRowToDataGps does not give object dataviewRow.");
            }

            // Copies each column into a new GpsData. Valid becomes true for any positive value,
            // such as 1, and false for 0.
            GpsData g = new GpsData();
            g.Id = row.DataGps_ID;
            g.Accel = row.accel;
            g.Altitude = row.Altitude;
            g.Dist = row.dist;
            g.Events = row.Events;
            g.LatLng = new PointLatLng(row.Lat, row.Lon);
            // BitConverter splits the packed sensor value into bytes, so the byte order follows
            // the platform's endianness.
            g.Sensors = BitConverter.GetBytes(row.sensor);
            g.Speed = Convert.ToSingle(row.speed);
            g.LogId = row.LogID;
            g.Time = row.time;
            g.Valid = (row.Valid > 0);
            return g;
        }

        /// <summary>
        /// Преобразует массив строк в массив DataGps.
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static GpsData[] ConvertDataviewRowsToDataGpsArray(cymerioDataSet.dataviewRow[] array)
        {
            // An empty array yields an empty result, and a null element fails inside
            // ConvertDataviewRowToDataGps.
            if (array == null)
            {
                throw new ArgumentNullException("array", "In ConvertDataviewRowsToDataGpsArray does not give massive objects dataviewRow.");
            }

            List<GpsData> list = new List<GpsData>();
            foreach (cymerioDataSet.dataviewRow item in array)
            {
                list.Add(DataSetManager.ConvertDataviewRowToDataGps(item));
            }
            return list.ToArray();
        } // ConvertDataviewRowsToDataGpsArray

        /// <summary>
        /// Works only on dataview rows already attached to the unit and keeps points where start
        /// &lt;= time &lt; end. Unlike GetDataViewRows, a point stamped exactly at end is left out.
        /// </summary>
        public static GpsData[] GetDataViewRowsExceptLastPoint(cymerioDataSet.mobitelsRow m_row, DateTime start, DateTime end)
        {
            if (m_row == null)
            {
                throw new ArgumentNullException("m_row", "In GetDataViewRowsExceptLastPoint does not give mobitelsRow.");
            }

            List<GpsData> list = new List<GpsData>();
            foreach (cymerioDataSet.dataviewRow item in m_row.GetdataviewRows())
            {
                if (item.time >= start && item.time < end)
                    list.Add(DataSetManager.ConvertDataviewRowToDataGps(item));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Applies the same filter with both bounds included; for example, with start 10:00 and end
        /// 11:00, a point stamped 11:00 is kept. Rows keep the order GetdataviewRows returns.
        /// </summary>
        public static GpsData[] GetDataViewRows(cymerioDataSet.mobitelsRow m_row, DateTime start, DateTime end)
        {
            if (m_row == null)
            {
                throw new ArgumentNullException("m_row", "In GetDataViewRows does not give mobitelsRow.");
            }

            List<GpsData> list = new List<GpsData>();
            foreach (cymerioDataSet.dataviewRow item in m_row.GetdataviewRows())
            {
                if (item.time >= start && item.time <= end)
                {
                    list.Add(DataSetManager.ConvertDataviewRowToDataGps(item));
                }
            }
            return list.ToArray();

        } // GetDataViewRows

        /// <summary>
        /// Точки объектов с 64-битными пакетами по идентификатору объекта
        /// </summary>
        public static Dictionary<int, List<GpsData>> GpsDatas64 = new Dictionary<int, List<GpsData>>();

        /// <summary>
        /// Все загруженные точки объекта: из GpsDatas64 для 64-битных пакетов, иначе из строк dataview.
        /// </summary>
        public static GpsData[] GetDataGpsArray(cymerioDataSet.mobitelsRow m_row)
        {
            // Units with 64-bit packets keep their points in GpsDatas64 rather than in dataview
            // rows. A unit missing from the dictionary yields an empty array. ToArray returns a
            // new array, so resizing the result does not touch the stored list.
            if (m_row.Is64bitPackets)
            {
                return GpsDatas64.ContainsKey(m_row.Mobitel_ID) ? GpsDatas64[m_row.Mobitel_ID].ToArray() : new GpsData[0];
            }
            return ConvertDataviewRowsToDataGpsArray(m_row.GetdataviewRows());
        }

        /// <summary>
        /// Загруженные точки объекта за период, обе границы включительно.
        /// </summary>
        public static GpsData[] GetDataGpsForPeriod(cymerioDataSet.mobitelsRow m_row, DateTime start, DateTime end)
        {
            // Reads only dataview rows and never GpsDatas64.
            return GetDataViewRows(m_row, start, end);
        }

        /// <summary>
        /// Точки объекта за период прямо из БД.
        /// </summary>
        public static List<GpsData> GetGpsDataFromDb(cymerioDataSet dataset, int mobitelId, DateTime startTime, DateTime finishTime)
        {
            // GetDataViewRowsFromDb does all the validation. Its rows are converted and then
            // wrapped in a new list.
            return new List<GpsData>(ConvertDataviewRowsToDataGpsArray(
                GetDataViewRowsFromDb(dataset, mobitelId, startTime, finishTime).ToArray()));
        }

        /// <summary>
        /// Точки объекта (64-битные пакеты) за период прямо из БД.
        /// </summary>
        public static List<GpsData> GetGpsData64FromDbMobitelRow(cymerioDataSet.mobitelsRow m_row, DateTime startTime, DateTime finishTime)
        {
            // The rows are created from the dataset that owns m_row, and the unit's Mobitel_ID
            // selects the points.
            return GetGpsDataFromDb((cymerioDataSet)m_row.Table.DataSet, m_row.Mobitel_ID, startTime, finishTime);
        }

        /// <summary>
        /// Точки телетрека (64-битные пакеты) за период прямо из БД, через отдельный набор данных.
        /// </summary>
        public static List<GpsData> GetGpsData64FromDbMobitelRow(TrackControl.Vehicles.Mobitel mobitel, DateTime startTime, DateTime finishTime)
        {
            // A new, empty cymerioDataSet only serves to create the dataview rows, so nothing is
            // added to any loaded dataset. The connection still comes from ConnectionString.
            return GetGpsDataFromDb(new cymerioDataSet(), mobitel.Id, startTime, finishTime);
        }
    }



}
