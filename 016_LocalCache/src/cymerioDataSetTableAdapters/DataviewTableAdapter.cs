/*
 * Loads GPS points from the datagps table per unit, cleans each track and computes accelerations,
 * then adds the rows to the dataview table and stores the unit's summed distance in its path
 * column. Fill and GetDailyHistory start one asynchronous reader per unit, each on its own
 * connection. Once more than three are pending, they wait for all of them and hand each finished
 * reader, in completion order, to FillByIDExtracted or GetDailyHistoryExtracted. GetDataViewRows
 * runs one query synchronously and returns rows that are not added to the table. The static dist
 * field is shared by every instance and is reset at the start of each unit's processing.
 * CheckTrack always runs before CalcAcceleration, so removed points never feed the speed
 * differences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.Data;
using System.Runtime.CompilerServices;
using TrackControl.Vehicles;

namespace LocalCache.cymerioDataSetTableAdapters
{
    public class DataviewTableAdapter
    {
        /// <summary>
        /// Lists each distinct date with valid points for one unit, going back {0} days from the
        /// time of its valid point with the highest logid. The day count is formatted into the text
        /// before use, while ?m_id stays a parameter. Dates come newest first.
        /// </summary>
        private const string CMD_HISTORY =
@"
SELECT DISTINCT CAST(FROM_UNIXTIME(t1.unixtime) AS DATE) AS aDay
FROM (
  SELECT unixtime 
  FROM datagps FORCE INDEX(Index_3) 
  WHERE (Mobitel_id = ?m_id) AND (unixtime > (UNIX_TIMESTAMP( SUBDATE(( 
    SELECT FROM_UNIXTIME(unixtime) 
    FROM datagps 
    WHERE (mobitel_id = ?m_id) AND (valid = 1) 
    ORDER by logid DESC 
    LIMIT 1), INTERVAL {0} DAY)))) AND (valid = 1)) t1 
ORDER BY aDay DESC";

        #region constant SQL-query

        /// <summary>
        /// Columns come in the order the dataview table expects, because rows are filled by
        /// position through ItemArray. Latitude and Longitude are divided by 600000, Speed is
        /// multiplied by 1.852, and the eight sensor bytes are packed into one value with Sensor1
        /// in the highest byte. Both time bounds are inclusive, only valid points are returned, and
        /// they are ordered by time and then LogID.
        /// </summary>
        private const string DATAGPS_SELECT = @"
SELECT DataGps_ID AS DataGps_ID, Mobitel_ID AS Mobitel_ID,
  ((Latitude * 1.0000) / 600000) AS Lat, ((Longitude * 1.0000) / 600000) AS Lon,
  Altitude AS Altitude, FROM_UNIXTIME(UnixTime) AS `time`, (Speed * 1.852) AS speed, Valid AS Valid,
  (Sensor8 + (Sensor7 << 8) + (Sensor6 << 16) + (Sensor5 << 24) + (Sensor4 << 32) + (Sensor3 << 40) + (Sensor2 << 48) + (Sensor1 << 56)) AS sensor,
  Events AS Events, LogID AS LogID 
FROM datagps 
WHERE Mobitel_ID = ?MobitelId AND  
  (UnixTime BETWEEN UNIX_TIMESTAMP(?Begin) AND UNIX_TIMESTAMP(?End)) AND                                                                                                                                
  (Valid = 1)
ORDER BY UnixTime, LogId;
";
        #endregion

        private string _cs;
        /// <summary>
        /// Строка подключения к БД
        /// </summary>
        public string CS
        {
            get { return _cs; }
            set { _cs = value; }
        }

        /// <summary>
        /// Holds the running path total for the unit being processed. IncTotalDistance adds to it,
        /// and FillByIDExtracted copies it into the unit's path.
        /// </summary>
        private static double dist;

        public DataviewTableAdapter()
        {
        }

        public DataviewTableAdapter(string cs)
        {
            _cs = cs;
        }

        /// <summary>
        /// Clears dh first, then gives each unit its own command and connection. Each connection is
        /// opened before BeginExecuteReader and closed after its reader is consumed. Progress is
        /// reported as the number of units queued so far, such as 1 after the first.
        /// </summary>
        public void GetDailyHistory(cymerioDataSet dataset, CDailyHystory dh, int daysCount, BackgroundWorker work)
        {
            dh.Clear();
            string commandText = string.Format(CMD_HISTORY, daysCount);
            List<QuerySql> listSql = new List<QuerySql>();
            int count = 1;
            try
            {

                foreach (cymerioDataSet.mobitelsRow m_row in dataset.mobitels)
                {
                    if (work.CancellationPending) { break; }
                    QuerySql sql = new QuerySql();
                    sql.reader = null;
                    sql.cmd = new MySqlCommand();
                    sql.cmd.Connection =  new MySqlConnection(_cs);
                    sql.cmd.CommandTimeout = 2400;
                    sql.cmd.CommandType = CommandType.Text;
                    sql.cmd.CommandText = commandText;
                    MySqlParameter param = sql.cmd.CreateParameter();
                    param.DbType = DbType.Int32;
                    param.ParameterName = "?m_id";
                    param.SourceColumn = "Mobitel_ID";
                    sql.cmd.Parameters.Add(param);
                    param.Value = m_row.Mobitel_ID;
                    sql.cmd.Connection.Open();
                    sql.result = sql.cmd.BeginExecuteReader();
                    listSql.Add(sql);
                    // When more than three queries are pending (that is, four), all of them are
                    // drained before the next unit is queued, so at most four connections are open
                    // at once.
                    if (!work.CancellationPending && listSql.Count > 3) { GetDailyHistoryExtracted(dh, listSql, work); }
                    work.ReportProgress(count);
                    count++;
                }
                // Drains whatever is left after the loop; for example, the last two queries of six
                // units.
                if (!work.CancellationPending && listSql.Count > 0) { GetDailyHistoryExtracted(dh, listSql, work); }
                // Entries remain here only when cancellation stopped the draining. Their readers
                // are ended and closed along with their connections.
                foreach (QuerySql pending in listSql)
                {
                    ((MySqlDataReader)pending.cmd.EndExecuteReader(pending.result)).Close();
                    pending.cmd.Connection.Close();
                }
                listSql.Clear();
            }
            catch (MySqlException ex)
            {
                // Logs the MySQL error to the console and rethrows it as a plain Exception whose
                // text includes the inner message. The new exception carries ex's inner exception,
                // not ex itself.
                Console.WriteLine("Error ({0}): {1}", ex.Number, ex.Message);
                throw new Exception(
                    string.Format("MySql Exception: {0}\r\n{1}", ex.Message, ex.InnerException == null ? "" : ex.InnerException.Message), ex.InnerException);
            }
            catch (OutOfMemoryException e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                throw new OutOfMemoryException(
                    string.Format("Not enough memory to complete operation: {0}\r\n{1}", e.Message, e.InnerException == null ? "" : e.InnerException.Message), e.InnerException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every exit path and clears all MySQL connection pools, including those
                // used by the queued commands.
                MySqlConnection.ClearAllPools();
            }
        }

        /// <summary>
        /// Each command gets a new, unopened connection, and the caller opens and closes it.
        /// ?MobitelId must stay the first parameter, because FillByIDExtracted reads Parameters[0]
        /// to find the unit.
        /// </summary>
        private MySqlCommand GetSelectCommand(int mobitelId, DateTime timeStart, DateTime timeEnd)
        {
            MySqlCommand cmd = new MySqlCommand();
            cmd.CommandText = DATAGPS_SELECT;
            cmd.Connection = new MySqlConnection(CS);
            cmd.CommandTimeout = 240;
            cmd.Parameters.Add("?MobitelId", MySqlDbType.Int32).Value = mobitelId;
            cmd.Parameters.Add("?Begin", MySqlDbType.DateTime).Value = timeStart;
            cmd.Parameters.Add("?End", MySqlDbType.DateTime).Value = timeEnd;
            return cmd;
        }

        /// <summary>
		/// Получение данных из БД для набора данных
		/// </summary>
		/// <param name="dataset"></param>
        public void Fill(cymerioDataSet dataset, DateTime begin,DateTime end, BackgroundWorker work, ref string name)
		{
            // Passing null keeps every checked unit, including 64-bit ones, on the batched
            // dataview path.
            Fill(dataset, begin, end, work, ref name, null);
        }

        /// <summary>
        /// Как Fill, но точки объектов с 64-битными пакетами кладутся списками GpsData в gpsDatas64
        /// </summary>
        public void Fill(cymerioDataSet dataset, DateTime begin, DateTime end, BackgroundWorker work, ref string name,
            Dictionary<int, List<GpsData>> gpsDatas64)
		{
            List<QuerySql> listSql = new List<QuerySql>();
            try
            {
                foreach (cymerioDataSet.mobitelsRow m_row in dataset.mobitels)
                {
                    // Unchecked units are skipped entirely, so their dataview rows and path stay
                    // as they were.
                    if (m_row.Check == false) continue;
                    // When a dictionary is supplied, units with 64-bit packets are read
                    // synchronously and stored as GpsData lists, replacing any earlier entry. None
                    // of their rows go into dataview, and their path is not set.
                    if (gpsDatas64 != null && m_row.Is64bitPackets)
                    {
                        gpsDatas64[m_row.Mobitel_ID] = new List<GpsData>(DataSetManager.ConvertDataviewRowsToDataGpsArray(
                            GetDataViewRows(dataset, m_row.Mobitel_ID, begin, end).ToArray()));
                        continue;
                    }
                    QuerySql sql = new QuerySql();
                    sql.reader = null;
                    sql.cmd = GetSelectCommand(m_row.Mobitel_ID, begin, end);
                        // Batched like GetDailyHistory: drained once more than three are pending,
                        // then again at the end for the remainder. There is no cancellation check
                        // on this path.
                        sql.cmd.Connection.Open();
                        sql.result = sql.cmd.BeginExecuteReader();
                        listSql.Add(sql);
                        if (listSql.Count > 3) { FillByIDExtracted(dataset, work, ref name, listSql); }
                }
                if (listSql.Count > 0) { FillByIDExtracted(dataset, work, ref name, listSql); }
                
            }
            catch (MySqlException ex)
            {
                Console.WriteLine("Error ({0}): {1}", ex.Number, ex.Message);
                throw new Exception(
                    string.Format("MySql Exception: {0}\r\n{1}", ex.Message,
                    ex.InnerException == null ? "" : ex.InnerException.Message), ex.InnerException);
            }
			catch(OutOfMemoryException e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                throw new OutOfMemoryException(
                    string.Format("Not enough memory to complete operation: {0}\r\n{1}", e.Message,
                    e.InnerException == null ? "" : e.InnerException.Message), e.InnerException);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MySqlConnection.ClearAllPools();
            }
		}

        /// <summary>
        /// Прогресс фонового задания
        /// </summary>
        /// <param name="work"></param>
        /// <param name="i">Текущая позиция</param>
        private static void ProgresBackgoundWork(BackgroundWorker work, Int32 i)
        {
            // Maps a row counter to a progress value. Counters above 100000 wrap, and only
            // multiples of 1000 report, as counter / 1000. For example, 5000 reports 5, 101000
            // wraps to 1000 and reports 1, and 5100 reports nothing.
            if (i > 100000)
            {
                i = i % 100000;
            }
            if (i % 1000 == 0)
            {
               work.ReportProgress(i / 1000);
            }
        }

        /// <summary>
        /// Polls the pending list, taking the first completed query on each pass, until every query
        /// has been read. On cancellation it returns early and leaves the rest in the list for the
        /// caller to close.
        /// </summary>
        private static void GetDailyHistoryExtracted(CDailyHystory dh, List<QuerySql> listSql, BackgroundWorker work)
        {
            if (work.CancellationPending == true) return;
            QuerySql sql = new QuerySql();
            while (listSql.Count > 0)
            {
                int j = 0;
                for (; j < listSql.Count; j++)
                {
                    if (work.CancellationPending == true)
                    {
                        return;
                    }
                    if (listSql[j].result.IsCompleted)
                    {
                        sql = listSql[j];
                        break;
                    }
                }
                // j equals Count when nothing completed yet; only a found index is consumed.
                if (j < listSql.Count)
                {
                    listSql.Remove(listSql[j]);
                    sql.reader = (MySqlDataReader)sql.cmd.EndExecuteReader(sql.result);
                    // Parameters[0] is ?m_id, the only parameter GetDailyHistory adds.
                    int id = (int)sql.cmd.Parameters[0].Value;
                    while (sql.reader.Read())
                    {
                        if (work.CancellationPending == true)
                        {
                            break;
                        }
                        // Column 0 is aDay, and each date is recorded against the unit's id.
                        dh.Add(id, sql.reader.GetDateTime(0));
                    }
                    sql.reader.Close();
                    sql.cmd.Connection.Close();
                }
            }
        }

        /// <summary>
        /// Polls the pending list, taking the first completed query on each pass, until all are
        /// consumed; a pass where nothing has completed simply loops again. For each unit it builds
        /// the rows, filters the track, computes accelerations, and only then adds the rows to
        /// dataview and sets the path.
        /// </summary>
        private static void FillByIDExtracted(cymerioDataSet dataset, BackgroundWorker work, ref string name, List<QuerySql> listSql)
        {
            QuerySql sql = new QuerySql();
            int emptyCount = 0;
            while (listSql.Count > 0)
            {
                int j = 0;
                for (; j < listSql.Count; j++)
                {
                    if (listSql[j].result.IsCompleted)
                    {
                        sql = listSql[j];
                        break;
                    }
                }
                if (j >= listSql.Count)
                {
                    emptyCount++;
                }
                else
                {
                    sql.reader = (MySqlDataReader)sql.cmd.EndExecuteReader(sql.result);
                    // The unit is looked up by Parameters[0], which GetSelectCommand fills with
                    // ?MobitelId.
                    cymerioDataSet.mobitelsRow m_row = dataset.mobitels.FindByMobitel_ID((int)sql.cmd.Parameters[0].Value);
                    // name reports through ref which unit is being loaded.
                    name = m_row.Name ;
                    Trace.WriteLine(name);
                    int count = 0;
                    // Reset per unit, so path holds only this unit's distance.
                    dist = 0;
                    List<cymerioDataSet.dataviewRow> rowsList = new List<cymerioDataSet.dataviewRow>();
                    while (sql.reader.Read())
                    {
                        cymerioDataSet.dataviewRow row = dataset.dataview.NewdataviewRow();
                        // Values are copied by position, so the dataview column order must match
                        // DATAGPS_SELECT.
                        Object[] objs = new Object[sql.reader.VisibleFieldCount];

                        sql.reader.GetValues(objs);

                        row.ItemArray = objs;
                        rowsList.Add(row);
                        // Called every 100 rows, but only counters that are multiples of 1000
                        // actually report.
                        if (count % 100 == 0) { ProgresBackgoundWork(work, count); }
                        count++; 
                    }
                    sql.reader.Close();
                    sql.cmd.Connection.Close();
                    // Removed by index after reading; j still points at this entry because nothing
                    // else changed the list in between.
                    listSql.Remove(listSql[j]);
                    CheckTrack(rowsList);
                    // The counter grows by the list size after each stage. For example, 2000 rows
                    // read give 4000, 6000 and 8000, which report 4, 6 and 8 if no points were
                    // removed.
                    ProgresBackgoundWork(work, count += rowsList.Count);
                    CalcAcceleration(rowsList);
                    ProgresBackgoundWork(work, count += rowsList.Count);
                    FillDataView(dataset, rowsList);
                    ProgresBackgoundWork(work, count += rowsList.Count);
                    // dist now holds only the segments the track check accepted for this unit.
                    m_row.path = dist;
                }
            }
        }

        /// <summary>
        /// Conditional("DEBUG") means calls to this method are compiled only into DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void checkCS()
        {
            if (string.IsNullOrEmpty(_cs))
            {
                throw new Exception("Для DataviewTableAdapter не была задана строка подключения к БД");
            }
        }

        /// <summary>
        /// Получение набора данных для одного объекта.
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="mobitelId">Идентификатор объекта</param>
        /// <param name="timeStart">Начальное время периода</param>
        /// <param name="timeEnd">Конечное время периода</param>
        internal List<cymerioDataSet.dataviewRow> GetDataViewRows(cymerioDataSet dataset, 
        int mobitelId, DateTime timeStart, DateTime timeEnd)
        {
            List<cymerioDataSet.dataviewRow> listSql = new List<cymerioDataSet.dataviewRow>();

            // The command is disposed by using, and the finally closes the connection even if
            // reading throws.
            using (MySqlCommand cmd = GetSelectCommand(mobitelId, timeStart, timeEnd))
            {
                cmd.Connection.Open();
                try
                {
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Reset so the track check below starts from zero. This path does not
                        // store the total anywhere.
                        dist = 0;
                        while (reader.Read())
                        {
                            cymerioDataSet.dataviewRow row = dataset.dataview.NewdataviewRow();
                            Object[] objs = new Object[reader.VisibleFieldCount];
                            // получаем построчно данные
                            reader.GetValues(objs);
                            // устанавливаем их в строку
                            row.ItemArray = objs;
                            //добавляем в набор данных
                            listSql.Add(row);
                        }
                    } // using
                }
                finally
                {
                    cmd.Connection.Close();
                }

            }
            // The rows are created from dataset.dataview but never added to it, so the caller
            // decides where they go.
            CheckTrack(listSql);
            CalcAcceleration(listSql);
            return listSql;

        } // GetDataViewRows

        /// <summary>
        /// Sets the first row's distance to zero and chooses a check by size: nothing more for one
        /// point, a pair check for two, otherwise interior points and then the last segment. Each
        /// row's dist becomes the distance from its predecessor, and accepted segments are added to
        /// the shared total.
        /// </summary>
        private static void CheckTrack(List<cymerioDataSet.dataviewRow> rowsList)
        {
            if (rowsList.Count == 0) return;

            rowsList[0].dist = 0;
            if (rowsList.Count == 1) return;

            if (rowsList.Count == 2)
            {
                CheckTwoPoinsTrack(rowsList);
                return;
            }
            // фильтруем по координатам
            CheckTrackExceptLastSegment(rowsList);

            // проверка последнего отрезка
            CheckLastSegment(rowsList);

        } // CheckTrack


        /// <summary>
        /// Measures the single segment. If it fails CurrentRowNotValid, both points are discarded,
        /// leaving an empty list and adding nothing to the total.
        /// </summary>
        private static void CheckTwoPoinsTrack(List<cymerioDataSet.dataviewRow> rowsList)
        {
            cymerioDataSet.dataviewRow current = rowsList[0];
            cymerioDataSet.dataviewRow last = rowsList[1];
            current.dist = 0;
            last.dist = СGeoDistanceForCache.CalculateFromGrad((current.Lat), (current.Lon), (last.Lat), (last.Lon));
            if (CurrentRowNotValid(current, last))
            {
                rowsList.Clear();
                return;
            }
            IncTotalDistance(last.dist);
        }

        /// <summary>
        /// Walks every interior point, measuring from the previous one, which may have been moved
        /// on the prior step. A failing jump is handled in one of three ways. At i == 1, the first
        /// point is marked for removal and the segment counts as zero. A stopped point whose LogID
        /// is one above its predecessor is placed back on the predecessor. Otherwise the point
        /// moves to its neighbours' midpoint; for example, prev (50.000, 30.000) and next (50.002,
        /// 30.004) give (50.001, 30.002).
        /// </summary>
        private static void CheckTrackExceptLastSegment(List<cymerioDataSet.dataviewRow> rowsList)
        {
            cymerioDataSet.dataviewRow prev;
            cymerioDataSet.dataviewRow current;
            cymerioDataSet.dataviewRow next;
            bool removePrev = false;

            for (int i = 1; i < rowsList.Count - 1; i++)
            {
                prev = rowsList[i - 1];
                current = rowsList[i];
                next = rowsList[i + 1];
                // Zeroed now; the real value is computed when this row becomes current on the next
                // step.
                next.dist = 0;
                current.dist = СGeoDistanceForCache.CalculateFromGrad((prev.Lat), (prev.Lon), (current.Lat), (current.Lon));

                if (CurrentRowNotValid(prev, current))
                {
                    if (i == 1 && !CurrentRowNotValid(current, next))
                    {
                        removePrev = true;
                        current.dist = 0;

                    }
                    else if (current.speed == 0 && current.LogID - prev.LogID == 1)
                    {
                        current.Lat = prev.Lat;
                        current.Lon = prev.Lon;
                        current.dist = 0;
                    }
                    else
                    {
                        current.Lat = (prev.Lat + next.Lat) / 2;
                        current.Lon = (prev.Lon + next.Lon) / 2;
                        current.dist = СGeoDistanceForCache.CalculateFromGrad((prev.Lat), (prev.Lon), (current.Lat), (current.Lon));
                    }
                }
                IncTotalDistance(current.dist);
            }
            // The first point is removed only after the loop, so indices stay stable during the
            // walk.
            if (removePrev)
            {
                rowsList.RemoveAt(0);
            }
        }

        /// <summary>
        /// Checks the final segment, which the interior walk never measures. A failing last point
        /// that is stopped, with a LogID one above its predecessor, is moved onto the predecessor
        /// with zero distance. Any other failing last point is dropped. Neither case adds to the
        /// total.
        /// </summary>
        private static void CheckLastSegment(List<cymerioDataSet.dataviewRow> rowsList)
        {
            cymerioDataSet.dataviewRow current = rowsList[rowsList.Count - 2];
            cymerioDataSet.dataviewRow last = rowsList[rowsList.Count - 1];
            last.dist = СGeoDistanceForCache.CalculateFromGrad((current.Lat), (current.Lon), (last.Lat), (last.Lon));
            if (CurrentRowNotValid(current, last))
            {
                if (last.speed == 0 && last.LogID - current.LogID == 1)
                {
                    last.Lat = current.Lat;
                    last.Lon = current.Lon;
                    last.dist = 0;
                    return;
                }
                rowsList.RemoveAt(rowsList.Count - 1);
                return;
            }
            IncTotalDistance(last.dist);

        } // CheckLastSegment


        private static void IncTotalDistance(double distance)
        {
            dist += distance;
        }

        /// <summary>
        /// Zero distance always passes. Points with the same timestamp fail once dist reaches 0.1.
        /// Otherwise, dist * 1000 divided by the seconds between the points must not exceed 56; for
        /// example, dist 0.3 over 5 s gives 60 and fails, while over 10 s it gives 30 and passes.
        /// </summary>
        private static bool CurrentRowNotValid(cymerioDataSet.dataviewRow prev, 
            cymerioDataSet.dataviewRow current)
        {

            if (current.dist == 0) return false;

            TimeSpan dt = current.time - prev.time;
            if (dt.TotalSeconds == 0) return current.dist >= 0.1;

            return (((current.dist * 1000) / dt.TotalSeconds) > 56);
        }

        /// <summary>
        /// The first row gets zero. When bit 23 of Events is set, Altitude is read as a signed byte
        /// and scaled by 10/36; for example, 250 becomes -5 and then about -1.39. Otherwise the
        /// speed change is multiplied by 1000/3600 and divided by the elapsed seconds; for example,
        /// 36 to 54 over 5 s gives 5 and then 1. Zero elapsed time gives 0.
        /// </summary>
        private static void CalcAcceleration(List<cymerioDataSet.dataviewRow> rowsList)
        {
            if (rowsList.Count == 0) return;
            rowsList[0].accel = 0;
            for (int i = 1; i < rowsList.Count; i++)
            {
                cymerioDataSet.dataviewRow row = rowsList[i];
                if ((row.Events & (UInt32)(1 << 23)) != 0)
                {
                    double a = 0;
                    a = (row.Altitude > 127) ? (row.Altitude - 255) : row.Altitude;
                    row.accel = (a * 10 / 36);
                }
                else
                {
                    cymerioDataSet.dataviewRow prev_row = rowsList[i - 1];
                    TimeSpan dt = row.time - prev_row.time;
                    double dv = row.speed - prev_row.speed;
                    dv = dv * 1000 / (3600);
                    row.accel = (dt.TotalSeconds > 0) ? dv / dt.TotalSeconds : 0;
                }
            }
        } // CalcAcceleration


        /// <summary>
        /// Заполнение набора данных
        /// </summary>
        /// <param name="rowsList"></param>
        private static void FillDataView(cymerioDataSet dataset, List<cymerioDataSet.dataviewRow> rowsList)
        {
            // Rows are added in list order after filtering, so removed points never reach the
            // table.
            foreach (cymerioDataSet.dataviewRow item in rowsList)
            {
                dataset.dataview.AdddataviewRow(item);
            }
        }
    }
}
