/*
 * Builds a single total fuel-expense row per vehicle from flowmeter report data and appends it to
 * the FuelExpensesDRT_Total table of the data set from FuelExpensesDataSetCreator. Run skips empty
 * input and vehicles that already have a row. It then wraps the fill between BeforeReportFilling
 * and AfterReportFilling, so progress closes and OnAction fires even if the fill throws. The fill
 * derives motion, stop and total consumption rates from d_rows through BasicMethods and base-class
 * helpers.
 */
using System;
using System.Data;

using ReportsOnFuelExpenses.Properties;
using BaseReports.Procedure;
using TrackControl.Vehicles;
using TrackControl.Reports;
using static LocalCache.cymerioDataSet;
using TrackControl.General.DatabaseDriver;
using LocalCache;

namespace ReportsOnFuelExpenses
{
    public class TotalFuelExpensesDrtAlgorithm : PartialAlgorithms
    {
        #region Fields

        private FuelExpensesDataSet feDataSet;
        #endregion


        #region Constructor

        public TotalFuelExpensesDrtAlgorithm()
            : base()
        {
            feDataSet = FuelExpensesDataSetCreator.GetDataSet();
        }

        #endregion


        #region Public Methods

        public override void Run()
        {
            // Without data points or a selected vehicle there is nothing to total.
            if (d_rows.Length == 0 || m_row == null)
                return;

            if (feDataSet != null)
            {
                // Keeps at most one total row per Mobitel_ID, so rerunning for the same vehicle
                // does not duplicate it.
                if (feDataSet.FuelExpensesDRT_Total.Select(string.Format("Mobitel_ID = {0}", m_row.Mobitel_ID)).Length > 0)
                    return;
            }

            BeforeReportFilling(Resources.TotalFuelExDrtName, 1);
            try
            {
                FillFuelExpenses();
            }
            finally
            {
                AfterReportFilling();
                OnAction(this, null);
            }
        }

        private void FillFuelExpenses()
        {
            // A row is produced only when the vehicle has flowmeter report rows; progress is still
            // reported either way.
            if (m_row.GetflowmeterReportRows().Length > 0)
            {
                FuelExpensesDataSet.FuelExpensesDRT_TotalRow tRow = feDataSet.FuelExpensesDRT_Total.NewFuelExpensesDRT_TotalRow();
                tRow.Mobitel_ID = m_row.Mobitel_ID;
                tRow.NameCar = Vehicle.Info;
                tRow.FIO = Vehicle.DriverFullName;

                TimeSpan timeMoving = BasicMethods.GetTotalMotionTime(d_rows);
                tRow.TimeMoving =(float) timeMoving.TotalHours;
                tRow.Travel = (float)m_row.path;
                tRow.FuelUseInMotion = GetFuelUseInMotionDrt(d_rows, 0);
                // Consumption per 100 of distance, e.g. 12 used over 80 travelled gives 15; zero
                // distance yields 0 instead of dividing by zero.
                tRow.FuelMiddleInMotion = tRow.Travel == 0 ? 0 : tRow.FuelUseInMotion / tRow.Travel * 100;
                // Stop time with the engine running is all stop hours minus stops with the engine
                // off, e.g. 3 h minus 1.5 h gives 1.5 h.
                tRow.TimeStopWithEngineOn = (float)(BasicMethods.GetTotalStopsTime(d_rows, 0).TotalHours - GetTimeStopEnginOff(d_rows, 0, 0).TotalHours);
                tRow.FuelUseOnStop = GetFuelUseInStopDrt(d_rows, 0, 0);
                tRow.FuelMiddleOnStop = tRow.TimeStopWithEngineOn == 0 ? 0 : tRow.FuelUseOnStop / tRow.TimeStopWithEngineOn;
                tRow.TotalFuelUse = tRow.FuelUseOnStop + tRow.FuelUseInMotion;
                // Average use per running hour, counting motion plus engine-on stops; zero running
                // time yields 0.
                tRow.TotalMiddleFuelUseOneTime = (tRow.TimeStopWithEngineOn + tRow.TimeMoving) == 0 ? 0 : tRow.TotalFuelUse / (tRow.TimeStopWithEngineOn + tRow.TimeMoving);
                feDataSet.FuelExpensesDRT_Total.AddFuelExpensesDRT_TotalRow(tRow);
            }
            ReportProgressChanged(1);
        }
        #endregion
    }
}
