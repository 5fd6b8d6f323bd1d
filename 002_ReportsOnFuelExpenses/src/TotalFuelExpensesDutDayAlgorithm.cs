/*
 * Splits one vehicle's fuel-sensor consumption into calendar days, adding one row per
 * kilometrage-report day to the FuelExpensesDUT_Day table. For each day it takes start and end
 * fuel levels from the first and last GPS points of that day and sums the day's fill and drain
 * events. It also clips working intervals from the rotation report to the day to get engine-on
 * time. While the rows are filled, a SummaryDutDay struct accumulates totals. Run then derives the
 * overall debit and hands the summary to listeners through FuelExpensesDutDayEventArgs in
 * OnAction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using LocalCache;
using static LocalCache.cymerioDataSet;
using BaseReports.Procedure;
using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Reports;
using TrackControl.General.DatabaseDriver;

using ReportsOnFuelExpenses.Properties;

namespace ReportsOnFuelExpenses
{
    public class TotalFuelExpensesDutDayAlgorithm : PartialAlgorithms
    {
        #region Fields

        private FuelExpensesDataSet feDataSet;

        /// <summary>
        /// Per-run totals across all days, reset at the start of each Run and passed out with the
        /// completion event.
        /// </summary>
        private SummaryDutDay _summaryDutDay;
        /// <summary>
        /// 1 when drains reduce consumption (FuelrateWithDischarge positive), otherwise 0; set in
        /// Run before the day loop reads it.
        /// </summary>
        private int UseDischargeInFuelrate;
        #endregion


        #region Constructor

        public TotalFuelExpensesDutDayAlgorithm()
            : base()
        {
            feDataSet = FuelExpensesDataSetCreator.GetDataSet();
        }

        #endregion


        #region Public Methods

        public override void Run()
        {
            if (d_rows.Length == 0 || m_row == null)
                return;

            if (feDataSet != null)
            {
                // Keeps at most one set of day rows per Mobitel_ID.
                if (feDataSet.FuelExpensesDUT_Day.Select(string.Format("Mobitel_ID = {0}", m_row.Mobitel_ID)).Length > 0)
                    return;
            }

            _summaryDutDay = new SummaryDutDay();
            UseDischargeInFuelrate = 0;
            if (set_row != null)
                UseDischargeInFuelrate = set_row.FuelrateWithDischarge > 0 ? 1 : 0;

            try
            {
                FillFuelDayExpenses();
                // Overall debit uses the first day's start level and the last day's end level, so
                // it depends on the summary filled by the loop. Example: 80 − 20 + 60 − 1 × 10 =
                // 110.
                _summaryDutDay.TotalDebit = Math.Round(_summaryDutDay.FuelBegin - _summaryDutDay.FuelEnd + _summaryDutDay.TotalFuelAdd - UseDischargeInFuelrate * _summaryDutDay.TotalFuelSub, 2);
            }
            finally
            {
                AfterReportFilling();
                // The event always fires, even if the fill throws, so listeners receive whatever
                // summary was gathered.
                OnAction(this, new FuelExpensesDutDayEventArgs(m_row.Mobitel_ID, _summaryDutDay));
            }
        }

        private void FillFuelDayExpenses()
        {            
            double initFuel = 0;
            double endFule = 0;
            // One kilometrage row per day for this vehicle, ordered by start time; the count also
            // sets the progress range.
            KilometrageReportDayRow[] daysRows = (KilometrageReportDayRow[])cymerioDataSet.KilometrageReportDay.Select("MobitelId=" + m_row.Mobitel_ID.ToString(), "InitialTime");

            BeforeReportFilling(Resources.TotalFuelExDutDayName, daysRows.Length);
            FuelDictionarys fuelDic = new FuelDictionarys();
            Fuel partialAlgorithm = new Fuel();
            partialAlgorithm.SelectItem(m_row);
            partialAlgorithm.GettingValuesDUT(fuelDic);

            int iter = 0;
            FuelExpensesDataSet.FuelExpensesDUT_DayRow dayRow;
            foreach (KilometrageReportDayRow daysRow in daysRows)
            {
                dayRow = feDataSet.FuelExpensesDUT_Day.NewFuelExpensesDUT_DayRow();
                dayRow.Mobitel_Id = m_row.Mobitel_ID;                
                dayRow.InitialTime = daysRow.InitialTime;
                dayRow.FinalTime = daysRow.FinalTime;
                dayRow.Distance = daysRow.Distance;
                dayRow.IntervalMove = daysRow.IntervalMove;
                dayRow.IntervalWork = daysRow.IntervalWork;

                TimeSpanConverter ts = new TimeSpanConverter();
                // IntervalWork and IntervalMove are time strings parsed with the invariant
                // culture.
                TimeSpan totalUp = (TimeSpan)ts.ConvertFromInvariantString(daysRow.IntervalWork);
                TimeSpan moveup = (TimeSpan)ts.ConvertFromInvariantString(daysRow.IntervalMove);

                // Stop time is work minus move, cut to hh:mm, e.g. 08:30:00 − 05:10:00 =
                // "03:20:00", stored as "03:20".
                dayRow.IntervalStop = totalUp.Subtract(moveup).ToString();
                if(dayRow.IntervalStop.Length > 5)
                    dayRow.IntervalStop = dayRow.IntervalStop.Substring(0, 5);

                dayRow.FuelBegin = 0;
                dayRow.FuelEnd = 0;
                DateTime dayBegin = daysRow.InitialTime;
                // Drops the time of day so the day window runs from midnight to the next midnight.
                dayBegin = new DateTime(dayBegin.Year, dayBegin.Month, dayBegin.Day);

                GpsData[] rows = LocalCache.DataSetManager.GetDataViewRows(m_row, dayBegin, dayBegin.AddDays(1.0));

                if (rows.Length > 0)
                {
                    if (fuelDic.ValueFuelSum.Count > 0)
                        dayRow.FuelBegin = fuelDic.ValueFuelSum[rows[0].Id].value;

                    if (initFuel == 0 && endFule == 0 )
                        initFuel = dayRow.FuelBegin;

                    if (fuelDic.ValueFuelSum.Count > 0)
                    {
                        dayRow.FuelEnd = fuelDic.ValueFuelSum[rows[rows.Length - 1].Id].value;
                        endFule = dayRow.FuelEnd;
                    }
                    dayRow.InitialPointId = rows[0].Id;
                    dayRow.FinalPointId = rows[rows.Length - 1].Id;
                }


                // Fill and drain events of this calendar day, using month-first date literals in
                // the DataTable filter.
                FuelReportRow[] fuelDayRows =
                    (FuelReportRow[])cymerioDataSet.FuelReport.Select("mobitel_id=" + m_row.Mobitel_ID.ToString() +
                        " AND time_ >= #" + dayBegin.ToString("MM.dd.yyyy")
                        + "# and time_  < #" + dayBegin.AddDays(1).ToString("MM.dd.yyyy") +
                        "#", "time_");

                double add = 0;
                double sub = 0;

                if (fuelDayRows.Length > 0)
                {
                    foreach (FuelReportRow fuelRow in fuelDayRows)
                    {
                        // Positive changes sum as fills; the rest sum as a negative drain total,
                        // negated below. Example: +30, −5, −3 gives fills 30 and drains 8.
                        if (fuelRow.dValue > 0)
                            add += fuelRow.dValue;
                        else
                            sub += fuelRow.dValue;
                    }
                }
                dayRow.TotalFuelAdd = add;
                dayRow.TotalFuelSub = -sub;           

              
                if (dayRow["FuelBegin"] != System.DBNull.Value)            
                    dayRow.TotalFuelUse = dayRow.FuelBegin + dayRow.TotalFuelAdd - dayRow.FuelEnd - UseDischargeInFuelrate * dayRow.TotalFuelSub;
                

                if (dayRow.Distance > 0)
                    dayRow.FuelUseMiddleInMotion = dayRow.TotalFuelUse * 100 / dayRow.Distance;


                // Working intervals that start within the day, end within it after starting
                // earlier, or span the whole day.
                RotateReportRow[] rotateDayRows =
                    (RotateReportRow[])cymerioDataSet.RotateReport.Select(
                    "State = '" + Resources.Working + "' AND MobitelId=" + m_row.Mobitel_ID.ToString()
                    + " AND ((InitialTime >= #" + dayBegin.ToString("MM.dd.yyyy")
                    + "# and InitialTime  < #" + dayBegin.AddDays(1).ToString("MM.dd.yyyy")
                    + "#) OR (FinalTime >= #" + dayBegin.ToString("MM.dd.yyyy")
                    + "# and FinalTime  < #" + dayBegin.AddDays(1).ToString("MM.dd.yyyy")
                    + "#  and InitialTime  < #" + dayBegin.ToString("MM.dd.yyyy")
                    + "#) OR (InitialTime < #" + dayBegin.ToString("MM.dd.yyyy")
                    + "# and FinalTime > #" + dayBegin.AddDays(1).ToString("MM.dd.yyyy")
                    + "#))", "InitialTime");

                TimeSpan onForDayTime = new TimeSpan();
                DateTime d_begin = new DateTime(dayBegin.Year, dayBegin.Month, dayBegin.Day);
                DateTime d_end = d_begin.AddDays(1);
                if (rotateDayRows.Length > 0)
                {
                    foreach (RotateReportRow rotateRow in rotateDayRows)
                    {
                        DateTime bTime = d_begin;
                        DateTime eTime = d_end;
                        // Each interval is clipped to the day. Example: 22:00 the previous day to
                        // 02:00 counts as 00:00–02:00, i.e. 2 h.
                        if (rotateRow.InitialTime > d_begin)
                            bTime = rotateRow.InitialTime;

                        if (rotateRow.FinalTime < d_end)
                            eTime = rotateRow.FinalTime;

                        onForDayTime = onForDayTime.Add(eTime - bTime);
                    }

                    dayRow.TimeWithEngineOn = onForDayTime.ToString();
                    if (onForDayTime.TotalHours != 0)
                        dayRow.idleFuelRate = Math.Round(dayRow.TotalFuelUse / onForDayTime.TotalHours, 2);

                    if (dayRow.TimeWithEngineOn.Length > 5)
                        dayRow.TimeWithEngineOn = dayRow.TimeWithEngineOn.Substring(0, 5);
                }

                feDataSet.FuelExpensesDUT_Day.AddFuelExpensesDUT_DayRow(dayRow);
                // Lets the UI process pending window messages between days.
                Application.DoEvents();

                _summaryDutDay.TotalFuelAdd += Math.Round(dayRow.TotalFuelAdd, 2);
                _summaryDutDay.TotalFuelSub += Math.Round(dayRow.TotalFuelSub, 2);
                _summaryDutDay.Distance += Math.Round(dayRow.Distance, 2);
                _summaryDutDay.TimeTotalWork = _summaryDutDay.TimeTotalWork.Add(totalUp);
                _summaryDutDay.TimeTotalMove = _summaryDutDay.TimeTotalMove.Add(moveup);
                _summaryDutDay.TimeTotalWithEngineOnHour = _summaryDutDay.TimeTotalWithEngineOnHour.Add(onForDayTime);
                if (iter == 0)
                    _summaryDutDay.FuelBegin = dayRow.FuelBegin;
                _summaryDutDay.FuelEnd = dayRow.FuelEnd;
                ReportProgressChanged(++iter);

            }
        }

        private double FuelDebitBetweenDataGPS(int iBeginGPS, int iEndGPS)
        {
            double fuelBegin = 0, fuelEnd = 0, fuelAdd = 0;
            dataviewRow dBegin = cymerioDataSet.dataview.FindByDataGps_ID(iBeginGPS);
            dataviewRow dEnd = cymerioDataSet.dataview.FindByDataGps_ID(iEndGPS);

            // begin
            FuelValueRow[] valueRows = (FuelValueRow[])dBegin.GetChildRows("dataview_FuelValue");
            if(valueRows.Length > 0 )
                fuelBegin = valueRows[0].Value;
            valueRows = (FuelValueRow[])dEnd.GetChildRows("dataview_FuelValue");
            if (valueRows.Length > 0)
            {
                fuelEnd = valueRows[0].Value;
                FuelReportRow[] fuelRows =
                    (FuelReportRow[])cymerioDataSet.FuelReport.Select("mobitel_id=" + m_row.Mobitel_ID.ToString() +
                        " AND time_ >= #" + dBegin.time.ToString("MM.dd.yyyy HH:mm:ss")
                        + "# and time_  <= #" + dEnd.time.ToString("MM.dd.yyyy HH:mm:ss") + 
                        "#", "time_");

                if (fuelRows.Length > 0)
                {
                    foreach (FuelReportRow fuelRow in fuelRows)
                    {
                        if (fuelRow.dValue > 0)
                            fuelAdd += fuelRow.dValue;
                    }
                }
                
            }

            return fuelBegin + fuelAdd - fuelEnd;
        }
        #endregion


        #region SummaryDutDay

        /// <summary>
        /// Totals of one vehicle across all reported days; a value type, so every copy, including
        /// the one in the event args, is independent.
        /// </summary>
        public struct SummaryDutDay
        {
            public double TotalDebit;
            public double TotalFuelAdd;
            public double TotalFuelSub;
            public double Distance;
            public TimeSpan TimeTotalWork;
            public TimeSpan TimeTotalMove;
            public TimeSpan TimeTotalWithEngineOnHour;
            public double FuelBegin;
            public double FuelEnd;
         }
        #endregion

    }

    #region FuelExpensesDutDayEventArgs

    /// <summary>
    /// Completion data raised by TotalFuelExpensesDutDayAlgorithm.Run: the vehicle's Mobitel_ID and
    /// its day summary.
    /// </summary>
    public class FuelExpensesDutDayEventArgs : EventArgs
    {
        int _id;
        TotalFuelExpensesDutDayAlgorithm.SummaryDutDay _summaryDutDay;
        public FuelExpensesDutDayEventArgs(int id, TotalFuelExpensesDutDayAlgorithm.SummaryDutDay SummaryDutDay)
        {
            _id = id;
            _summaryDutDay = SummaryDutDay;
        }

        public int Id
        {
            get { return _id; }
        }
        
        public TotalFuelExpensesDutDayAlgorithm.SummaryDutDay SummaryDutDay
        {
            get { return _summaryDutDay; }
        }
    }
    #endregion

}
