using System;
using System.Collections.Generic;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Получение GPS-данных объекта (mobitelId) за период.
    /// </summary>
    public delegate IList<GpsData> GetGpsData(int mobitelId, DateTime begin, DateTime end);
}
