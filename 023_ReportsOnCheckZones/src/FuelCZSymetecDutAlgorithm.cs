/*
 * Builds the DUT fuel report for check zones. Crossings are paired consecutively, and each pair
 * adds one FuelCZ_DUT_Symetec row for the segment between them. Fuel sensor values for the vehicle
 * are loaded once into fuelDictionarys before the loop. They are looked up by GPS point ID for the
 * segment's first and last points. Fuelings and discharges come from the segment's fuel report
 * rows, and the dictionaries are cleared after the last pair.
 */
namespace ReportsOnCheckZones
{
    using BaseReports.CrossingCZ;
    using BaseReports.Procedure;
    using LocalCache;
    using ReportsOnCheckZones.Properties;
    using System;
    using System.Collections.Generic;
    using TrackControl.General;
    using TrackControl.Reports;
    using TrackControl.Vehicles;

    public class FuelCZSymetecDutAlgorithm : BaseCZAlgorithm
    {
        protected override void FillReport(IEnumerator<CrossingInfo> enumerator)
        {
            // With no crossings nothing is loaded or cleared; with exactly one, the values load
            // but no row is added.
            if (enumerator.MoveNext())
            {
                FuelDictionarys fuelDictionarys = new FuelDictionarys();
                Fuel fuel = new Fuel();
                fuel.SelectItem(base.m_row);
                fuel.GettingValuesDUT(fuelDictionarys);
                CrossingInfo current = enumerator.Current;
                while (enumerator.MoveNext())
                {
                    CrossingInfo info2 = enumerator.Current;
                    CheckZonesDataSet.FuelCZ_DUT_SymetecRow row = base.CzDataSet.FuelCZ_DUT_Symetec.NewFuelCZ_DUT_SymetecRow();
                    row.Mobitel_ID = base.m_row.Mobitel_ID;
                    row.NameCZ1 = base.BuildZoneDescr(current.ZoneName, current.PointLocationType, current.PointId);
                    row.NameCZ2 = base.BuildZoneDescr(info2.ZoneName, info2.PointLocationType, info2.PointId);
                    GpsData[] dataGpsItems = DataSetManager.GetDataViewRows(base.m_row, current.CrossingTime, info2.CrossingTime);
                    row.CrossTimeCZ1 = current.CrossingTime;
                    row.CrossTimeCZ2 = info2.CrossingTime;
                    // TravelTime is the whole gap between the crossings. MotionTravelTime counts
                    // only moving time, and AverageSpeed divides by it.
                    row.TravelTime = (float) (row.CrossTimeCZ2 - row.CrossTimeCZ1).TotalHours;
                    row.MotionTravelTime = (float) BasicMethods.GetTotalMotionTime(dataGpsItems).TotalHours;
                    row.Travel = info2.Kilometrage;
                    row.AverageSpeed = (row.MotionTravelTime == 0f) ? 0f : ((float) Math.Round((double) (row.Travel / row.MotionTravelTime), 2));
                    // The levels stay null when the segment has no points or no fuel values, which
                    // later skips TotalFuelRate.
                    if ((dataGpsItems.Length > 0) && (fuelDictionarys.ValueFuelSum.Count > 0))
                    {
                        row.BeginFuelLevel = (float) fuelDictionarys.ValueFuelSum[dataGpsItems[0].Id].averageValue;
                        row.EndFuelLevel = (float) fuelDictionarys.ValueFuelSum[dataGpsItems[dataGpsItems.Length - 1].Id].averageValue;
                    }
                    row.TotalFueling = 0f;
                    row.TotalFuelDischarge = 0f;
                    cymerioDataSet.FuelReportRow[] fuelReportRow = base.GetFuelReportRow(dataGpsItems);
                    if (fuelReportRow.Length > 0)
                    {
                        foreach (cymerioDataSet.FuelReportRow row2 in fuelReportRow)
                        {
                            // Positive changes count as fuelings; zero or negative ones go to
                            // discharge as absolute values, so +40 and -5 give 40 fueling and 5
                            // discharge.
                            if (row2.dValue > 0.0)
                            {
                                row.TotalFueling += (float) row2.dValue;
                            }
                            else
                            {
                                row.TotalFuelDischarge += (float) Math.Abs(row2.dValue);
                            }
                        }
                    }
                    if (!row.IsBeginFuelLevelNull() && !row.IsEndFuelLevelNull())
                    {
                        // Example: begin 100, fueling 40 and end 90 give 50; discharges are not
                        // part of this formula.
                        row.TotalFuelRate = (row.BeginFuelLevel + row.TotalFueling) - row.EndFuelLevel;
                    }
                    base.CzDataSet.FuelCZ_DUT_Symetec.AddFuelCZ_DUT_SymetecRow(row);
                    current = info2;
                    base.ProgressIncrement();
                }
                fuelDictionarys.Clear();
            }
        }

        protected override string GetReportName()
        {
            return Resources.CzDutReportName;
        }
    }
}
