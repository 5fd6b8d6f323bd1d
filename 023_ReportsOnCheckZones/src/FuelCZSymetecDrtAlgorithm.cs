/*
 * Builds the DRT fuel report for check zones by walking the vehicle's crossings in consecutive
 * pairs and adding one FuelCZ_DRT_Symetec row for each pair. N crossings give N-1 rows, and fewer
 * than two give none. Each row's time, distance, speed and fuel figures come from the GPS points
 * between the two crossing times. Parking time with the engine on, and its fuel rate, are computed
 * only when the vehicle has rotation value rows.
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

    public class FuelCZSymetecDrtAlgorithm : BaseCZAlgorithm
    {
        protected override void FillReport(IEnumerator<CrossingInfo> enumerator)
        {
            // The first crossing only seeds current; rows start with the second one.
            if (enumerator.MoveNext())
            {
                // Checked once per report, not once per segment.
                bool hasRotateSensor = base.m_row.GetRotateValueRows().Length > 0;
                CrossingInfo current = enumerator.Current;
                while (enumerator.MoveNext())
                {
                    CrossingInfo info2 = enumerator.Current;
                    CheckZonesDataSet.FuelCZ_DRT_SymetecRow row = base.CzDataSet.FuelCZ_DRT_Symetec.NewFuelCZ_DRT_SymetecRow();
                    row.Mobitel_ID = base.m_row.Mobitel_ID;
                    row.NameCZ1 = base.BuildZoneDescr(current.ZoneName, current.PointLocationType, current.PointId);
                    row.NameCZ2 = base.BuildZoneDescr(info2.ZoneName, info2.PointLocationType, info2.PointId);
                    GpsData[] dataGpsItems = DataSetManager.GetDataViewRows(base.m_row, current.CrossingTime, info2.CrossingTime);
                    // Fuel figures use the interval's points without the last one, while times use
                    // all points.
                    GpsData[] dataValueItems = DataSetManager.GetDataViewRowsExceptLastPoint(base.m_row, current.CrossingTime, info2.CrossingTime);
                    row.CrossTimeCZ1 = current.CrossingTime;
                    row.CrossTimeCZ2 = info2.CrossingTime;
                    TimeSpan span = BasicMethods.GetTotalMotionTime(dataGpsItems);
                    // TravelTime is motion time only, not the gap between the two crossing times.
                    row.TravelTime = (float) span.TotalHours;
                    row.Travel = info2.Kilometrage;
                    // Example: Travel 30 km over 0.5 h of motion gives 60, rounded to two
                    // decimals; zero motion time gives 0.
                    row.AverageSpeed = (row.TravelTime == 0f) ? 0f : ((float) Math.Round((double) (row.Travel / span.TotalHours), 2));
                    row.MotionFuelRate = (float) base.GetFuelUseInMotionDrt(dataValueItems, 0.0);
                    // Fuel per 100 km, e.g. 6 over 50 km gives 12; zero distance gives 0.
                    row.MotionAverageFuelRate = (row.Travel == 0f) ? 0f : ((row.MotionFuelRate / row.Travel) * 100f);
                    row.ParkingFuelRate = (float) base.GetFuelUseInStopDrt(dataValueItems, 0.0, 0.0);
                    row.TotalFuelRate = row.MotionFuelRate + row.ParkingFuelRate;
                    if (hasRotateSensor)
                    {
                        // Total stop time minus stop time with the engine off. Example: 2 h of
                        // stops with 1.5 h engine off leaves 0.5 h, and 1 unit of parking fuel
                        // then gives a rate of 2 per hour.
                        row.ParkingTimeWithEngineOn = (float) (BasicMethods.GetTotalStopsTime(dataGpsItems, 0).TotalHours - base.GetTimeStopEnginOff(dataGpsItems, 0.0, 0.0).TotalHours);
                        row.ParkingAverageFuelRate = (row.ParkingTimeWithEngineOn == 0f) ? 0f : (row.ParkingFuelRate / row.ParkingTimeWithEngineOn);
                    }
                    else
                    {
                        row.ParkingTimeWithEngineOn = 0f;
                        row.ParkingAverageFuelRate = 0f;
                    }
                    base.CzDataSet.FuelCZ_DRT_Symetec.AddFuelCZ_DRT_SymetecRow(row);
                    // The second crossing becomes the start of the next segment.
                    current = info2;
                    base.ProgressIncrement();
                }
            }
        }

        protected override string GetReportName()
        {
            return Resources.CzDrtReportName;
        }
    }
}
