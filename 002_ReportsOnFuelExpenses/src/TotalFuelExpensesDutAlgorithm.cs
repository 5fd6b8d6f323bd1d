/*
 * Builds one total fuel-expense row per vehicle from fuel-level sensor values and adds it to the
 * FuelExpensesDUT_Total table of the shared data set. Run uses the same guards and the same
 * BeforeReportFilling/AfterReportFilling bracket as the other totals. The fill asks a separate
 * Fuel instance to fill a FuelDictionarys with per-point fuel values. It reads this vehicle's GPS
 * points from the cached dataview and turns fill and drain events into counts and volumes. It
 * combines them into consumption, optionally minus drains, and per-distance and per-hour rates.
 */
using System;
using System.Data;

using BaseReports.Procedure;
using static LocalCache.cymerioDataSet;
using ReportsOnFuelExpenses.Properties;
using TrackControl.Reports;
using TrackControl.Vehicles;
using LocalCache;
using TrackControl.General.DatabaseDriver;

namespace ReportsOnFuelExpenses
{
    public class TotalFuelExpensesDutAlgorithm : Fuel
    {
        #region Fields

        private FuelExpensesDataSet feDataSet;
        #endregion


        #region Constructor

        public TotalFuelExpensesDutAlgorithm()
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
                // Keeps at most one total row per Mobitel_ID.
                if (feDataSet.FuelExpensesDUT_Total.Select(string.Format("Mobitel_ID = {0}", m_row.Mobitel_ID)).Length > 0)
                    return;
            }

            BeforeReportFilling(Resources.TotalFuelExDutName, 1);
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
            // Engine-time figures and litres per hour are computed only when tachometer data
            // exists for the vehicle.
            bool bEngine = m_row.GetTachometerValueRows().Length > 0;
            FuelDictionarys fuelDic = new FuelDictionarys();
            Fuel partialAlgorithm = new Fuel();
            partialAlgorithm.SelectItem(m_row);
            // The helper Fuel object is selected on the same vehicle and fills fuelDic, keyed by
            // GPS point Id.
            partialAlgorithm.GettingValuesDUT(fuelDic);
            // No sensor values means no row, but progress is still reported below.
            if ((fuelDic.ValueFuelSum.Count > 0))
            {
                FuelExpensesDataSet.FuelExpensesDUT_TotalRow tRow = feDataSet.FuelExpensesDUT_Total.NewFuelExpensesDUT_TotalRow();
                tRow.Mobitel_ID = m_row.Mobitel_ID;
                tRow.NameCar = Vehicle.Info;
                tRow.FIO = Vehicle.DriverFullName;
                // This vehicle's GPS points from the cached dataview, sorted by time.
                GpsData[] gdata =
                        DataSetManager.ConvertDataviewRowsToDataGpsArray((dataviewRow[])cymerioDataSet.dataview.Select(
                        string.Format("Mobitel_Id={0}", m_row.Mobitel_ID), "time"));

                tRow.Travel = gdata.Length == 0 ? 0 : (float)BasicMethods.GetKilometrage(gdata);
                FuelReportRow[] fuelRows = GetFuelReportRow(gdata);
                // Start and end levels are the averaged sensor values at the first and last data
                // points.
                tRow.FuelBegin = fuelDic.ValueFuelSum[d_rows[0].Id].averageValue;
                tRow.FuelEnd = fuelDic.ValueFuelSum[d_rows[d_rows.Length - 1].Id].averageValue;
                tRow.TotalFuelAdd = 0;
                tRow.FuelAddCount = 0;
                tRow.FuelSubCount = 0;
                tRow.TotalFuelSub = 0;
                if (fuelRows.Length > 0)
                {
                    foreach (FuelReportRow fuelRow in fuelRows)
                    {
                        // Zero and positive changes count as fills; negative changes count as
                        // drains, stored as positive volumes.
                        if (fuelRow.dValue >= 0)
                        {
                            tRow.FuelAddCount += 1;
                            tRow.TotalFuelAdd += fuelRow.dValue;
                        }
                        else
                        {
                            tRow.FuelSubCount += 1;
                            tRow.TotalFuelSub += Math.Abs(fuelRow.dValue);
                        }
                    }
                }                

                // Drains are subtracted from consumption only when FuelrateWithDischarge is
                // positive in the settings row.
                int UseDischargeInFuelrate = 0;
                if (set_row != null)
                    UseDischargeInFuelrate = set_row.FuelrateWithDischarge > 0 ? 1 : 0;

                // Example: begin 50, end 30, fills 40, drains 10 gives 60 with the flag off and 50
                // with it on.
                tRow.TotalFuelUse = tRow.TotalFuelAdd + tRow.FuelBegin - tRow.FuelEnd - UseDischargeInFuelrate * tRow.TotalFuelSub;

                tRow.TimeMotion = BasicMethods.GetTotalMotionTime(gdata);

                if (bEngine)
                {
                    tRow.TimeStopWithEngineOff = GetTimeStopEnginOff(gdata, 0, 0);
                    tRow.TimeStopWithEngineOn = BasicMethods.GetTotalStopsTime(gdata, 0) - tRow.TimeStopWithEngineOff;

                    double totalHourUni = (tRow.TimeStopWithEngineOn + tRow.TimeMotion).TotalHours;
                    // Consumption per engine-running hour (motion plus engine-on stops); zero
                    // hours yields 0.
                    tRow.LitrePerHour = (float)(totalHourUni == 0 ? 0 : tRow.TotalFuelUse / totalHourUni);                
                }
         
                // Consumption per 100 of distance; zero distance yields 0.
                tRow.FuelUseAvg = tRow.Travel == 0 ? 0 : tRow.TotalFuelUse / tRow.Travel * 100;
                tRow.MaxSpeed = BasicMethods.GetMaxSpeed(d_rows);
                feDataSet.FuelExpensesDUT_Total.AddFuelExpensesDUT_TotalRow(tRow);
            }
            fuelDic.Clear();
            ReportProgressChanged(1);
        }
        #endregion
    }
}
