using System.Collections.Generic;
using TrackControl.General;

namespace BaseReports.CrossingCZ.CzFinder
{
    /// <summary>
    /// Поиск идентификаторов зон, содержащих точку
    /// </summary>
    interface ICzFinder
    {
        List<int> GetZonesWithPoint(PointLatLng latLng);
    }
}
