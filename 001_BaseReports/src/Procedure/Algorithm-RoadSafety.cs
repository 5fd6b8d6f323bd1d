/*
 * Builds one traffic-safety summary row per vehicle from its GPS points. Thresholds come from the
 * vehicle's settings. FindMax and FindMin return intervals whose X and Y go to GetTime as the
 * start and end of a run. The code sums the time spent over the speed limit, counts the runs of
 * strong acceleration and braking, and turns each into a ratio. The row is added to the dataset
 * only at the end of Run, after every field is filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TrackControl.Vehicles;
using TrackControl.Zones;
using TrackControl.General;
using TrackControl.Reports;

using LocalCache;
using System.Windows.Forms;
using TrackControl.General.Log;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Holds the speed, acceleration and braking limits that RoadSafety and ParamOfMovingAlgorithm
    /// compare GPS points against.
    /// </summary>
    public class TrafficProperty
    {
        public double accelAlow, breakAlow, speedAlow;

        public TrafficProperty(double ac, double br, double sp)
        {
            accelAlow = ac;
            breakAlow = br;
            speedAlow = sp;
        }

        /// <summary>
        /// Takes the limits from the setting row of the first vehicle linked to the mobitel. If
        /// there is no vehicle or no setting row, all three limits stay 0.
        /// </summary>
        public TrafficProperty(cymerioDataSet.mobitelsRow m_row)
        {
            var vehicles = m_row.GetvehicleRows();
            if (vehicles != null && vehicles.Length > 0)
            {
                var set_row = vehicles[0].settingRow;
                if (set_row != null)
                {
                    accelAlow = set_row.accelMax;
                    breakAlow = set_row.breakMax;
                    speedAlow = set_row.speedMax;
                }
            }
        }
    }

    public class RoadSafety : Algorithm, IAlgorithm
    {
        // данные о пороговых значениях датчиков
        private TrafficProperty traffPar;

        public RoadSafety()
        {
            
        }

        void IAlgorithm.Run()
        {
            // The early return matters because GetMaxAccel and GetMinAccel read GpsDatas[0].
            if (GpsDatas.Length == 0) return;

            traffPar = new TrafficProperty(bz);

            cymerioDataSet.TrafficSafetyReportRow row = CymerioDataSet.TrafficSafetyReport.NewTrafficSafetyReportRow();
            row.Mark = Vehicle.CarMaker ?? string.Empty;
            row.Model = Vehicle.CarModel ?? string.Empty;
            row.NamberPlate = Vehicle.RegistrationNumber ?? string.Empty;
            row.Mobitel_id = bz.Mobitel_ID;
            row.Driver = Vehicle.DriverFullName;
            row.Travel = BasicMethods.GetKilometrage(GpsDatas);

            // порог скорости
            double speed = traffPar.speedAlow;

            Dictionary<long, double> gpsDataSpeed = new Dictionary<long, double>();
            // Point Ids must be unique, because Dictionary.Add throws on a repeated key.
            GpsDatas.ToList().ForEach(gpsData => gpsDataSpeed.Add(gpsData.Id, gpsData.Speed));

            // интервалы
            Spoint[] spanSpeedTreshold = FindMax(gpsDataSpeed, speed);

            // время превышения
            TimeSpan sumExTime = new TimeSpan();

            foreach (Spoint point in spanSpeedTreshold)
            {
                // Each interval adds the time of its end point minus the time of its start point.
                sumExTime += GetTime(point.Y) - GetTime(point.X);
            }

            row.SpeedTreshold = sumExTime;

            TimeSpan timeSum = BasicMethods.GetMaxTime(GpsDatas) - BasicMethods.GetMinTime(GpsDatas);
            // Moving time is the whole span of the track minus the time spent in stops.
            TimeSpan timeMove = timeSum - BasicMethods.GetTotalStopsTime(GpsDatas, 0);

            // Kv is the share of moving time spent over the speed limit, as a percentage. For
            // example, 6 minutes over the limit in 120 minutes of moving gives 6 * 100 / 120 = 5.
            if (sumExTime.TotalMinutes == 0 || timeMove.TotalMinutes == 0) row.Kv = 0;
            else row.Kv = (sumExTime.TotalMinutes * 100) / timeMove.TotalMinutes;

            // порог ускорения
            double accel = traffPar.accelAlow;

            Dictionary<long, double> gpsDataAccell = new Dictionary<long, double>();
            GpsDatas.ToList().ForEach(gpsData => gpsDataAccell.Add(gpsData.Id, gpsData.Accel));

            // интервалы
            Spoint[] spanAccelTreshold;

            // спан
            spanAccelTreshold = FindMax(gpsDataAccell, accel);

            row.AccelCount = spanAccelTreshold.Length;

            // Ka is the number of acceleration runs per 100 units of Travel. For example, 3 runs
            // over a Travel of 60 give 300 / 60 = 5. A zero Travel gives 0 instead of a division.
            if (spanAccelTreshold.Length == 0 || row.Travel == 0) row.Ka = 0;
            else row.Ka = (spanAccelTreshold.Length * 100) / row.Travel;

            // порог торможения (> 0)
            double breakAlow = traffPar.breakAlow * -1;

            // интервалы
            Spoint[] spanBreakTreshold;

            // спан
            spanBreakTreshold = FindMin(gpsDataAccell, breakAlow);

            row.BreakCount = spanBreakTreshold.Length;

            if (spanBreakTreshold.Length == 0 || row.Travel == 0) row.Kb = 0;
            else row.Kb = (spanBreakTreshold.Length * 100) / row.Travel;

            row.SpeedMax = BasicMethods.GetMaxSpeed(GpsDatas);
            row.AccelMax = GetMaxAccel();
            row.BreakMax = GetMinAccel();

            // запись результата в датасет
            CymerioDataSet.TrafficSafetyReport.AddTrafficSafetyReportRow(row);
        }

        private double GetMaxAccel()
        {
            // Starts from the first point, which exists because Run returns early on an empty
            // track.
            double maxAccel = GpsDatas[0].Accel;
            foreach (GpsData data in GpsDatas)
            {
                if (data.Accel > maxAccel) maxAccel = data.Accel;
            }
            return maxAccel;
        }

        private double GetMinAccel()
        {
            double minAccel = GpsDatas[0].Accel;
            foreach (GpsData data in GpsDatas)
            {
                if (data.Accel < minAccel) minAccel = data.Accel;
            }
            return minAccel;
        }
    }
}
