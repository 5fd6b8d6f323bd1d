/*
 * Turns one vehicle's per-interval rows in the KilometrageReport table into per-day rows in
 * KilometrageReportDay. Each day row carries distance, movement and stop times, average speed,
 * idle motor hours taken from RotateReport, and fuel norms taken from the vehicle or its team.
 * When the month, week, time or new-algorithm mode is active, Run groups movement and parking rows
 * by day and writes one row per group. Otherwise it walks only the movement rows, uses Split to
 * cut intervals that cross midnight, and writes each finished day through addDayToReport.
 * FillStops and FillStopsOneDay add rows for days that have GPS points but no movement. Running
 * totals are kept in _summaryDay and published by AfterReportFilling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BaseReports.Properties;
using DevExpress.XtraEditors;
using TrackControl.Vehicles;
using LocalCache;
using TrackControl.Reports;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Extends Kilometrage, and Run calls base.Run before it reads the KilometrageReport rows for
    /// the vehicle's Mobitel_ID.
    /// </summary>
    public class KilometrageDays : Kilometrage
    {
        /// <summary>
        /// Date of the last day written on the equipment-use path. It starts at the first report
        /// row's InitialTime, addDayToReport moves it forward, and FillStops uses it to find the
        /// gap of missing days.
        /// </summary>
        private DateTime dtMarkerReport = new DateTime();
        /// <summary>
        /// InitialTime of the last report row, taken before the rows are filtered to movement only;
        /// it sets how far the trailing empty days are filled.
        /// </summary>
        private DateTime dtEndReport = new DateTime();
        #region Struct

        /// <summary>
        ///     Суммарные пробеги и моточасы
        /// </summary>
        public struct SummaryDay
        {
            /// <summary>
            /// Sum of the distances of every day row written since _summaryDay was last reset.
            /// </summary>
            public double TotalWay;
            /// <summary>
            /// Sum of the working spans, from the first start to the last end of each day, over the
            /// written day rows.
            /// </summary>
            public TimeSpan TotalTimeTour;
            /// <summary>
            /// Sum of the pure movement time over the written day rows.
            /// </summary>
            public TimeSpan TotalTimeWay;
        }

        #endregion

        /// <summary>
        /// Reset at the start of each Run and sent out in KilometrageDaysEventArgs by
        /// AfterReportFilling.
        /// </summary>
        private SummaryDay _summaryDay;
        /// <summary>
        /// Holds a split row's original final point id while the row temporarily points at the
        /// first day's last GPS point.
        /// </summary>
        private long FinalPointId;
        protected TimeSpan tsDayMove;
        /// <summary>
        /// Number of source rows passed to BeforeReportFilling as the progress total.
        /// </summary>
        protected int ikm_rows = 0;

        /// <summary>
        /// normWays is a fuel norm per 100 km of distance and normMotorHr a norm per motor hour. If
        /// no vehicle row is found, both keep their values from an earlier Run.
        /// </summary>
        private double normWays, normMotorHr;

        public override void Run()
        {
            try
            {
                var dataset = ReportTabControl.Dataset;

                #region проверка на наличие данных в выбранном интервале

                // If this vehicle already has day rows, the report is not rebuilt, so a second Run
                // does not append duplicate days.
                cymerioDataSet.KilometrageReportDayRow[] rowsKMDayCheck =
                    (cymerioDataSet.KilometrageReportDayRow[])
                        Algorithm.CymerioDataSet.KilometrageReportDay.Select("MobitelId = " + bz.Mobitel_ID);
                if (rowsKMDayCheck.Length > 0)
                    return;

                #endregion

                // The totals are cleared before any row is added, because both report paths add to
                // them.
                _summaryDay = new SummaryDay();
                base.Run();

                #region Нормы подразделения

                cymerioDataSet.vehicleRow[] rowVehicle = bz.GetvehicleRows();
                if (rowVehicle.Length > 0)
                {
                    // A vehicle in a team with both of its own norms at zero takes the group norms
                    // of the first team whose id matches. Any other vehicle uses its own norms,
                    // even when they are zero.
                    if (rowVehicle[0]["Team_id"] != DBNull.Value)
                    {
                        if (rowVehicle[0].FuelWayLiter == 0 && rowVehicle[0].FuelMotorLiter == 0)
                        {
                            foreach (cymerioDataSet.teamRow row in Algorithm.CymerioDataSet.team)
                            {
                                if (row.id == rowVehicle[0].Team_id)
                                {
                                    normWays = row.FuelWayKmGrp;
                                    normMotorHr = row.FuelMotoHrGrp;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            normWays = rowVehicle[0].FuelWayLiter;
                            normMotorHr = rowVehicle[0].FuelMotorLiter;
                        }
                    }
                    else
                    {
                        normWays = rowVehicle[0].FuelWayLiter;
                        normMotorHr = rowVehicle[0].FuelMotorLiter;
                    }
                }

                #endregion

                //Заполнение таблицы вCache.CymerioDataSet.KilometrageReportDay
                #region Получение и заполнение отчёта по КМ

                cymerioDataSet.KilometrageReportRow[] km_rows =
                    (cymerioDataSet.KilometrageReportRow[])
                        Algorithm.CymerioDataSet.KilometrageReport.Select("MobitelId = " + bz.Mobitel_ID);
                // With no interval rows there is nothing to split, so Run returns before
                // BeforeReportFilling and no summary event is raised.
                if (km_rows.Length == 0)
                    return;

                ikm_rows = km_rows.Length;

                BeforeReportFilling(Resources.KilometrageDay, ikm_rows);
            
                // The day-grouping path ends with its own return, so the equipment-use section
                // below runs only when none of these modes is active.
                if (FormInterval.isActiveMonth() || FormInterval.isActiveWeek() || FormInterval.isActiveTime() || FormInterval.isActivateNewAlgorythm)
                {
                    #region Отчёт Пробег по дням (ведётся по суткам)

                    #region Разбиение строк отчёта по дням
                    // Each inner list holds the indices into km_rows of one day's movement rows
                    // (stackMove) or parking rows (stackPark). Rows whose state is neither
                    // movement nor parking go into no list.
                    List<int> stackMoveIdMove = new List<int>();
                    List<List<int>> stackMove = new List<List<int>>();
                    List<int> stackMoveIdPark = new List<int>();
                    List<List<int>> stackPark = new List<List<int>>();
                    // перебираем все строки отчёта пробег
                    DateTime dtInterval = km_rows[0].InitialTime;
                    if (km_rows[0].State == Resources.Movement)
                    {
                        stackMoveIdMove.Add(0);
                    }
                    else if (km_rows[0].State == Resources.Parking)
                    {
                        stackMoveIdPark.Add(0);
                    }
                    for (int i = 1; i < km_rows.Length; i++)
                    {
                        // A new group starts when the day of the month differs from the day of the
                        // row that opened the current group. Only the Day component is compared.
                        if (km_rows[i].InitialTime.Day == dtInterval.Day)
                        {
                            if (km_rows[i].State == Resources.Movement)
                            {
                                stackMoveIdMove.Add(i);
                            }
                            else if (km_rows[i].State == Resources.Parking)
                            {
                                stackMoveIdPark.Add(i);
                            }
                        }
                        else
                        {
                            // The finished day is pushed into both stacks together, so group
                            // number n in stackMove and group number n in stackPark describe the
                            // same day.
                            stackMove.Add(stackMoveIdMove);
                            stackPark.Add(stackMoveIdPark);
                            dtInterval = km_rows[i].InitialTime;
                            stackMoveIdPark = new List<int>();
                            stackMoveIdMove = new List<int>();
                            if (km_rows[i].State == Resources.Movement)
                            {
                                stackMoveIdMove.Add(i);
                            }
                            else if (km_rows[i].State == Resources.Parking)
                            {
                                stackMoveIdPark.Add(i);
                            }
                        }
                    }
                    // The last open group has no following day to close it, so it is added after
                    // the loop.
                    stackMove.Add(stackMoveIdMove);
                    stackPark.Add(stackMoveIdPark);

                    if (stackMove.Count != stackPark.Count)
                    {
                        return;
                    }
                    #endregion

                    #region Формирование строк отчета
                    // Формирование строк отчета
                    for (int rangeMR=0; rangeMR < stackMove.Count; rangeMR++)
                    {
                        // Инициализация входных данных
                        // Текущая инициализация, значения по умолчанию
                        DateTime initialMove = new DateTime(), finalMove = new DateTime(), finalParking = new DateTime(),
                            initialDatePoint = new DateTime(),
                            initialParking = new DateTime(),
                            finalDatePoint = new DateTime(),
                            finalTimePoint = new DateTime();
                        long initMoveId = 0, finalMoveId = 0, initParkId = 0, finalParkId = 0,
                            initialDatePointId = 0, finalDatePointId = 0;
                        string initialMoveLocation = "", finalMoveLocation = "";
                        // Расчетные значения
                        TimeSpan moveTime = new TimeSpan(0, 0, 0, 0, 0);
                        TimeSpan timeStops = new TimeSpan(0, 0, 0, 0, 0);
                        TimeSpan intervalWork = new TimeSpan(0, 0, 0, 0, 0);
                        double fSumDistance = 0, fAverageSpeed = 0;
                        double fMaxSpeed = 0;

                        // Множество интервалов движения
                        List<int> stackMoveLists = stackMove[rangeMR];
                        #region Подготовка данных входиящих в строку отчета
                        // Движение
                        if (stackMoveLists.Count > 0)
                        {
                            // On a day with movement, the row spans from the first movement start
                            // to the last movement end, so stops between trips fall inside
                            // intervalWork. For example, trips at 08:00–09:00 and 14:00–15:30 give
                            // an intervalWork of 07:30 and a moveTime of 02:30.
                            initialMove = km_rows[stackMoveLists[0]].InitialTime;
                            initialDatePoint = initialMove;
                            initMoveId = km_rows[stackMoveLists[0]].InitialPointId;
                            initialDatePointId = initMoveId;
                            finalMove = km_rows[stackMoveLists[stackMoveLists.Count - 1]].FinalTime;
                            finalDatePoint = finalMove;
                            finalTimePoint = finalMove;
                            finalMoveId = km_rows[stackMoveLists[stackMoveLists.Count - 1]].FinalPointId;
                            finalDatePointId = finalMoveId;
                            intervalWork = finalMove - initialMove;
                            // Поиск инициализирующей точки
                            initialMoveLocation = Algorithm.FindLocation(Algorithm.GpsDatas.First(gps => gps.Id == initMoveId).LatLng);
                            // Поиск конечной точки
                            finalMoveLocation = Algorithm.FindLocation(Algorithm.GpsDatas.First(gps => gps.Id == finalMoveId).LatLng);
                            // Подсчет времени движения за все интервалы 
                            for (int index = 0; index < stackMoveLists.Count; index++)
                            {
                                TimeSpan timeStop = km_rows[stackMoveLists[index]].FinalTime - km_rows[stackMoveLists[index]].InitialTime;
                                moveTime += timeStop;
                            }
                            // Подсчет пробега за все интервалы 
                            for (int index = 0; index < stackMoveLists.Count; index++)
                            {
                                fSumDistance += km_rows[stackMoveLists[index]].Distance;
                            }
                            // Converts km per second into km/h. For example, 30 km over 2700 s of
                            // movement gives 30 / 2700 × 3600 = 40.
                            fAverageSpeed = fSumDistance / moveTime.TotalSeconds * 3600;
                            // Подсчет максимальной скорости
                            for (int index = 0; index < stackMoveLists.Count; index++)
                            {
                                if (fMaxSpeed < km_rows[stackMoveLists[index]].MaxSpeed)
                                {
                                    fMaxSpeed = km_rows[stackMoveLists[index]].MaxSpeed;
                                }
                            }

                            // Подсчет времени для паркования

                            List<int> stackParkListsEx = stackPark[rangeMR];
                            // Stop time on a movement day is the sum of that day's parking
                            // intervals, not the gap between trips.
                            timeStops = new TimeSpan(0, 0, 0, 0, 0);
                            for (int index = 0; index < stackParkListsEx.Count; index++)
                            {
                                timeStops += km_rows[stackParkListsEx[index]].FinalTime - km_rows[stackParkListsEx[index]].InitialTime;
                            }
                        }
                        // Только стоянки
                        else
                        {
                            // A day with only parking gets its time bounds and locations from the
                            // first and last parking rows. Its stop time is the whole span from
                            // the first parking start to the last parking end.
                            List<int> stackParkListsEx = stackPark[rangeMR];
                            if (stackParkListsEx.Count > 0)
                            {
                                initialParking = km_rows[stackParkListsEx[0]].InitialTime;
                                initialDatePoint = initialParking;
                                initParkId = km_rows[stackParkListsEx[0]].InitialPointId;
                                initialDatePointId = initParkId;
                                finalParking = km_rows[stackParkListsEx[stackParkListsEx.Count - 1]].FinalTime;
                                finalDatePoint = initialParking;
                                finalTimePoint = finalParking;
                                finalParkId = km_rows[stackParkListsEx[stackParkListsEx.Count - 1]].FinalPointId;
                                finalDatePointId = finalParkId;

                                // Поиск инициализирующей точки
                                initialMoveLocation = Algorithm.FindLocation(Algorithm.GpsDatas.First(gps => gps.Id == initParkId).LatLng);
                                // Поиск конечной точки
                                finalMoveLocation = Algorithm.FindLocation(Algorithm.GpsDatas.First(gps => gps.Id == finalParkId).LatLng);
                                timeStops = finalParking - initialParking;
                            }
                        }
                        #endregion

                        #region Формирование самой строки

                        cymerioDataSet.KilometrageReportDayRow rowKMRD = Algorithm.CymerioDataSet.KilometrageReportDay.
                            NewKilometrageReportDayRow();
                        rowKMRD.MobitelId = bz.Mobitel_ID;
                        rowKMRD.InitialTime = initialDatePoint;
                        rowKMRD.FinalTime = finalDatePoint;
                        rowKMRD.InitialPointId = initialDatePointId;
                        rowKMRD.FinalPointId = finalDatePointId;
                        rowKMRD.LocationStart = initialMoveLocation;
                        rowKMRD.LocationEnd = finalMoveLocation;
                        // Convert.ToString on a TimeSpan gives the constant format, for example
                        // "02:30:00", or "1.02:30:00" when a day is included.
                        rowKMRD.IntervalMove = Convert.ToString(moveTime);
                        rowKMRD.TimeStopsTotal = Convert.ToString(timeStops);
                        rowKMRD.Distance = Math.Round(fSumDistance, 2);
                        rowKMRD.AverageSpeed = Math.Round(fAverageSpeed, 2);

                        #region Часы работы оборудования

                        rowKMRD.IntervalWork = Convert.ToString(intervalWork);

                        #endregion

                        // Norm for the distance: 250 km at a norm of 12 per 100 km gives 250 × 12
                        // / 100 = 30.0.
                        rowKMRD.NormaWay = Math.Round((rowKMRD.Distance) * normWays / 100, 1);

                        #region Моточасов на простое

                        //Моточасов на простое
                        double TotalMotoHr = 0;
                        // Working motor time is clipped to the span from the day's first point to
                        // finalTimePoint. On a parking-only day, finalTimePoint is the end of the
                        // last parking row.
                        TimeSpan tsRotateOnInterval = GetRotateOnInterval(initialDatePoint, finalTimePoint);
                        // Hours are built from the Hours, Minutes and Seconds parts of the span.
                        // For example, 1:30:00 gives 1.5.
                        TotalMotoHr = (tsRotateOnInterval.Seconds + tsRotateOnInterval.Minutes * 60 + tsRotateOnInterval.Hours * 3600) / 3600d;
                        if (tsRotateOnInterval.Days < 1)
                        {
                            // The span is formatted through a DateTime in year 2000. Under one day
                            // it shows as "HH:mm", so 1:30:00 becomes "01:30". Otherwise Days
                            // becomes the day of the month, so 1 day 2:05 becomes "01.02:05".
                            var timeMh = new DateTime(2000, 1, 1, tsRotateOnInterval.Hours, tsRotateOnInterval.Minutes, tsRotateOnInterval.Seconds);
                            rowKMRD.MotorHrIdle = timeMh.ToString("HH:mm");
                        }
                        else
                        {
                            var timeMh = new DateTime(2000, 1, tsRotateOnInterval.Days, tsRotateOnInterval.Hours, tsRotateOnInterval.Minutes, tsRotateOnInterval.Seconds);
                            rowKMRD.MotorHrIdle = timeMh.ToString("dd.HH:mm");
                        }

                        #endregion

                        // Motor-hour norm: 1.5 hours at a norm of 4 gives 6.0. With the distance
                        // norm of 30.0 above, SummaNormaFuel is 36.0. The two parts are rounded
                        // separately before they are added.
                        rowKMRD.NormaMotor = Math.Round(TotalMotoHr * normMotorHr, 1);
                        rowKMRD.SummaNormaFuel = Math.Round((rowKMRD.Distance) * normWays / 100, 1) +
                            Math.Round(TotalMotoHr * normMotorHr, 1);

                        Algorithm.CymerioDataSet.KilometrageReportDay.AddKilometrageReportDayRow(rowKMRD);

                        // The totals take the unrounded distance, while the row stores it rounded
                        // to two decimals.
                        _summaryDay.TotalWay += fSumDistance;
                        _summaryDay.TotalTimeTour += intervalWork;
                        _summaryDay.TotalTimeWay += moveTime;
                        #endregion

                        // Progress here counts day groups, while BeforeReportFilling was given the
                        // number of interval rows as its total.
                        ReportProgressChanged(rangeMR);
                    }
                    AfterReportFilling();
                    return;
                    #endregion

                    #endregion
                }

                #region Отчет об использовании оборудования (все даты попадают в отчёт)

                // The report bounds come from all rows, including parking, before the rows are
                // filtered to movement only.
                dtMarkerReport = km_rows[0].InitialTime;
                dtEndReport = km_rows[km_rows.Length - 1].FinalTime;

                //Фильтруем отчёт, т.ч. отображается только состояние "Движение"
                km_rows = (cymerioDataSet.KilometrageReportRow[])
                    Algorithm.CymerioDataSet.KilometrageReport.Select(string.Format("State = '{0}' AND MobitelId = {1}", Resources.Movement, bz.Mobitel_ID), "InitialTime");

                // With no movement at all, each calendar day from the first to the last report
                // day, both included, goes to FillStopsOneDay. Days with fewer than two GPS points
                // get no row.
                if (km_rows.Length == 0)
                {
                    int daysCount = ReportDaysBetweenDates(dtMarkerReport, dtEndReport);
                    for (int i = 0; i <= daysCount; i++)
                    {
                        FillStopsOneDay(dtMarkerReport.AddDays(i));
                    }
                    return;
                }

                ikm_rows = km_rows.Length;

                BeforeReportFilling(Resources.KilometrageDay, ikm_rows);

                // Accumulator for the day being built: the first and last movement rows, the time
                // bounds, and the summed distance and movement time. All of them start from the
                // first movement row.
                cymerioDataSet.KilometrageReportRow beginDayPoint = km_rows[0];
                cymerioDataSet.KilometrageReportRow endDayPoint = km_rows[0];
                double distance = 0;
                TimeSpan tsInterval = new TimeSpan(0, 0, 0, 0, 0);
                DateTime dtBegin = beginDayPoint.InitialTime;
                DateTime dtEnd = beginDayPoint.FinalTime;

                //Разбиваем интервалы, которые содержат переход через сутки
                for (int i = 0; i < km_rows.Length; i++)
                {
                    // The first row that falls on another day of the month closes the current day:
                    // that day is written, and the new row becomes both its first and its last
                    // row.
                    if (dtBegin.Day != km_rows[i].InitialTime.Day)
                    {
                        addDayToReport(beginDayPoint, endDayPoint, dtBegin, dtEnd, tsInterval, distance);
                        beginDayPoint = km_rows[i];
                        endDayPoint = km_rows[i];
                        dtBegin = beginDayPoint.InitialTime;
                        dtEnd = beginDayPoint.FinalTime;

                        // If the new day's first row itself runs past midnight, the accumulators
                        // are zeroed so that Split adds only this row's first-day share before it
                        // writes the day.
                        if (dtBegin.Day != km_rows[i].FinalTime.Day)
                        {
                            distance = 0;
                            tsInterval = new TimeSpan(0, 0, 0, 0, 0);
                            Split(ref km_rows[i], ref endDayPoint, ref beginDayPoint, ref distance, ref dtBegin, ref dtEnd, ref tsInterval);
                        }
                        else
                        {
                            // Otherwise the new day starts with this row's movement time and
                            // distance.
                            tsInterval = endDayPoint.Interval;
                            distance = endDayPoint.Distance;
                        }
                    }
                    else if (dtBegin.Day != km_rows[i].FinalTime.Day)
                    {
                        // A row that starts on the current day and ends on the next one closes the
                        // current day through Split and leaves its after-midnight part as the
                        // start of the next day.
                        Split(ref km_rows[i], ref endDayPoint, ref beginDayPoint, ref distance, ref dtBegin, ref dtEnd, ref tsInterval);
                    }
                    else
                    {
                        // An ordinary row on the same day extends the day's end and adds its
                        // distance and movement time.
                        endDayPoint = km_rows[i];
                        dtEnd = endDayPoint.FinalTime;
                        distance += endDayPoint.Distance;
                        tsInterval = tsInterval.Add(endDayPoint.Interval);
                    }
                    ReportProgressChanged(i);
                }

                // The last day is flushed only when some distance was collected for it.
                if (distance > 0)
                    addDayToReport(beginDayPoint, endDayPoint, dtBegin, dtEnd, tsInterval, distance);

                #region Заполняем отсутствующие данные

                // By now dtMarkerReport is the InitialTime of the last written day, so the loop
                // starts at 1 to skip that day. For example, a last day on the 12th and a report
                // ending on the 15th fill the 13th, 14th and 15th.
                int daysTotal = ReportDaysBetweenDates(dtMarkerReport, dtEndReport);
                for (int i = 1; i <= daysTotal; i++)
                {
                    FillStopsOneDay(dtMarkerReport.AddDays(i));
                }

                AfterReportFilling();

                #endregion

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // The full message and stack trace are shown, and AfterReportFilling still runs,
                // so the summary event is raised with whatever totals were collected.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace,
                "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                AfterReportFilling();
            }
        }

        /// <summary>
        /// Добавление дня в отчёт
        /// </summary>
        protected void addDayToReport(cymerioDataSet.KilometrageReportRow initialDayPoint, cymerioDataSet.KilometrageReportRow finalDayPoint,
            DateTime InitialTime, DateTime FinalTime, TimeSpan intervalMove, double distance)
        {
            // Days skipped since the previously written day are filled in first, so rows stay in
            // date order. The marker then moves to this day.
            FillStops(dtMarkerReport, InitialTime); //Достраивает пропущенные даты

            dtMarkerReport = InitialTime;
            string LocationStart = "";
            string LocationEnd = "";

            #region Определение границ местоположений

            // Locations come from the start point of the day's first row and the end point of its
            // last row.
            if (Algorithm.GpsDatas.First(gps => gps.Id == initialDayPoint.InitialPointId) != null)
            {
                //Определение местоположения начала маршрута
                LocationStart =
                    Algorithm.FindLocation(
                        Algorithm.GpsDatas.First(gps => gps.Id == initialDayPoint.InitialPointId).LatLng);

                //Определение местоположения конца маршрута
                LocationEnd =
                    Algorithm.FindLocation(
                        Algorithm.GpsDatas.First(gps => gps.Id == finalDayPoint.FinalPointId).LatLng);
            }
            #endregion

            cymerioDataSet.KilometrageReportDayRow rowKD = Algorithm.CymerioDataSet.KilometrageReportDay.
                NewKilometrageReportDayRow();
            rowKD.MobitelId = bz.Mobitel_ID;
            rowKD.LocationStart = LocationStart;
            rowKD.LocationEnd = LocationEnd;
            rowKD.InitialTime = InitialTime;
            rowKD.FinalTime = FinalTime;
            // The working span runs from the day's first movement start to its last movement end,
            // so it includes stops.
            TimeSpan tsIntervalWork = FinalTime.Subtract(InitialTime);
            rowKD.IntervalWork = Convert.ToString(FinalTime.Subtract(InitialTime));

            // The last three characters ":ss" are cut off. "02:30:15" (length 8) becomes "02:30",
            // and "1.02:30:15" (length 10) becomes "1.02:30".
            if (rowKD.IntervalWork.Length > 5)
            {
                int x = rowKD.IntervalWork.Length;
                int y = x - 2 - 1;
                rowKD.IntervalWork = rowKD.IntervalWork.Substring(0, y);
            }

            // Stop time is the working span minus movement. For example, 08:00–17:00 with 6 h of
            // movement leaves "03:00:00", which is then cut to its first five characters, "03:00".
            TimeSpan tsStopTime = tsIntervalWork - intervalMove;

            rowKD.TimeStopsTotal = Convert.ToString(tsStopTime);
            if (rowKD.TimeStopsTotal.Length > 5)
            {
                rowKD.TimeStopsTotal = rowKD.TimeStopsTotal.Substring(0, 5);
            }

            rowKD.IntervalMove = Convert.ToString(intervalMove);
            if (rowKD.IntervalMove.Length > 5)
            {
                rowKD.IntervalMove = rowKD.IntervalMove.Substring(0, 5);
            }

            #region Подсчёт и присваивание пробега

            rowKD.Distance = distance;

            #endregion

            #region Определение среднечасовой скорости/AverageSpeed

            double avgSpeedMax = 0;

            //Выбор максимальной из двух средней скорости
            try
            {
                // The larger of the two rows' own average speeds is used as a reference. If either
                // value is DBNull, or reading it throws, the reference stays 0.
                if (initialDayPoint["AverageSpeed"] != Convert.DBNull && finalDayPoint["AverageSpeed"] != Convert.DBNull)
                {
                    if (initialDayPoint.AverageSpeed > finalDayPoint.AverageSpeed)
                    {
                        avgSpeedMax = initialDayPoint.AverageSpeed;
                    }
                    else
                    {
                        avgSpeedMax = finalDayPoint.AverageSpeed;
                    }
                }
            }
            catch (Exception)
            {
                avgSpeedMax = 0;
            }

            #region Для контроля времени движения, если оно меньше пяти минут, то не обрабатываем

            // Movement of at most five minutes is treated as too short to trust a computed speed
            // that is far above the reference.
            TimeSpan tsMinTimeMove = new TimeSpan(0, 0, 5, 0, 0);

            #endregion

            #region Подсчёт средней скорости

            // The average is distance divided by movement hours. It is used when it does not
            // exceed the reference, or exceeds it by less than the factor 1.25753, or the movement
            // lasted more than five minutes. Otherwise the reference is used. For example, 6 km in
            // 4 minutes gives 90 km/h against a reference of 60, a ratio of 1.5, so 60 is stored.
            if (avgSpeedMax > 0)
            {
                // When the reference is positive but the movement time is zero, no AverageSpeed is
                // assigned in this method.
                if (intervalMove.TotalHours > 0)
                {
                    double avg = distance / (intervalMove.TotalHours);
                    if (avgSpeedMax < avg)
                    {
                        double test = avg / avgSpeedMax;

                        if (test < 1.25753)
                            rowKD.AverageSpeed = avg;
                        else
                        {
                            if (tsMinTimeMove < intervalMove)
                            {
                                rowKD.AverageSpeed = avg;
                            }
                            else
                            {
                                rowKD.AverageSpeed = avgSpeedMax;
                            }
                        }
                    }
                    else
                    {
                        rowKD.AverageSpeed = avg;
                    }
                }
            }
            else
            {
                // With no reference speed, the row gets 0 rather than a computed average.
                rowKD.AverageSpeed = avgSpeedMax;
            }
            
            #endregion

            #endregion

            #region Определяем начальную и конечные точки пробега

            rowKD.InitialPointId = initialDayPoint.InitialPointId;
            rowKD.FinalPointId = finalDayPoint.FinalPointId;

            #endregion

            // Fuel norms follow the same formulas as in Run, with idle motor hours taken over the
            // day's working span.
            rowKD.NormaWay = Math.Round(rowKD.Distance * normWays / 100, 1);

            #region Моточасов на простое

            double TotalMotoHr = 0;
            TimeSpan tsRotateOnInterval = GetRotateOnInterval(InitialTime, FinalTime);
            TotalMotoHr = (tsRotateOnInterval.Seconds + tsRotateOnInterval.Minutes * 60 + tsRotateOnInterval.Hours * 3600) / 3600d;
            if (tsRotateOnInterval.Days < 1)
            {
                var timeMh = new DateTime(2000, 1, 1, tsRotateOnInterval.Hours, tsRotateOnInterval.Minutes, tsRotateOnInterval.Seconds);
                rowKD.MotorHrIdle = timeMh.ToString("HH:mm");
            }
            else
            {
                var timeMh = new DateTime(2000, 1, tsRotateOnInterval.Days, tsRotateOnInterval.Hours, tsRotateOnInterval.Minutes, tsRotateOnInterval.Seconds);
                rowKD.MotorHrIdle = timeMh.ToString("dd.HH:mm");
            }
            #endregion

            rowKD.NormaMotor = Math.Round(TotalMotoHr * normMotorHr, 1);
            rowKD.SummaNormaFuel = Math.Round(rowKD.Distance * normWays / 100, 1) + Math.Round(TotalMotoHr * normMotorHr, 1);

            Algorithm.CymerioDataSet.KilometrageReportDay.AddKilometrageReportDayRow(rowKD);

            // The totals take the full span and movement time, not the shortened strings stored in
            // the row.
            _summaryDay.TotalWay += distance;
            _summaryDay.TotalTimeTour += FinalTime.Subtract(InitialTime);
            _summaryDay.TotalTimeWay += intervalMove;
        }

        /// <summary>
        /// Добавление в отчёт дней, существующих в отчёте "Пробег по дням", но отсутствующих в других отчётах
        /// </summary>
        /// <param name="dtDay"></param>
        protected void addEmptyDayToReport(DateTime dtDay)
        {
            // Placeholder for a whole calendar day: 00:00:00 to 23:59:59, the MissedData marker as
            // its start location, point ids of 0 and zero for every amount.
            cymerioDataSet.KilometrageReportDayRow row = Algorithm.CymerioDataSet.KilometrageReportDay.NewKilometrageReportDayRow();
            row.MobitelId = bz.Mobitel_ID;
            row.LocationStart = Resources.MissedData;
            row.LocationEnd = "";
            row.InitialTime = new DateTime(dtDay.Year, dtDay.Month, dtDay.Day, 0, 0, 0);
            row.FinalTime = new DateTime(dtDay.Year, dtDay.Month, dtDay.Day, 23, 59, 59);
            row.IntervalWork = "00:00";
            row.IntervalMove = "00:00";
            row.TimeStopsTotal = "00:00";
            row.Distance = 0;
            row.AverageSpeed = 0;
            row.InitialPointId = 0;
            row.FinalPointId = 0;
            row.MotorHrIdle = "00:00";
            row.SummaNormaFuel = 0;
            row.NormaMotor = 0;
            row.NormaWay = 0;

            Algorithm.CymerioDataSet.KilometrageReportDay.AddKilometrageReportDayRow(row);
        }

        /// <summary>
        /// Виртуальная функция о завершении заполнения
        /// </summary>
        protected override void AfterReportFilling()
        {
            // The base class finishes its work first, then the collected totals for this
            // Mobitel_ID are raised through Algorithm.OnAction. DoEvents lets the window process
            // pending messages.
            base.AfterReportFilling();
            Algorithm.OnAction(this, new KilometrageDaysEventArgs(bz.Mobitel_ID, _summaryDay));
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// разбиение строки отчёта на части при переходе через сутки
        /// </summary>
        /// <param name="km_row"></param>
        /// <param name="endDayPoint"></param>
        /// <param name="beginDayPoint"></param>
        /// <param name="distance"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="tsDayMove"></param>
        public void Split(ref cymerioDataSet.KilometrageReportRow km_row, ref cymerioDataSet.KilometrageReportRow endDayPoint, ref cymerioDataSet.KilometrageReportRow beginDayPoint,
            ref double distance, ref DateTime dtBegin, ref DateTime dtEnd, ref TimeSpan tsDayMove)
        {
            
            DateTime dtSeek = new DateTime();
            // A detached copy of the row is created and written back through the ref parameter.
            // The caller's array slot then holds the copy, and the DataTable row is left
            // untouched.
            var rowPart = (cymerioDataSet.KilometrageReportRow)km_row.Table.NewRow();
            rowPart.ItemArray = km_row.ItemArray;
            km_row = rowPart;
            // The first day ends at 23:59:59 of the row's start date.
            dtEnd = new DateTime(km_row.InitialTime.Year, km_row.InitialTime.Month, km_row.InitialTime.Day).AddDays(1).AddSeconds(-1);
            double beginMinites, endMinites;
            DateTime FinalTime = km_row.FinalTime;
            DateTime midnight = new DateTime(FinalTime.Year, km_row.FinalTime.Month, km_row.FinalTime.Day, 0, 0, 0);
            // The row's distance is divided by minutes before and after midnight. A row from 23:00
            // to 01:00 covering 20 km gives about 59.98 and 60 minutes, so each day gets about 10
            // km.
            beginMinites = dtEnd.Subtract(km_row.InitialTime).TotalMinutes;
            endMinites = (km_row.FinalTime.Subtract(midnight)).TotalMinutes;

            if (endMinites < 0)
            {
                endMinites = 0;
            }

            endDayPoint = km_row;

            // The guard keeps a zero-length split from dividing by zero and skips rows that have
            // no distance.
            if (endMinites + beginMinites > 0 && endDayPoint.Distance > 0)
            {
                distance += endDayPoint.Distance * beginMinites / (endMinites + beginMinites);
            }

            // The original end point is saved here, because km_row.FinalPointId is about to point
            // at the first day's last GPS point.
            FinalPointId = km_row.FinalPointId;

            #region Определение конечной точки для первого дня

            //Определение конечной точки для первого дня 
            dtSeek = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day);

            // When the first day has more than one GPS point, its last point becomes the first
            // part's end. Otherwise the row's own final point stays.
            var arrayGpsDataForDay = Algorithm.GpsDatas.Where(gps => gps.Time >= dtSeek && gps.Time < dtSeek.AddDays(1)).ToArray();
            
            if (arrayGpsDataForDay.Length > 1)
                km_row.FinalPointId = arrayGpsDataForDay[arrayGpsDataForDay.Length - 1].Id;

            #endregion

            // Movement up to 23:59:59 is added to what the day already had, and the first day is
            // then written.
            tsDayMove += dtEnd.Subtract(endDayPoint.InitialTime);
            addDayToReport(beginDayPoint, endDayPoint, dtBegin, dtEnd, tsDayMove, distance);

            // A working copy of the row is rewritten to describe only the part after midnight. Later reads of
            // km_rows[i] see these changed point ids.
            km_row.InitialPointId = km_row.FinalPointId;
            // The copy now runs from the first day's last GPS point to the row's original end
            // point.
            km_row.FinalPointId = FinalPointId;
            beginDayPoint = km_row;


            // The second part starts at midnight of the date of the row's FinalTime. If the end
            // would fall before that midnight, it is moved up to it.
            dtBegin = midnight;
            dtEnd = km_row.FinalTime;

            if (dtEnd.Subtract(dtBegin).TotalMinutes < 0)
            {
                dtEnd = dtBegin;
            }

            endDayPoint = beginDayPoint;

            if (km_row.Interval.TotalMinutes > 0)
            {
                // A row with positive movement gives the new day movement time from midnight to
                // its end. Otherwise the caller's value is kept.
                tsDayMove = dtEnd.Subtract(dtBegin);
            }

            // The new day starts with the after-midnight share of the distance. In the 23:00–01:00
            // example that is 20 × 60 / 119.98 ≈ 10 km.
            if (km_row.Distance > 0)
                distance = km_row.Distance * endMinites / (endMinites + beginMinites);
        }

        /// <summary>
        /// Заполнение пропущенных дат таблицы KilometrageReportDay
        /// </summary>
        public void FillStops(DateTime dtFrom, DateTime dtTo)
        {
            // start is 1 when this vehicle already has day rows from dtFrom's date onward, because
            // that day is taken as already written. The loop stops before dtTo's day, since the
            // caller writes that day itself. For example, the 10th to the 13th with existing rows
            // fills the 11th and the 12th.
            int skipDays = ReportDaysBetweenDates(dtFrom, dtTo);
            int start = 1;
            // Inside a DataTable filter, dates between # signs are read as date literals, so the
            // format month.day.year is used.
            cymerioDataSet.KilometrageReportDayRow[] rows = (cymerioDataSet.KilometrageReportDayRow[])
                        Algorithm.CymerioDataSet.KilometrageReportDay.Select("MobitelId = " + bz.Mobitel_ID + " AND InitialTime >= #" + dtFrom.ToString("MM.dd.yyyy") + "#");
            //Проверка (рассматривается только первый выбранный день)
            if (rows.Length == 0)
                start = 0;

            for (int i = start; i < skipDays; i++)
            {
                FillStopsOneDay(dtFrom.AddDays(i));
            }
        }

        /// <summary>
        /// Заполнение одного пропущенного дня
        /// </summary>
        /// <param name="dtStop"></param>
        public void FillStopsOneDay(DateTime dtStop)
        {
            dtStop = dtStop.Date;
            // Points are taken from midnight up to, but not including, the next midnight.
            var arrayGpsDataForDay = Algorithm.GpsDatas.Where(gps => gps.Time >= dtStop && gps.Time < dtStop.AddDays(1)).ToArray();
            
            long initialDayPoint, finalPointId;
            string locationStart = "", locationEnd = "";

            // A day with fewer than two points gets no row. A day with two or more gets a
            // zero-movement row whose locations come from its first and last points. Motor-hour
            // and fuel fields are not set here.
            if (arrayGpsDataForDay.Length > 1)
            {
                initialDayPoint = arrayGpsDataForDay[0].Id;
                finalPointId = arrayGpsDataForDay[arrayGpsDataForDay.Length - 1].Id;

                locationStart = Algorithm.FindLocation(Algorithm.GpsDatas.First(gps => gps.Id == initialDayPoint).LatLng);
                locationEnd = Algorithm.FindLocation(Algorithm.GpsDatas.First(gps => gps.Id == finalPointId).LatLng);

                cymerioDataSet.KilometrageReportDayRow rowKD = Algorithm.CymerioDataSet.KilometrageReportDay.NewKilometrageReportDayRow();
                rowKD.MobitelId = bz.Mobitel_ID;
                rowKD.LocationStart = locationStart;
                rowKD.LocationEnd = locationEnd;
                // The day starts at midnight of dtStop's date, whatever time of day dtStop
                // carries.
                rowKD.InitialTime = new DateTime(dtStop.Year, dtStop.Month, dtStop.Day, dtStop.Hour, dtStop.Minute, dtStop.Second);
                rowKD.FinalTime = new DateTime(dtStop.Year, dtStop.Month, dtStop.Day, 23, 59, 59);
                rowKD.IntervalWork = "00:00";
                rowKD.IntervalMove = "00:00";
                rowKD.TimeStopsTotal = "00:00";
                rowKD.Distance = 0;
                rowKD.AverageSpeed = 0;
                rowKD.InitialPointId = initialDayPoint;
                rowKD.FinalPointId = finalPointId;

                Algorithm.CymerioDataSet.KilometrageReportDay.AddKilometrageReportDayRow(rowKD);
            }
        }

        #region Тестовая функция по рассчитыванию моточасов за интервал времени

        /// <summary>
        /// Моточасы, простои интервала
        /// </summary>
        /// <returns></returns>
        private TimeSpan GetRotateOnInterval(DateTime initialDatePoint, DateTime finalTimePoint)
        {
            DateTime odtDateTime = initialDatePoint;
            DateTime odtEnd = finalTimePoint;
            // Rebuilding the DateTime from its parts drops any fractions of a second.
            odtDateTime = new DateTime(odtDateTime.Year, odtDateTime.Month, odtDateTime.Day,odtDateTime.Hour,odtDateTime.Minute,odtDateTime.Second);

            // Working rows of this vehicle are selected when they touch the calendar day of the
            // start point: they start in that day, or end in it after starting earlier, or cover
            // the whole day. They are sorted by start time.
            cymerioDataSet.RotateReportRow[] rotateRows = (cymerioDataSet.RotateReportRow[])
                Algorithm.CymerioDataSet.RotateReport.Select("State = '" + Resources.Working + "' AND MobitelId=" + bz.Mobitel_ID.ToString()
            + " AND ((InitialTime >= #" + odtDateTime.ToString("MM.dd.yyyy") + "# and InitialTime  < #" + odtDateTime.AddDays(1).ToString("MM.dd.yyyy") + "#) OR (FinalTime >= #" + odtDateTime.ToString("MM.dd.yyyy")
                + "# and FinalTime  < #" + odtDateTime.AddDays(1).ToString("MM.dd.yyyy") + "#  and InitialTime  < #" + odtDateTime.ToString("MM.dd.yyyy") + "#) OR (InitialTime < #" + odtDateTime.ToString("MM.dd.yyyy") + "# and FinalTime > #" + odtDateTime.AddDays(1).ToString("MM.dd.yyyy") + "#))", "InitialTime");


            TimeSpan timeReport = new TimeSpan();
            DateTime initialTime = new DateTime(odtDateTime.Year, odtDateTime.Month, odtDateTime.Day, odtDateTime.Hour, odtDateTime.Minute, odtDateTime.Second);
            DateTime finalTime = new DateTime(odtEnd.Year, odtEnd.Month, odtEnd.Day,odtEnd.Hour, odtEnd.Minute, odtEnd.Second);
            

            if (rotateRows.Length > 0)
            {
                foreach (cymerioDataSet.RotateReportRow reportTubleRow in rotateRows)
                {
                    DateTime odtBeg = new DateTime();
                    DateTime odtEndr = new DateTime();

                    // Each working row is clipped to the span from initialTime to finalTime, and
                    // the clipped lengths are summed. For example, against 08:00–17:00, a row from
                    // 07:00 to 09:30 adds 1:30 and a row from 16:00 to 18:00 adds 1:00, for 2:30
                    // in all.
                    if (reportTubleRow.InitialTime >= initialTime)
                    {
                        if (reportTubleRow.InitialTime <= finalTime)
                        {
                            odtBeg = reportTubleRow.InitialTime;
                        }
                    }

                    else
                    {
                        if (reportTubleRow.FinalTime >= initialTime)
                        {
                            odtBeg = initialTime;
                        }
                    }

                    // A row wholly outside the span leaves both bounds at their default value, so
                    // it adds zero.
                    if (reportTubleRow.FinalTime >= initialTime)
                    {
                        if (reportTubleRow.FinalTime < finalTime)
                        {
                            odtEndr = reportTubleRow.FinalTime;
                        }
                        else
                        {
                            if (reportTubleRow.InitialTime <= finalTime)
                            {
                                odtEndr = finalTime;
                            }
                        }
                    }

                    timeReport = timeReport.Add(odtEndr - odtBeg);
                }
            }
            return timeReport;
        }
        #endregion

        /// <summary>
        /// Вычисление количества дней в выбранном отрезке времен
        /// </summary>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns></returns>
        public int ReportDaysBetweenDates(DateTime dtFrom, DateTime dtTo)
        {
            // Rebuilding the dates from their calendar parts drops the time of day.
            dtFrom = new DateTime(dtFrom.Year, dtFrom.Month, dtFrom.Day);
            dtTo = new DateTime(dtTo.Year, dtTo.Month, dtTo.Day);
            // Calendar days are counted. For example, 10:00 on one day to 09:00 two days later
            // gives 2.
            TimeSpan timeDiff = dtTo.Subtract(dtFrom);
            // When dtTo falls before dtFrom the count is negative, so the counting loops in Run
            // and FillStops run zero times.
            return timeDiff.Days;
        }
    }
}
