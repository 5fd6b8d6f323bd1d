using System.Collections.Generic;
using TrackControl.General;

namespace TrackControl.Zones
{
    /// <summary>
    /// Поиск контрольных зон, содержащих точку
    /// </summary>
    public interface IZonesLocator
    {
        List<IZone> GetZonesWithPoint(PointLatLng point);

        /// <summary>
        /// Только зоны, отмеченные пользователем
        /// </summary>
        List<IZone> GetCheckedZonesWithPoint(PointLatLng point);
    }
}
