/*
 * Loads a vehicle's manually entered breaking points for one order day and lets a caller walk them
 * in time order while scanning GPS data. SetPoints queries the rows and clamps each interval to
 * the order's day. Each row becomes a start point, plus an end point when an end time is present,
 * and the combined list is sorted. IsBreakingPointWork and IsBreakingPoint compare a GPS timestamp
 * with the point under a shared cursor, and GetBreakingPoint returns that point and advances the
 * cursor, so checks and fetches are interleaved on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TrackControl.General.DatabaseDriver;

namespace Agro.Documents.Order
{
    /// <summary>
    /// Реализует получение точек прерывания для ММ из БД.
    /// Могут быть и ручные точки прерываний, за флагом и будущие
    /// </summary>
    public class BreakingPointsManually
    {
        /// <summary>
        /// Returns true when the list holds any point after loading. The query window runs from
        /// dateOrder to one minute before the next day: for an order at 00:00, dtEnd is 23:59 of
        /// the same day.
        /// </summary>
        public bool SetPoints(int idMobitel, DateTime dateOrder)
        {
            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();

                string sql = string.Format(AgroQuery.OrderItem.SelectAgroEventsManual, idMobitel, conn.ParamPrefics);
                DateTime dtEnd = dateOrder.AddDays(1).AddMinutes(-1);
                
                conn.NewSqlParameterArray(2);
                conn.SetNewSqlParameter(conn.ParamPrefics + "DateStart", dateOrder);
                conn.SetNewSqlParameter(conn.ParamPrefics + "DateEnd", dtEnd);

                System.Data.DataTable dt = conn.GetDataTable(sql, conn.GetSqlParameterArray);

                if (dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        DateTime timeStart = Convert.ToDateTime(row["TimeStart"]);
                        bool startBeforOrder = false;
                        TimeSpan timeBetween = dateOrder.Subtract(timeStart);

                        // если срок действия точки до начала наряда корректируем точку
                        if (timeBetween.TotalSeconds > 0)
                        {
                            // A point that began before the order, say at 22:00 the previous day,
                            // is moved to dateOrder and flagged. IsBreakingPoint then never treats
                            // it as a break, while IsBreakingPointWork still reports it reached.
                            startBeforOrder = true;
                            timeStart = dateOrder;
                        }
                        
                        BreakingPoint bp = new BreakingPoint();
                        bp.Id = Convert.ToInt32(row["Id"]);
                        bp.DatePoint = timeStart;
                        bp.StartBeforOrder = startBeforOrder;
                        int id_work = 0;
                        int.TryParse(row["Id_work"].ToString(), out id_work);
                        bp.IdWork = id_work;
                        
                        _bps.Add(bp);

                        DateTime timeEnd = DateTime.Now;
                        // Only rows whose TimeEnd parses as a date get an end point, and an end
                        // after dtEnd, such as 02:00 the next day, is cut back to 23:59. The end
                        // point shares the row's Id but keeps IdWork 0 and StartBeforOrder false.
                        if (DateTime.TryParse(row["TimeEnd"].ToString(), out timeEnd)){
                            if (timeEnd.Subtract(dtEnd).TotalSeconds > 0)
                            { 
                                timeEnd = dtEnd;
                            }
                            
                            BreakingPoint bpEnd = new BreakingPoint();
                            bpEnd.Id = Convert.ToInt32(row["Id"]);
                            bpEnd.DatePoint = timeEnd;

                            _bps.Add(bpEnd);
                        }
                    }

                    _bps = _bps.OrderBy(bp => bp.DatePoint).ToList();
                }
            }

            if (_bps.Count > 0)
                return true;

            return false;
        }

        int _indexCurrent;
        List<BreakingPoint> _bps = new List<BreakingPoint>();
        
        /// <summary>
        /// True once the GPS time has reached the current point, equality included; false with no
        /// points or a spent cursor.
        /// </summary>
        public bool IsBreakingPointWork(DateTime dateDataGps)
        {
            if ((_bps.Count == 0) || (_indexCurrent == _bps.Count))
                return false;

            if (dateDataGps.Subtract(_bps[_indexCurrent].DatePoint).TotalSeconds >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Stricter than IsBreakingPointWork: the GPS time must be strictly past the point, and a
        /// start clamped to the order's beginning never counts.
        /// </summary>
        public bool IsBreakingPoint(DateTime dateDataGps)
        {
            if ((_bps.Count == 0) || (_indexCurrent == _bps.Count))
                return false;

            if ((dateDataGps.Subtract(_bps[_indexCurrent].DatePoint).TotalSeconds > 0)
                && (_bps[_indexCurrent].StartBeforOrder == false))
                return true;
            
            return false;
        }
        
        /// <summary>
        /// Call only after a check has returned true; with the cursor at the end, the list indexer
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public BreakingPoint GetBreakingPoint()
        {
            var bp = _bps[_indexCurrent];
            _indexCurrent++;
            return bp;
        }
    }

    public class BreakingPoint
    {
        public int Id { get; set; }
        public DateTime DatePoint { get; set; }
        public int IdWork { get; set; }
        public bool StartBeforOrder { get; set; }
    }
}
