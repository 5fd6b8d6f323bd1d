/*
 * Splits the GPS points in Algorithm.GpsDatas for one vehicle into alternating movement and
 * parking rows of the kilometrage report, and totals travel distance, travel time and parking time
 * in _summary. Run scans the points and hands each finished segment to addMotionToReport or
 * addBreakToReport. These write straight to the shared CymerioDataSet table when no FormInterval
 * mode and no new-algorithm flag is set, and to tempReport otherwise. FormatingIntervals then cuts
 * the tempReport rows into daily shifts, or Run copies them across. analizingFirstInterval folds
 * short leading movements into parkings, and AfterReportFilling publishes the totals through two
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LocalCache;
using TrackControl.Reports;
using TrackControl.Vehicles;
using TrackControl.General;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BaseReports.Procedure
{
    /// <summary>
    /// The report is built for the vehicle bz.Mobitel_ID from the static point array
    /// Algorithm.GpsDatas. Instance fields carry state between Run and its helpers.
    /// </summary>
    public class Kilometrage : Algorithm, IAlgorithm
    {
        /// <summary>
        /// Хранение данных по 1 свойству из dataset
        /// </summary>
        private class Interval
        {
            /// <summary>
            /// Time starts as DateTime.MinValue until a caller sets it.
            /// </summary>
            public Interval()
            {
                Time = new DateTime();
            }
            public DateTime Time { get; set; }
        }

        /// <summary>
        /// Summary information
        /// </summary>
        public struct Summary
        {
            /// <summary>
            /// Общий пробег
            /// </summary>
            public double TotalTravel;
            /// <summary>
            /// Общее время движения
            /// </summary>
            public TimeSpan TravelTime;
            /// <summary>
            /// Общее время парковок
            /// </summary>
            public TimeSpan ParkingTime;
        }
        /// <summary>
        /// Cleared at the start of Run and set to true by addMotionToReport after each movement row
        /// it writes.
        /// </summary>
        private bool _notBegin;
        /// <summary>
        /// Running totals for the current report: Run resets them, and addMotionToReport and
        /// addBreakToReport add to them. FormatingIntervals resets and rebuilds them from shift
        /// rows, and AfterReportFilling passes them on in the event arguments.
        /// </summary>
        private Summary _summary;
        /// <summary>
        /// 'Minimal' break duration
        /// </summary>
        private TimeSpan _legalTimeBreak = new TimeSpan(0, 5, 0);


        /// <summary>
        /// Report completed event handler
        /// </summary>
        public event Action<KilometrageEventArgs> ReportCompleted = param0 => { };

        /// <summary>
        /// Set after the main loop of Run to the final loop counter, which then equals the number
        /// of points.
        /// </summary>
        private int value;

        /// <summary>
        /// Minimal time to filtering
        /// </summary>
        public static double MinTimeMove
        {
            // Seconds, kept in the static Algorithm._minTimeMove, so setting it affects every
            // instance. Run overwrites it from set_row.TimeMinimMovingSize whenever set_row is
            // present, and analizingFirstInterval treats movement rows shorter than this as
            // removable.
            set { Algorithm._minTimeMove = value; }
            get { return Algorithm._minTimeMove; }
        }


        /// <summary>
        /// Per-day shift start and end times chosen from point times by FormatingIntervals; both
        /// lists are cleared there before each fill and read only inside that call.
        /// </summary>
        List<Interval> list_beginer = new List<Interval>();
        List<Interval> list_ender = new List<Interval>();

        // временная таблица под отчет
        private cymerioDataSet.KilometrageReportDataTable tempReport = new cymerioDataSet.KilometrageReportDataTable();

        /// <summary>
        /// Builds a new GpsData with each member assigned from the given one. Time is rebuilt from
        /// its year-to-second parts, so milliseconds are dropped and the result's DateTimeKind is
        /// Unspecified.
        /// </summary>
        private GpsData copyObject(GpsData gpsdata)
        {
            GpsData gpsdate_copy = new GpsData();
            gpsdate_copy.Time = new DateTime(gpsdata.Time.Year, gpsdata.Time.Month, gpsdata.Time.Day, gpsdata.Time.Hour, gpsdata.Time.Minute, gpsdata.Time.Second);
            gpsdate_copy.Dist = gpsdata.Dist;
            gpsdate_copy.Id = gpsdata.Id;
            gpsdate_copy.Speed = gpsdata.Speed;
            gpsdate_copy.Accel = gpsdata.Accel;
            gpsdate_copy.Altitude = gpsdata.Altitude;
            gpsdate_copy.Direction = gpsdata.Direction;
            gpsdate_copy.Events = gpsdata.Events;
            gpsdate_copy.LatLng = gpsdata.LatLng;
            gpsdate_copy.LatLngDgps = gpsdata.LatLngDgps;
            gpsdate_copy.LogId = gpsdata.LogId;
            gpsdate_copy.Mobitel = gpsdata.Mobitel;
            gpsdate_copy.RssiGsm = gpsdata.RssiGsm;
            gpsdate_copy.Satellites = gpsdata.Satellites;
            gpsdate_copy.SensorValue = gpsdata.SensorValue;
            gpsdate_copy.Sensors = gpsdata.Sensors;
            gpsdate_copy.Speed = gpsdata.Speed;
            gpsdate_copy.SrvPacketID = gpsdata.SrvPacketID;
            gpsdate_copy.SensorsSet = gpsdata.SensorsSet;
            gpsdate_copy.UnixTime = gpsdata.UnixTime;
            gpsdate_copy.Valid = gpsdata.Valid;
            gpsdate_copy.Voltage = gpsdata.Voltage;
            gpsdate_copy.sEvents = gpsdata.sEvents;
            gpsdate_copy.sVoltage = gpsdata.sVoltage;

            return gpsdate_copy;
        }
        /// <summary>
        /// Algorithm theread
        /// </summary>
        public override void Run()
        {
            try
            {
                if(set_row != null)
                {
                    // The minimal movement duration from the settings row is stored as seconds
                    // before anything else, so analizingFirstInterval sees the current setting.
                    Algorithm._minTimeMove = set_row.TimeMinimMovingSize.TotalSeconds;
                }

                // Очистка временной таблицы отчета
                while (tempReport.Rows.Count > 0)
                {
                    // tempReport is emptied first, even when the checks below return early, so
                    // rows of a previous run never mix with this one.
                    cymerioDataSet.KilometrageReportRow row = tempReport[0];
                    tempReport.RemoveKilometrageReportRow(row);
                }

                // Nothing is reported without points or without the vehicle object bz; on this
                // path no progress phase starts and no completion event is raised.
                if (Algorithm.GpsDatas == null || Algorithm.GpsDatas.Length == 0 || bz == null)
                    return;

                // A vehicle whose rows already exist is not computed again;
                // ClearKilometrageReportRows deletes the rows bz returns.
                if (bz.GetKilometrageReportRows() != null && bz.GetKilometrageReportRows().Length != 0)
                    return;

                // Прогресс бар
                BeforeReportFilling(Properties.Resources.Kilometrage, Algorithm.GpsDatas.Length);

                // точка разрыва
                GpsData newBreakPoint = Algorithm.GpsDatas[0];

                // начальная точка маршрута, предыдущая точка маршрута
                GpsData r_initialPoint = Algorithm.GpsDatas[0], breakPoint = Algorithm.GpsDatas[0];
                // newBreakPoint is where the stop before the current movement began and becomes
                // InitialPointId of the next movement row. r_initialPoint is where the current
                // segment began. breakPoint is the first stopped point after the latest motion, or
                // null once that stop has been written as parking. All three start at the first
                // point, and reference equality of r_initialPoint and breakPoint means no movement
                // has begun since the segment start.
                double distance = Algorithm.GpsDatas[0].Dist;
                // distance sums point Dist values since the last movement row; speed_max is the
                // highest speed since addMotionToReport last reset it.
                double speed_max = Algorithm.GpsDatas[0].Speed;
                // wasRun says whether the vehicle counts as moving at the current point; it starts
                // from the first point's speed.
                bool wasRun = Algorithm.GpsDatas[0].Speed > 0;

                // _legalTimeBreak keeps its five-minute default unless a settings row replaces it;
                // a stop shorter than this is not reported as parking.
                if (set_row != null)
                    _legalTimeBreak = set_row.TimeBreak;
                _notBegin = false;
                // Totals and the movement flag restart on each run.
                _summary = new Summary();

		        // Counts loop passes between progress updates.
		        byte countPause = 0;

                int i = 0;

                TimeSpan diference_time = new TimeSpan(0, 0, 0, 0); ;
                // просмотр входных данных
                for (i = 1; i < Algorithm.GpsDatas.Length; i++)
                {
                    // The maximum is tracked on every point, stopped ones included, and is cleared
                    // only when a movement row is written.
                    if (Algorithm.GpsDatas[i].Speed > speed_max)
                        speed_max = Algorithm.GpsDatas[i].Speed;

                    // детекция момента начала движения
                    if (!wasRun && Algorithm.GpsDatas[i].Speed > 0.0f)
                    {

                        // Motion resumes here, at the first moving point after a stop. The stop
                        // counts as parking only when it lasted at least _legalTimeBreak, measured
                        // from the first stopped point. With the five-minute default, stopped at
                        // 10:00:00 and moving at 10:03:00 gives 3 minutes, so no row is written
                        // and the stop stays inside the current movement. Moving at 10:07:00 gives
                        // 7 minutes, so the movement ending at 10:00:00 and a parking from
                        // 10:00:00 to 10:07:00 are written.
                        diference_time = Algorithm.GpsDatas[i].Time - breakPoint.Time;
                        if (diference_time >= _legalTimeBreak) // Сумма условий по которым начинается парковка 1) Парковка идет дольше минут по умолчанию 2) Новый статус движение(основание)
                        {
                            // Skipped when the segment start is itself the break point, for
                            // example when the track begins stopped, so no empty movement row is
                            // written.
                            if (breakPoint != r_initialPoint)
                            {
                                //добавление записи о предыдущем движении в отчет (ниже)
                                addMotionToReport(newBreakPoint,r_initialPoint, breakPoint, distance, ref speed_max);
                                // distance restarts for the next movement; this pass still adds
                                // point i's Dist further down, so the new movement includes the
                                // Dist of its first moving point.
                                distance = 0;
                            }

                            // Rebuilt from whole days, hours, minutes and seconds, so fractions of
                            // a second are dropped from the parking interval.
                            TimeSpan timeSpan = new TimeSpan(diference_time.Days, diference_time.Hours, diference_time.Minutes, diference_time.Seconds);

                            //добавление записи о найденном нулевом интервале в отчет (ниже)
                            addBreakToReport(breakPoint, Algorithm.GpsDatas[i],timeSpan);

                            // The next movement starts at point i. newBreakPoint remembers where
                            // the parking began, and breakPoint stays null until the vehicle stops
                            // again.
                            r_initialPoint = Algorithm.GpsDatas[i];
                            newBreakPoint = breakPoint;
                            breakPoint = null;
                        }

                        // Set whether or not a parking was written, so after a short stop the
                        // current movement simply continues.
                        wasRun = true;
                    }

                    // Only the first stopped point after motion becomes breakPoint; later stopped
                    // points leave it alone because wasRun is already false.
                    if (wasRun && Algorithm.GpsDatas[i].Speed == 0.0f)
                    {
                        wasRun = false;
                        breakPoint = Algorithm.GpsDatas[i];
                    }
                    
                    //Условия для формирования 2-х отчетов по не активным сменам
                    if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && FormInterval.isActivateNewAlgorythm == true && i+1 < Algorithm.GpsDatas.Length)
                    {

                        if (Algorithm.GpsDatas[i].Time.Day != Algorithm.GpsDatas[i + 1].Time.Day)
                        {
                            // Point i is the last point of its day and is stopped.
                            if (Algorithm.GpsDatas[i].Speed == 0)
                            {
                                if (r_initialPoint != breakPoint)// r_intialpoint - начальная точка движения,  breakPopint - предыдущая точка движения
                                {
                                    // An open movement (started moving, now stopped at breakPoint)
                                    // is closed at breakPoint first. breakPoint is an element of
                                    // Algorithm.GpsDatas, so moving its Time three seconds later
                                    // and copying point i's Speed and Dist into it changes that
                                    // point in the shared array for every later reader.
                                    if ((r_initialPoint.Speed > 0) && (breakPoint.Speed == 0))
                                    {
                                        breakPoint.Time = breakPoint.Time.AddSeconds(3);
                                        breakPoint.Speed = Algorithm.GpsDatas[i].Speed;
                                        breakPoint.Dist = Algorithm.GpsDatas[i].Dist;


                                        addMotionToReport(newBreakPoint,r_initialPoint, breakPoint, distance, ref speed_max);
                                        
                                        // The closed movement's end becomes the start of the
                                        // parking written below.
                                        r_initialPoint = breakPoint;
                                        distance = 0;
                                    }
                                }

                                // A parking from r_initialPoint to point i closes the day, with an
                                // interval not truncated to seconds. The next day then begins at
                                // point i+1 as both r_initialPoint and breakPoint, and their
                                // equality keeps an empty movement from being written later.
                                breakPoint = Algorithm.GpsDatas[i];

                                diference_time = Algorithm.GpsDatas[i].Time - r_initialPoint.Time;
                                addBreakToReport(r_initialPoint, breakPoint, diference_time);

                                r_initialPoint = Algorithm.GpsDatas[i+1];
                                newBreakPoint = breakPoint;
                                breakPoint = Algorithm.GpsDatas[i+1];
                            }
                            else
                            {
                                // Point i is moving at the day change: the movement from
                                // r_initialPoint to point i is written, the new segment is
                                // anchored at point i, and breakPoint moves to the first point of
                                // the next day.
                                if ((r_initialPoint.Speed > 0) && (Algorithm.GpsDatas[i].Speed > 0))
                                {
                                    addMotionToReport(newBreakPoint,r_initialPoint, Algorithm.GpsDatas[i], distance, ref speed_max);
                                    distance = 0;

                                    r_initialPoint = Algorithm.GpsDatas[i];
                                    newBreakPoint = Algorithm.GpsDatas[i];
                                    breakPoint = Algorithm.GpsDatas[i+1];

                                }
                            }
                        }
                    }

                    // Every point's Dist is added to the running segment distance after the checks
                    // above, including points inside a stop shorter than _legalTimeBreak.
                    distance += Algorithm.GpsDatas[i].Dist;

                    // обновление статус бара
                    if (countPause > 100)
                    {
                        ReportProgressChanged(i);
                        countPause = 0;
                    }
                    else
                    {
                        countPause++;
                    }
                }

                value = i;

                // Конец отчета сформировался, считаем поездку
                if (wasRun)
                {
                    if (Algorithm.GpsDatas.Length > 0)
                        addMotionToReport(newBreakPoint,r_initialPoint, Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1], distance, ref speed_max);
                }
                else
                {
                    // A vehicle that ended stopped gets its open movement closed at breakPoint and
                    // a parking from breakPoint to the last point. Example: if every point has
                    // speed 0 and no day split occurs, breakPoint and r_initialPoint both stay the
                    // first point, so the report is one parking from the first point to the last.
                    if (breakPoint != r_initialPoint)
                        addMotionToReport(newBreakPoint,r_initialPoint, breakPoint, distance, ref speed_max);

                    addBreakToReport(breakPoint, Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1], Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1].Time - breakPoint.Time);
                }

                // A time, week or month mode cuts the rows in tempReport into shifts. Otherwise
                // any rows held in tempReport are copied over.
                if (FormInterval.isActiveMonth() || FormInterval.isActiveWeek() || FormInterval.isActiveTime())
                {
                    // FormatingIntervals reads tempReport, writes the shared table, resets
                    // _summary and empties tempReport when it finishes.
                    FormatingIntervals();
                }
                else
                {
                    // Rows from tempReport are copied to the shared table. Only
                    // parking rows get a looked-up address and LatLng.
                    cymerioDataSet.KilometrageReportRow added_row;
                    PointLatLng point;
                    foreach (cymerioDataSet.KilometrageReportRow _row in tempReport)
                    {
                        // tempReport is not emptied on this path; the next Run clears it before
                        // use. When rows went straight to the shared table, tempReport is empty
                        // and this loop adds nothing.
                        added_row = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
                        added_row.State = _row.State;
                        added_row.MobitelId = _row.MobitelId;
                        if (added_row.State == Properties.Resources.Parking)
                        {
                            point = new PointLatLng(_row.Latitude, _row.Longitude);
                            // The address is looked up from the stored latitude and longitude,
                            // once per parking row.
                            added_row.Location = Algorithm.FindAddressLocation(point);
                            added_row.LatLng = point;
                        }
                        added_row.DateTime = _row.DateTime;
                        added_row.InitialTime = _row.InitialTime;
                        added_row.FinalTime = _row.FinalTime;
                        added_row.Interval = _row.Interval;
                        added_row.Distance = _row.Distance;
                        added_row.GeneralDistance = _row.GeneralDistance;
                        added_row.MaxSpeed = _row.MaxSpeed;
                        added_row.AverageSpeed = _row.AverageSpeed;
                        added_row.InitialPointId = _row.InitialPointId;
                        added_row.FinalPointId = _row.FinalPointId;
                        added_row.Latitude = _row.Latitude;
                        added_row.Longitude = _row.Longitude;
                        Algorithm.CymerioDataSet.KilometrageReport.AddKilometrageReportRow(added_row);
                    }
                }

                // Runs over every row of the shared table, not only this vehicle's.
                analizingFirstInterval();

                // Reached only after the rows are complete; it raises the completion events with
                // _summary.
                AfterReportFilling();
            }
            catch (System.Exception ex)
            {
                // Errors are shown with message and stack trace and are not rethrown.
                // AfterReportFilling is skipped, so no completion event is raised for this run.
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error kilometrage", MessageBoxButtons.OK);
            }
        }

        //Формирование смен для 1-го Маршрута

        public void FormatingIntervals()
    {

            // Rebuilds this vehicle's report rows around daily shift boundaries. It takes the row
            // boundaries from tempReport and inserts a shift start and a shift end per day, chosen
            // from point times. Each gap between neighbouring times becomes a piece, classified
            // again from its points as movement or parking, merged into the previous row of the
            // same state and day, and finally given addresses. Nothing is done when no mode and no
            // new-algorithm flag is set.
            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                return;
            }
            else
            {
                DateTime dStartHoursMinutes = new DateTime();
                DateTime dEndHoursMinutes = new DateTime();

                // Time mode reads the begin and end strings with Convert.ToDateTime, which parses
                // by the current culture; only the time of day is used. Week, month or the
                // new-algorithm flag then replace both with the whole day, so these win when both
                // are set.
                if (FormInterval.isActiveTime())
                {
                    dStartHoursMinutes = Convert.ToDateTime(FormInterval.getTimePeriodBegin());
                    dEndHoursMinutes = Convert.ToDateTime(FormInterval.getTimePeriodEnd());
                }

                if (FormInterval.isActiveWeek() || FormInterval.isActiveMonth() || FormInterval.isActivateNewAlgorythm)
                {
                    dStartHoursMinutes = Convert.ToDateTime("00:00:00");
                    dEndHoursMinutes = Convert.ToDateTime("23:59:59");
                }



                // Сброс итогов
                _summary.ParkingTime = new TimeSpan(0, 0, 0, 0);
                // Totals are rebuilt from the shift rows below; what Run added while filling
                // tempReport is discarded.
                _summary.TotalTravel = 0;
                _summary.TravelTime = new TimeSpan(0, 0, 0, 0);

                // Both lists are rebuilt from scratch on every call.
                list_beginer.Clear();
                list_ender.Clear();

                // The Days part of this TimeSpan holds the day of month being scanned, and
                // minute_middle holds the smallest difference seen in that day so far.
                TimeSpan day_begin_day = new TimeSpan(Algorithm.GpsDatas[0].Time.Day, 0, 0, 0);
                TimeSpan diff_time_minute = new TimeSpan(0, 0, 0);

                TimeSpan minute_middle = new TimeSpan(23, 59, 59);

                int beginer = 0;

                if (Algorithm.GpsDatas.Length <= 0)
                    return;

                // Start pass: for each day, keeps the point with the smallest TimeOfDay minus
                // start. Subtracting the same start keeps the points in order, so the pick is the
                // earliest compared point of the day, the first one among equal times. The point
                // where the day changes only closes the previous day, appending its pick, and is
                // not compared itself; after the first day the pick comes from the points
                // following it.
                for (int i = 0; i < Algorithm.GpsDatas.Length; i++)
                {
                    if (day_begin_day.Days == Algorithm.GpsDatas[i].Time.Day)
                    {
                        diff_time_minute = Algorithm.GpsDatas[i].Time.TimeOfDay - dStartHoursMinutes.TimeOfDay;
                        if (minute_middle > diff_time_minute)
                        {
                            minute_middle = diff_time_minute;
                            beginer = i;
                        }

                    }
                    else
                    {
                        day_begin_day = new TimeSpan(Algorithm.GpsDatas[i].Time.Day, 0, 0, 0);
                        minute_middle = new TimeSpan(23, 59, 59);
                        Interval _interval = new Interval();
                        _interval.Time = Algorithm.GpsDatas[beginer].Time;
                        list_beginer.Add(_interval);
                    }


                }

                // The last day has no day change after it, so its pick is added here; the list
                // ends with one entry per day change plus one.
                Interval interval = new Interval();
                interval.Time = Algorithm.GpsDatas[beginer].Time;
                list_beginer.Add(interval);

                // The end pass restarts from the first day with the same reset state.
                day_begin_day = new TimeSpan(Algorithm.GpsDatas[0].Time.Day, 0, 0, 0);
                diff_time_minute = new TimeSpan(0, 0, 0);

                minute_middle = new TimeSpan(23, 59, 59);

                beginer = 0;

                //Формирование смен окончания
                for (int i = 0; i < Algorithm.GpsDatas.Length; i++)
                {
                    if (day_begin_day.Days == Algorithm.GpsDatas[i].Time.Day)
                    {
                        diff_time_minute = dEndHoursMinutes.TimeOfDay - Algorithm.GpsDatas[i].Time.TimeOfDay;
                        if (minute_middle > diff_time_minute)
                        {
                            minute_middle = diff_time_minute;
                            beginer = i;
                        }

                    }
                    else
                    {
                        day_begin_day = new TimeSpan(Algorithm.GpsDatas[i].Time.Day, 0, 0, 0);
                        minute_middle = new TimeSpan(23, 59, 59);
                        Interval _interval = new Interval();
                        _interval.Time = Algorithm.GpsDatas[beginer].Time;
                        list_ender.Add(_interval);
                    }


                }

                interval = new Interval();
                interval.Time = Algorithm.GpsDatas[beginer].Time;
                list_ender.Add(interval);

                List<Interval> list_interval = new List<Interval>();
                Interval _itervals = new Interval();



                    // Only this vehicle's temporary rows are used. Without any, the method returns
                    // before the address phase, leaving tempReport filled until the next Run and
                    // _summary at zero.
                    cymerioDataSet.KilometrageReportRow[] dat = (cymerioDataSet.KilometrageReportRow[])tempReport.Select("MobitelId = " + bz.Mobitel_ID);

                    if (dat.Length <= 0)
                        return;

                    // list_interval gets the first row's start and then every row's end, in table
                    // order. With n rows it holds n+1 times, at least two, so list_interval[1]
                    // below exists.
                    _itervals.Time = dat[0].InitialTime;// Первая запись
                    list_interval.Add(_itervals);

                    for (int id = 0; id < dat.Length; id++)// Остальные записи кроме последней
                    {
                        _itervals = new Interval();
                        _itervals.Time = dat[id].FinalTime;
                        list_interval.Add(_itervals);
                    }

                    // Each day start is inserted into the first gap it falls strictly inside; a
                    // time equal to an existing boundary is not inserted. Example: boundaries
                    // 08:00 and 12:00 with a day start of 09:30 give 08:00, 09:30, 12:00.
                    for (int i = 0; i < list_beginer.Count; i++)
                    {
                        for (int y = 0; y < list_interval.Count - 1; y++)
                        {
                            if (list_interval[y].Time < list_beginer[i].Time && list_interval[y + 1].Time > list_beginer[i].Time)
                            {
                                Interval inter = new Interval();
                                inter.Time = list_beginer[i].Time;
                                list_interval.Insert(y + 1, inter);
                                break;
                            }
                        }
                    }

                    // Day ends are inserted the same way, after all the starts.
                    for (int i = 0; i < list_ender.Count; i++)
                    {
                        for (int y = 0; y < list_interval.Count - 1; y++)
                        {
                            if (list_interval[y].Time < list_ender[i].Time && list_interval[y + 1].Time > list_ender[i].Time)
                            {
                                Interval inter = new Interval();
                                inter.Time = list_ender[i].Time;
                                list_interval.Insert(y + 1, inter);
                                break;
                            }
                        }
                    }



                    // t holds one piece per pair of neighbouring times, [0,1], [1,2] and so on. It
                    // is only a work table and is emptied at the end.
                    cymerioDataSet.KilometrageReportDataTable t = new cymerioDataSet.KilometrageReportDataTable();
                    cymerioDataSet.KilometrageReportRow row1 = t.NewKilometrageReportRow();

                    row1.DateTime = list_interval[0].Time;
                    row1.InitialTime = list_interval[0].Time;
                    row1.FinalTime = list_interval[1].Time;

                    t.AddKilometrageReportRow(row1);

                    for (int id = 2; id < list_interval.Count; id++)
                    {
                        row1 = t.NewKilometrageReportRow();

                        row1.DateTime = list_interval[id - 1].Time;
                        row1.InitialTime = list_interval[id - 1].Time;
                        row1.FinalTime = list_interval[id].Time;
                        t.AddKilometrageReportRow(row1);
                    }

                    // -1 marks that no piece has been written yet, so the first piece is never
                    // merged into a row that was in the shared table before this call.
                    int ex = -1;
                    for (int id = 0; id < t.Rows.Count; id++)
                    {
                        cymerioDataSet.KilometrageReportRow r = (cymerioDataSet.KilometrageReportRow)t.Rows[id];

                        // Piece ends are matched to point indices by exact time equality, with the
                        // end searched from the start index on; a time with no matching point
                        // leaves its index at 0.
                        int key_begin = 0;
                        int key_end = 0;

                        //Условия для поиска дани необходимых в интервале 

                        for (int i = key_begin; i < Algorithm.GpsDatas.Length; i++)
                        {
                            if (r.InitialTime == Algorithm.GpsDatas[i].Time)
                            {
                                key_begin = i;
                                break;
                            }
                        }
                        for (int i = key_begin; i < Algorithm.GpsDatas.Length; i++)
                        {
                            if (r.FinalTime == Algorithm.GpsDatas[i].Time)
                            {
                                key_end = i;
                                break;
                            }
                        }
                        // A piece whose end points fall on different days of month is dropped.
                        if (Algorithm.GpsDatas[key_begin].Time.Day != Algorithm.GpsDatas[key_end].Time.Day)
                            continue;

                        // The row is created from the shared table's schema but added only if it
                        // is not merged below.
                        cymerioDataSet.KilometrageReportRow newRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();

                        newRow.DateTime = r.DateTime;
                        newRow.InitialTime = r.InitialTime;
                        newRow.FinalTime = r.FinalTime;
                        newRow.MobitelId = bz.Mobitel_ID;

                        
                        // Trace: stop and stop1 start true. The first moving point sets stop1 to
                        // true and stop to false, and a second sets stop1 to false. So zero or one
                        // moving point leaves the piece a parking, and two or more make it a
                        // movement.
                        bool stop = true;
                        bool stop1 = true;

                        // 1) Парковка
                        for (int i = key_begin; i <= key_end; i++)
                        {
                            if (Algorithm.GpsDatas[i].Speed > 0)
                            {
                                stop1 = stop;
                                stop = false;
                            }
                        }
                        if (stop1)
                        {
                            stop = true;
                        }

                  // создание записи для парковки
                        if (stop)
                        {
                            // A parking piece takes its position from its first point, has zero
                            // distance, and adds its span to the parking total.
                            newRow.State = Properties.Resources.Parking;

                            newRow.LatLng = Algorithm.GpsDatas[key_begin].LatLng;
                            newRow.DateTime = Algorithm.GpsDatas[key_begin].Time;
                            newRow.InitialTime = Algorithm.GpsDatas[key_begin].Time;
                            newRow.FinalTime = Algorithm.GpsDatas[key_end].Time;
                            newRow.Interval = Algorithm.GpsDatas[key_end].Time - Algorithm.GpsDatas[key_begin].Time;
                            newRow.Latitude = Algorithm.GpsDatas[key_begin].LatLng.Lat;
                            newRow.Longitude = Algorithm.GpsDatas[key_begin].LatLng.Lng;
                            newRow.InitialPointId = Algorithm.GpsDatas[key_begin].Id;
                            newRow.FinalPointId = Algorithm.GpsDatas[key_end].Id;
                            newRow.Distance = 0;
                            newRow.GeneralDistance = 0;

                            _summary.ParkingTime += newRow.Interval;
                        }

                 // 2) Движение
                        else
                        {
                            newRow.State = Properties.Resources.Movement;
                            
                            newRow.DateTime = Algorithm.GpsDatas[key_begin].Time;
                            newRow.InitialTime = Algorithm.GpsDatas[key_begin].Time;
                            newRow.FinalTime = Algorithm.GpsDatas[key_end].Time;
                            newRow.Interval = Algorithm.GpsDatas[key_end].Time - Algorithm.GpsDatas[key_begin].Time;
                            double newrow_distance = 0;

                            // The Dist of every point from key_begin to key_end, both included,
                            // forms the piece distance.
                            for (int i = key_begin; i <= key_end; i++)
                            {
                                newrow_distance += Algorithm.GpsDatas[i].Dist;
                            }

                            newRow.Distance = newrow_distance;
                            // GeneralDistance is the running travel total including this piece.
                            newRow.GeneralDistance = _summary.TotalTravel + newrow_distance;

                            // Distance per second times 3600 gives distance per hour; for example,
                            // 10 over 600 seconds gives 60. The value is then capped at the
                            // highest point speed in the piece.
                            newRow.AverageSpeed = newrow_distance / newRow.Interval.TotalSeconds * 3600;
                            double max_speed_in_interval = 0;
                            for (int i = key_begin; i <= key_end; i++)
                            {
                                if (Algorithm.GpsDatas[i].Speed > max_speed_in_interval)
                                {
                                    max_speed_in_interval = Algorithm.GpsDatas[i].Speed;
                                }
                            }
                            if (newRow.AverageSpeed > max_speed_in_interval)
                            {
                                newRow.AverageSpeed = max_speed_in_interval;
                            }
                            newRow.MaxSpeed = max_speed_in_interval;
                            newRow.InitialPointId = Algorithm.GpsDatas[key_begin].Id;
                            newRow.FinalPointId = Algorithm.GpsDatas[key_end].Id;
                            newRow.Latitude = Algorithm.GpsDatas[key_begin].LatLng.Lat;
                            newRow.Longitude = Algorithm.GpsDatas[key_begin].LatLng.Lng;

                            _summary.TravelTime += newRow.Interval;
                            _summary.TotalTravel += newRow.Distance;
                        }

                        // From the second written piece on, the last row of the shared table is
                        // checked for the same State and the same day of month of InitialTime. A
                        // match is extended instead of adding newRow: its end time, interval and
                        // final point move forward. For movement, the distance also grows,
                        // GeneralDistance is taken from newRow, and the average is recomputed from
                        // the merged distance and interval, then capped at the merged maximum.
                        // _summary already holds newRow's share, so totals stay correct, and a
                        // merged parking keeps its first position.
                        if (ex >= 0)
                        {
                            ex = 1;
                            cymerioDataSet.KilometrageReportRow row = Algorithm.CymerioDataSet.KilometrageReport[Algorithm.CymerioDataSet.KilometrageReport.Rows.Count - 1];
                            // объединение с предыдущей записью того же состояния и того же дня
                            if (row.State == newRow.State && row.InitialTime.Day == newRow.InitialTime.Day)
                            {
                                if(row.State == Properties.Resources.Parking)
                                {

                                    row.FinalTime = newRow.FinalTime;
                                    
                                    row.Interval += newRow.Interval;
                                    row.FinalPointId = newRow.FinalPointId;
                                }
                                else if (row.State == Properties.Resources.Movement)
                                {
                                    row.FinalTime = newRow.FinalTime;

                                    row.Interval += newRow.Interval;
                                    row.Distance += newRow.Distance;
                                    row.GeneralDistance = newRow.GeneralDistance;

                                    row.AverageSpeed = row.Distance / row.Interval.TotalSeconds * 3600;

                                    if (newRow.MaxSpeed > row.MaxSpeed)
                                        row.MaxSpeed = newRow.MaxSpeed;
                                    if (row.AverageSpeed > row.MaxSpeed)
                                        row.AverageSpeed = row.MaxSpeed;

                                    row.FinalPointId = newRow.FinalPointId;
                                }
                                // Skipping the add discards newRow after its values were folded
                                // into the previous row.
                                continue;
                            }
                        }
                        else
                        {
                            // задаем любое значение
                            ex = 0;
                        }

                        Algorithm.CymerioDataSet.KilometrageReport.AddKilometrageReportRow(newRow);
                    }

                    //  adding adress location
                    int resCount = 0;
            // Second progress phase: one address lookup per row of the whole shared table whose
            // LatLng is not DBNull.Value, with progress reported about every hundred rows.
            int pause = 0;
            BeforeReportFilling("Getting adress locations",Algorithm.CymerioDataSet.KilometrageReport.Count);

            Algorithm.PlacemarkStatus();

            foreach(cymerioDataSet.KilometrageReportRow row in Algorithm.CymerioDataSet.KilometrageReport)
            {
                if (row.LatLng != System.DBNull.Value) row.Location =  Algorithm.FindAddressLocation((PointLatLng)row.LatLng);
                if (pause > 100)
                {
                    ReportProgressChanged(resCount);
                    pause = 0;
                }
                resCount++;
                pause++;
            }

                    // Both work tables are emptied, so tempReport starts empty for the next call.
                    while (t.Rows.Count > 0)
                    {
                        cymerioDataSet.KilometrageReportRow row = t[0];
                        t.RemoveKilometrageReportRow(row);
                    }

                    // Очистка временной таблицы отчета
                    while (tempReport.Rows.Count > 0)
                    {
                        cymerioDataSet.KilometrageReportRow row = tempReport[0];
                        tempReport.RemoveKilometrageReportRow(row);
                    }
            }
        }


        /// <summary>
        /// Return collection of generated KilometrageReportRows
        /// </summary>
        /// <returns>Collection of report rows</returns>
        public LocalCache.cymerioDataSet.KilometrageReportRow[] GetKilometrageReportRows()
        {
            // Delegates to bz; this object keeps no list of its own.
            return bz.GetKilometrageReportRows();
        }

        /// <summary>
        /// Clear list of KilometrageReportRow
        /// </summary>
        public void ClearKilometrageReportRows()
        {
            // DataRow.Delete removes rows still in the Added state from their table and marks
            // other rows Deleted until changes are accepted. Without bz nothing happens.
            if (bz != null)
            {
                foreach (LocalCache.cymerioDataSet.KilometrageReportRow row in bz.GetKilometrageReportRows())
                {
                    row.Delete();
                }
            }
        }

        /// <summary>
        /// Intervals analzyng for filtering result
        /// Separated in current class
        /// </summary>
        private void analizingFirstInterval()
        {
            // Walks the shared table from the top and stops at the first movement row lasting at
            // least _minTimeMove seconds. A shorter movement before it is absorbed: the first
            // parking at or after it takes in earlier rows with the same day of month, adding
            // their intervals and taking their start time, and those rows are marked "del" and
            // removed. Example with a 60-second minimum: a 40-second movement followed by a
            // 30-minute parking the same day leaves one parking of 30 minutes 40 seconds, starting
            // at the movement's start.
            cymerioDataSet.KilometrageReportRow row, row_parking, newRow;
            DateTime save_time;
            DateTime parking_day;

            for (int id_movement = 0; id_movement < Algorithm.CymerioDataSet.KilometrageReport.Count; id_movement++)
            {
                row = Algorithm.CymerioDataSet.KilometrageReport[id_movement];
                if (row.State == Properties.Resources.Movement)
                {
                    if (Algorithm._minTimeMove <= row.Interval.TotalSeconds)
                        break;

                    for (int id_parking = id_movement; id_parking < Algorithm.CymerioDataSet.KilometrageReport.Count; id_parking++)
                    {
                        row_parking = Algorithm.CymerioDataSet.KilometrageReport[id_parking];
                        if (row_parking.State == Properties.Resources.Parking)
                        {
                            parking_day = Algorithm.CymerioDataSet.KilometrageReport[id_parking].InitialTime;
                            // Walking back from the parking, rows on its day are merged into the
                            // row at id_parking. A row from another day moves id_parking to that
                            // row, so rows further back that still match the parking's day are
                            // added to it instead. The walk continues to the start of the table.
                            for (int id_parking_old = id_parking - 1; id_parking_old >= 0; id_parking_old--)
                            {
                                newRow = Algorithm.CymerioDataSet.KilometrageReport[id_parking_old];

                                if (parking_day.Date.Day == newRow.InitialTime.Date.Day)
                                {
                                    save_time = newRow.InitialTime;
                                    Algorithm.CymerioDataSet.KilometrageReport[id_parking].Interval += newRow.Interval;
                                    Algorithm.CymerioDataSet.KilometrageReport[id_parking].DateTime = save_time;
                                    Algorithm.CymerioDataSet.KilometrageReport[id_parking].InitialTime = save_time;

                                    newRow.StateForDelete = "del";
                                }
                                else
                                {
                                    id_parking = id_parking_old;
                                }
                            }
                            // Only the first parking at or after the short movement is used.
                            break;
                        }
                    }

                    // Every marked row is removed, walking from the end of the table.
                    bool removed = false;
                    // Walking from the end keeps the indices of unvisited rows valid while rows
                    // are removed. IsNull is checked first so rows never marked are skipped
                    // without reading StateForDelete.
                    for (int id = Algorithm.CymerioDataSet.KilometrageReport.Count - 1; id >= 0; id--)
                    {
                        newRow = Algorithm.CymerioDataSet.KilometrageReport[id];
                        if (!newRow.IsNull(Algorithm.CymerioDataSet.KilometrageReport.StateForDeleteColumn) && newRow.StateForDelete == "del")
                        {
                            Algorithm.CymerioDataSet.KilometrageReport.RemoveKilometrageReportRow(newRow);
                            removed = true;
                        }
                    }

                    // With nothing removed, the scan goes on with the next row; a restart would
                    // find the same movement again.
                    if (!removed)
                        continue;

                    // After a removal the scan restarts; the loop increment then makes the next
                    // pass begin at index 1, not 0.
                    id_movement = 0;
                }
            }

            // Summary analyzng
            TimeSpan parking_time = new TimeSpan(0, 0, 0, 0);
            TimeSpan travel_time = new TimeSpan(0, 0, 0, 0);
            double total_distance = 0;
            for (int id = 0; id < Algorithm.CymerioDataSet.KilometrageReport.Count; id++)
            {
                row = Algorithm.CymerioDataSet.KilometrageReport[id];
                if (row.State == Properties.Resources.Movement)
                {
                    travel_time += row.Interval;
                    total_distance += row.Distance;
                }
                else if (row.State == Properties.Resources.Parking)
                {
                    parking_time += row.Interval;
                }
            }
        }

        /// <summary>
        /// Report saved
        /// </summary>
        protected override void AfterReportFilling()
        {
            // After the base class step, the totals for bz.Mobitel_ID go first to
            // Algorithm.OnAction and then to the ReportCompleted subscribers. The event starts
            // with an empty handler, so raising it needs no null check. DoEvents then lets the
            // Windows Forms message loop process pending messages.
            base.AfterReportFilling();

            // Summary is a struct, so the arguments receive a copy of the totals as they stand
            // now.
            KilometrageEventArgs args = new KilometrageEventArgs(bz.Mobitel_ID, _summary);

            Algorithm.OnAction(this, args);

            ReportCompleted(args);

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Report saved
        /// </summary>
        protected void ReportFilling(int mobitelos, Summary _summ)
        {
            // Same publishing sequence as AfterReportFilling, but with a vehicle id and totals
            // supplied by the caller instead of bz and _summary.
            base.AfterReportFilling();
            
            KilometrageEventArgs args = new KilometrageEventArgs(mobitelos, _summ);

            Algorithm.OnAction(this, args);

            ReportCompleted(args);

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Added breack
        /// </summary>
        /// <param name="initialPoint">Interval start point</param>
        /// <param name="finalPoint">Interval end point</param>
        /// <param name="interval">interval</param>
        private void addBreakToReport(GpsData initialPoint, GpsData finalPoint, TimeSpan interval)
        {

            // Writes one parking row. With every FormInterval mode off and the new-algorithm flag
            // off it goes straight to the shared table; otherwise it goes to tempReport for
            // FormatingIntervals or the copy in Run. Both branches fill the same fields: position
            // from initialPoint, zero distance and zero speeds. The interval comes from the
            // caller, not from the points, and is always added to the parking total.
            cymerioDataSet.KilometrageReportRow newRow = null;

            cymerioDataSet.KilometrageReportRow expansion_report = null;

            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                newRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
            }
            else
            {
                expansion_report = tempReport.NewKilometrageReportRow();
            }
                
            // Parking
            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                newRow.State = Properties.Resources.Parking;
                newRow.MobitelId = bz.Mobitel_ID;
                newRow.DateTime = initialPoint.Time;
                newRow.InitialTime = initialPoint.Time;
                newRow.FinalTime = finalPoint.Time;
                newRow.Interval = interval;
                newRow.Latitude = initialPoint.LatLng.Lat;
                newRow.Longitude = initialPoint.LatLng.Lng;
                newRow.InitialPointId = initialPoint.Id;
                newRow.FinalPointId = finalPoint.Id;
                newRow.Distance = 0;
                newRow.MaxSpeed = 0;
                newRow.AverageSpeed = 0;
                newRow.GeneralDistance = 0;
            }
            else
            {
                expansion_report.State = Properties.Resources.Parking;
                expansion_report.MobitelId = bz.Mobitel_ID;
                expansion_report.DateTime = initialPoint.Time;
                expansion_report.InitialTime = initialPoint.Time;
                expansion_report.FinalTime = finalPoint.Time;
                expansion_report.Interval = interval;
                expansion_report.Latitude = initialPoint.LatLng.Lat;
                expansion_report.Longitude = initialPoint.LatLng.Lng;
                expansion_report.InitialPointId = initialPoint.Id;
                expansion_report.FinalPointId = finalPoint.Id;
                expansion_report.Distance = 0;
                expansion_report.MaxSpeed = 0;
                expansion_report.AverageSpeed = 0;
                expansion_report.GeneralDistance = 0;
            }

            // Add row
            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                Algorithm.CymerioDataSet.KilometrageReport.AddKilometrageReportRow(newRow);
            }
            else
            {
                tempReport.AddKilometrageReportRow(expansion_report);
            }

            _summary.ParkingTime += interval;
        }

        /// <summary>
        /// Added movement
        /// </summary>
        /// <param name="breakPoint">Point of the previous break</param>
        /// <param name="initialPoint">Movement start point</param>
        /// <param name="finalPoint">last point of movement perion</param>
        /// <param name="distance">route result distance, meters</param>
        /// <param name="speed_max">movement interval maximum speed, reset after adding</param>
        private void addMotionToReport(GpsData breakPoint,GpsData initialPoint, GpsData finalPoint, double distance, ref double speed_max)
        {
            // Writes one movement row to the shared table or to tempReport, using the same flag
            // test as addBreakToReport. Interval is finalPoint minus initialPoint, but
            // InitialPointId is the id of breakPoint, where the preceding stop began, and latitude
            // and longitude are set to 0. GeneralDistance is the travel total before this row plus
            // distance.
            cymerioDataSet.KilometrageReportRow newRow = null;

            cymerioDataSet.KilometrageReportRow expansion_report = null;

            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                newRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
            }
            else
            {
                expansion_report = tempReport.NewKilometrageReportRow();
            }
                      
            // Moving
            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                newRow.State = Properties.Resources.Movement;
                newRow.MobitelId = bz.Mobitel_ID;

                newRow.DateTime = initialPoint.Time;
                newRow.InitialTime = initialPoint.Time;
                newRow.FinalTime = finalPoint.Time;
                newRow.Interval = finalPoint.Time - initialPoint.Time;
                newRow.Distance = distance;
                newRow.GeneralDistance = _summary.TotalTravel + distance;
                newRow.MaxSpeed = speed_max;
                newRow.AverageSpeed = 0;
                if (speed_max >= 0)
                {
                    if (newRow.Interval.TotalHours > 0)
                    {
                        // Average speed is distance over hours, capped at speed_max, and stays 0
                        // for a zero-length interval. Example: 30 over 0.5 hours gives 60; with
                        // speed_max 50 the row gets 50.
                        double middle_speed = distance / newRow.Interval.TotalHours;
                        if (speed_max < middle_speed)
                            newRow.AverageSpeed = speed_max;
                        else
                            newRow.AverageSpeed = middle_speed;
                    }
                }
                newRow.InitialPointId = breakPoint.Id;
                newRow.FinalPointId = finalPoint.Id;
                newRow.Latitude = 0;
                newRow.Longitude = 0;

                // Travel totals grow only after GeneralDistance is set, so the next row's
                // GeneralDistance includes this distance.
                _summary.TravelTime += newRow.Interval;
                _summary.TotalTravel += distance;
            }
            else
            {
                expansion_report.State = Properties.Resources.Movement;
                expansion_report.MobitelId = bz.Mobitel_ID;

                expansion_report.DateTime = initialPoint.Time;
                expansion_report.InitialTime = initialPoint.Time;
                expansion_report.FinalTime = finalPoint.Time;
                expansion_report.Interval = finalPoint.Time - initialPoint.Time;
                expansion_report.Distance = distance;
                expansion_report.GeneralDistance = _summary.TotalTravel + distance;
                expansion_report.MaxSpeed = speed_max;
                expansion_report.AverageSpeed = 0;
                if (speed_max >= 0)
                {
                    if (expansion_report.Interval.TotalHours > 0)
                    {
                        double middle_speed = distance / expansion_report.Interval.TotalHours;
                        if (speed_max < middle_speed)
                            expansion_report.AverageSpeed = speed_max;
                        else
                            expansion_report.AverageSpeed = middle_speed;
                    }
                }
                expansion_report.InitialPointId = breakPoint.Id;
                expansion_report.FinalPointId = finalPoint.Id;
                expansion_report.Latitude = 0;
                expansion_report.Longitude = 0;

                _summary.TravelTime += expansion_report.Interval;
                _summary.TotalTravel += distance;
            }

            // Add row
            if (!FormInterval.isActiveMonth() && !FormInterval.isActiveWeek() && !FormInterval.isActiveTime() && !FormInterval.isActivateNewAlgorythm)
            {
                Algorithm.CymerioDataSet.KilometrageReport.AddKilometrageReportRow(newRow);
            }
            else
            {
                tempReport.AddKilometrageReportRow(expansion_report);
            }

            // Clearing speed_max through ref makes Run's maximum for the next movement start from
            // 0.
            _notBegin = true;
            speed_max = 0;
        }

      // Вывод слова "Движение" из ресурса
        public string MovementNameFromResource()
        {
            // Movement rows carry this localized string as State, so callers compare State against
            // it rather than against fixed text.
            return Properties.Resources.Movement;
        }
    }
}
