/*
 * Scans a vehicle's GPS points once, tracking three independent runs: speed over the limit,
 * acceleration over the limit and braking beyond the limit. Each run opens a TrafficDetailReport
 * row at its first point and adds it to the table at once. The run then collects a sum and an
 * extreme value. CloseRun finishes it on the first point back within the limit, or on the last
 * point. A counter of 0 means no run of that kind is open.
 */
using System;

using TrackControl.Vehicles;
using TrackControl.Zones;
using TrackControl.General;

using LocalCache;
using TrackControl.Reports;

namespace BaseReports.Procedure
{
    public class ParamOfMovingAlgorithm : Algorithm, IAlgorithm
    {
        public TrafficProperty traffPar;

        /// <summary>
        /// Fills the fields common to all three event kinds from the point that opens a run.
        /// Duration starts at zero and stays there if the closing point is not later.
        /// </summary>
        private cymerioDataSet.TrafficDetailReportRow GetNewRowWithBaseSetting(GpsData dataGps)
        {
            var rowTrafficDetailReport = CymerioDataSet.TrafficDetailReport.NewTrafficDetailReportRow();
            rowTrafficDetailReport.Location = "";
            rowTrafficDetailReport.Time = dataGps.Time;
            rowTrafficDetailReport.DataGps_ID = dataGps.Id;
            rowTrafficDetailReport.Mobitel_id = bz.Mobitel_ID;
            rowTrafficDetailReport.Name = bz.Name;
            rowTrafficDetailReport.Speed = dataGps.Speed;

            rowTrafficDetailReport.Location = FindLocation(dataGps.LatLng);

            rowTrafficDetailReport.Duration = new TimeSpan(0, 0, 0);

            return rowTrafficDetailReport;
        }

        /// <summary>
        /// Closes a run on gpsData: its time and id mark the end. Example: points at 10:00 and
        /// 10:00:30 over the limit and 10:01 under it give a duration of one minute. The sum in
        /// MiddleValue becomes the average of the count points: speeds 95, 105 and 110 give
        /// 310 / 3 ≈ 103.3.
        /// </summary>
        private static void CloseRun(cymerioDataSet.TrafficDetailReportRow row, int count, GpsData gpsData)
        {
            // A closing point at the same time as the opening point leaves the zero duration in
            // place.
            if (gpsData.Time > row.Time)
                row.Duration = gpsData.Time - row.Time;

            // count is never 0 here, because every caller passes a counter that is above 0.
            row.MiddleValue = row.MiddleValue / count;

            // CRITICAL идентификатор последней gps точки, попадающей в диапаз(зону)
            row.FinalPointId = gpsData.Id;
        }

        void IAlgorithm.Run()
        {
            // Without vehicle settings all limits are 0, so any positive speed starts a speed run.
            traffPar = new TrafficProperty(bz);
            BeforeReportFilling(Properties.Resources.ParamsOfMoving, GpsDatas.Length);

            // счетчики
            int ka = 0, ks = 0, kb = 0;
            // строки отчета
            cymerioDataSet.TrafficDetailReportRow rowSpeed = null, rowAccel = null, rowBreak = null;

            int countFilling = 0;

            foreach (GpsData gpsData in GpsDatas)
            {
                // скорость
                if (gpsData.Speed > traffPar.speedAlow)
                {
                    if (ks == 0)
                    {
                        ks = 1;
                        rowSpeed = GetNewRowWithBaseSetting(gpsData);
                        rowSpeed.DescribeEvent =
                            string.Format(Properties.Resources.Speeding + " (> {0} {1})",
                            traffPar.speedAlow, Properties.Resources.SpeedAbbreviation);

                        // инициализируем параметры
                        rowSpeed.MiddleValue = gpsData.Speed;
                        rowSpeed.MaxValue = gpsData.Speed;

                        // The row is added to the table when the run opens. CloseRun later changes
                        // this same row object, so the changes end up in the table.
                        CymerioDataSet.TrafficDetailReport.AddTrafficDetailReportRow(rowSpeed);
                    }
                    else
                    {
                        if (rowSpeed.MaxValue < gpsData.Speed) rowSpeed.MaxValue = gpsData.Speed;
                        ks++;
                        rowSpeed.MiddleValue += gpsData.Speed;
                    }
                }
                else if (ks > 0)
                {
                    // The run closes on the first point back under the threshold.
                    CloseRun(rowSpeed, ks, gpsData);

                    rowSpeed = null;
                    ks = 0;
                }

                // положительное ускорение
                if (gpsData.Accel > 0 && gpsData.Accel > traffPar.accelAlow)
                {
                    if (ka == 0)
                    {
                        ka = 1;
                        // инициализируем параметры
                        rowAccel = GetNewRowWithBaseSetting(gpsData);
                        rowAccel.DescribeEvent =
                            string.Format(Properties.Resources.CriticalAcceleration + " (> {0} {1})",
                            traffPar.accelAlow, Properties.Resources.AccelerationAbbreviation);

                        // инициализируем параметры
                        rowAccel.MiddleValue = gpsData.Accel;
                        rowAccel.MaxValue = gpsData.Accel;

                        CymerioDataSet.TrafficDetailReport.AddTrafficDetailReportRow(rowAccel);
                    }
                    else
                    {
                        if (rowAccel.MaxValue < gpsData.Accel) rowAccel.MaxValue = gpsData.Accel;

                        ka++;
                        rowAccel.MiddleValue += gpsData.Accel;
                    }
                }
                else if (ka > 0)
                {
                    CloseRun(rowAccel, ka, gpsData);

                    rowAccel = null;
                    ka = 0;
                }

                // отрицательное ускорение
                if (gpsData.Accel < 0 && Math.Abs(gpsData.Accel) > Math.Abs(traffPar.breakAlow))
                {
                    if (kb == 0)
                    {
                        kb = 1;
                        rowBreak = GetNewRowWithBaseSetting(gpsData);
                        rowBreak.DescribeEvent =
                            string.Format(Properties.Resources.CriticalBraking + " (> {0} {1})",
                            traffPar.breakAlow, Properties.Resources.AccelerationAbbreviation);

                        // инициализируем параметры
                        rowBreak.MiddleValue = gpsData.Accel;
                        rowBreak.MaxValue = gpsData.Accel;

                        CymerioDataSet.TrafficDetailReport.AddTrafficDetailReportRow(rowBreak);
                    }
                    else
                    {
                        // For braking, MaxValue keeps the most negative value. After -4 and -6, it
                        // holds -6.
                        if (rowBreak.MaxValue > gpsData.Accel) rowBreak.MaxValue = gpsData.Accel;

                        kb++;
                        rowBreak.MiddleValue += gpsData.Accel;
                    }
                }
                else if (kb > 0)
                {
                    CloseRun(rowBreak, kb, gpsData);

                    rowBreak = null;
                    kb = 0;
                }

                ++countFilling;
                if ((countFilling % 64) == 0)
                    ReportProgressChanged(countFilling);
            }

            // A run still open when the points run out is closed on the last point.
            if (ks > 0) CloseRun(rowSpeed, ks, GpsDatas[GpsDatas.Length - 1]);
            // GpsDatas[Length - 1] is only read when a counter is above 0, which needs at least
            // one point. An empty track therefore reaches AfterReportFilling without indexing.
            if (ka > 0) CloseRun(rowAccel, ka, GpsDatas[GpsDatas.Length - 1]);
            if (kb > 0) CloseRun(rowBreak, kb, GpsDatas[GpsDatas.Length - 1]);
            AfterReportFilling();
        }
    }
}
