using System;
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.Vehicles;

namespace TrackControl.Reports
{
    /// <summary>
    /// GPS-данные объекта для отчетов
    /// </summary>
    public static class DataGpsService
    {
        /// <summary>
        /// Валидные точки трекера машины за период, по времени; у каждой точки Dist — расстояние
        /// от предыдущей, км (у первой 0)
        /// </summary>
        public static IList<GpsData> GetValidDataGps(Vehicle vehicle, DateTime begin, DateTime end, IGpsDataProvider provider)
        {
            IList<GpsData> gpsDatas = provider.GetValidDataForPeriod(vehicle, begin, end);
            for (int i = 0; i < gpsDatas.Count; i++)
            {
                gpsDatas[i].Dist = i == 0 ? 0 : СGeoDistance.GetDistance(gpsDatas[i - 1].LatLng, gpsDatas[i].LatLng);
            }
            return gpsDatas;
        }
    }
}
