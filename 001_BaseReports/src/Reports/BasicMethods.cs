using System;
using System.Collections.Generic;
using System.Linq;
using TrackControl.Vehicles;

namespace TrackControl.Reports
{
    /// <summary>
    /// Общие расчеты по точкам трека (упорядоченным по времени)
    /// </summary>
    public static class BasicMethods
    {
        /// <summary>
        /// Пробег, км: сумма расстояний от каждой точки до предыдущей (первая точка ряда не считается)
        /// </summary>
        public static double GetKilometrage(IEnumerable<GpsData> gpsDatas)
        {
            return gpsDatas.Skip(1).Sum(gps => gps.Dist);
        }

        /// <summary>
        /// Время стоянок: стоянка начинается с точки со скоростью не выше vmin
        /// и кончается на первой следующей точке, где скорость выше
        /// </summary>
        public static TimeSpan GetTotalStopsTime(IEnumerable<GpsData> gpsDatas, double vmin)
        {
            TimeSpan total = TimeSpan.Zero;
            GpsData stopBegin = null;
            GpsData last = null;
            foreach (GpsData gps in gpsDatas)
            {
                if (stopBegin == null && gps.Speed <= vmin)
                    stopBegin = gps;
                else if (stopBegin != null && gps.Speed > vmin)
                {
                    total += gps.Time - stopBegin.Time;
                    stopBegin = null;
                }
                last = gps;
            }
            if (stopBegin != null)
                total += last.Time - stopBegin.Time;
            return total;
        }

        /// <summary>
        /// Время движения: весь период точек без стоянок
        /// </summary>
        public static TimeSpan GetTotalMotionTime(IEnumerable<GpsData> gpsDatas)
        {
            if (!gpsDatas.Any())
                return TimeSpan.Zero;
            return GetMaxTime(gpsDatas) - GetMinTime(gpsDatas) - GetTotalStopsTime(gpsDatas, 0);
        }

        public static float GetMaxSpeed(IEnumerable<GpsData> gpsDatas)
        {
            return gpsDatas.Any() ? gpsDatas.Max(gps => gps.Speed) : 0;
        }

        public static DateTime GetMinTime(IEnumerable<GpsData> gpsDatas)
        {
            return gpsDatas.Min(gps => gps.Time);
        }

        public static DateTime GetMaxTime(IEnumerable<GpsData> gpsDatas)
        {
            return gpsDatas.Max(gps => gps.Time);
        }
    }
}
