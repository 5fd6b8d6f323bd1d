/*
 * Turns a sequence of zone crossings into detailed report rows, one row for each pair of
 * consecutive crossings for the vehicle in m_row. For each pair it fetches the GPS rows between
 * the two crossing times and derives travel, motion and parking time, distance, average speed and
 * maximum speed. Rows are added to CZ_Detailed, and progress advances once per row.
 */
namespace ReportsOnCheckZones {
    using System.Collections.Generic;

    using BaseReports.CrossingCZ;
    using TrackControl.Reports;
    using TrackControl.Vehicles;

    using LocalCache;

    using ReportsOnCheckZones.Properties;

    /// <summary>
    /// Детальный алгоритм.
    /// </summary>
    public class CzDetailedAlgorithm : BaseCZAlgorithm {
        protected override string GetReportName() {
            return Resources.CzDetailedReportName;
        }

        protected override void FillReport(
            IEnumerator<CrossingInfo> enumerator) {
            // An empty sequence returns here; a single crossing leaves the loop below unrun, so
            // fewer than two crossings add no rows.
            if (!enumerator.MoveNext()) {
                return;
            }

            var firstCrossing = enumerator.Current;
            while (enumerator.MoveNext()) {
                var secondCrossing = enumerator.Current;

                var rowCzDetailed =
                    this.CzDataSet.CZ_Detailed.NewCZ_DetailedRow();
                rowCzDetailed.Mobitel_ID = this.m_row.Mobitel_ID;

                rowCzDetailed.NameCZ1 = BuildZoneDescr(
                    firstCrossing.ZoneName,
                    firstCrossing.PointLocationType,
                    firstCrossing.PointId);
                rowCzDetailed.NameCZ2 = BuildZoneDescr(
                    secondCrossing.ZoneName,
                    secondCrossing.PointLocationType,
                    secondCrossing.PointId);

                // These GPS rows, bounded by the pair's crossing times, feed both the motion time
                // and the maximum speed below.
                var dataGps = DataSetManager.GetDataViewRows(
                        this.m_row,
                        firstCrossing.CrossingTime,
                                    secondCrossing.CrossingTime);

                rowCzDetailed.CrossTimeCZ1 = firstCrossing.CrossingTime;
                rowCzDetailed.CrossTimeCZ2 = secondCrossing.CrossingTime;
                rowCzDetailed.TravelTime = rowCzDetailed.CrossTimeCZ2
                    - rowCzDetailed.CrossTimeCZ1;

                rowCzDetailed.MotionTravelTime =
                    BasicMethods.GetTotalMotionTime(dataGps);
                // Parking is whatever time was not spent moving; for example, 60 minutes of travel
                // with 45 minutes moving gives 15 minutes parked.
                rowCzDetailed.ParkingTime = rowCzDetailed.TravelTime
                    - rowCzDetailed.MotionTravelTime;

                rowCzDetailed.Travel = secondCrossing.Kilometrage;
                // Speed is averaged over moving time only, and the zero check avoids dividing by
                // zero; for example, a Travel of 30 over 0.5 hours gives 60.
                rowCzDetailed.AverageSpeed = rowCzDetailed.MotionTravelTime.TotalHours == 0
                    ? 0 : (float)System.Math.Round(rowCzDetailed.Travel
                        / rowCzDetailed.MotionTravelTime.TotalHours, 2);

                rowCzDetailed.MaxSpeed = BasicMethods.GetMaxSpeed(dataGps);

                this.CzDataSet.CZ_Detailed.AddCZ_DetailedRow(rowCzDetailed);

                // The second crossing starts the next pair, so N crossings yield N−1 rows.
                firstCrossing = secondCrossing;

                this.ProgressIncrement();
            }
        }
    }
}
