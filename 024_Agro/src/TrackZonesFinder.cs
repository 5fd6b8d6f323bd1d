using System.Collections.Generic;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Vehicles;
using Agro.Documents;

namespace Agro
{
    /// <summary>
    /// Класс поиска ограниченных территорий 
    /// (полей - Zones: Agro, и районов - Zone: GKh) для трека
    /// </summary>
    public class TrackZonesFinder
    {
        /// <summary>
        /// Охватывающий прямоугольник трека
        /// </summary>
        private LON_LAT_MIN_MAX _trackBounds;

        /// <summary>
        /// Трек машины
        /// </summary>
        private GpsData[] _gpsDatas;

        /// <summary>
        /// Найденные территории
        /// </summary>
        private List<IZone> _zonesId;


        /// <summary>
        /// Маленький класс для поиска 
        /// территорий, которые пересекаются с треком.
        /// </summary>
        /// <param name="trackBounds">
        /// Охватывающий прямоугольник трека
        /// </param>
        /// <param name="gpsDatas">
        /// Массив точек трека
        /// </param>
        public TrackZonesFinder(LON_LAT_MIN_MAX trackBounds, GpsData[] gpsDatas)
        {
            _zonesId = new List<IZone>();
            _trackBounds = trackBounds;
            _gpsDatas = gpsDatas;
        }

        /// <returns>
        /// Список зон, которые имеют пересечение с треком для переданного в конструктор объекта
        /// </returns>
        public List<IZone> GetZones()
        {
            string sql = AgroQuery.TrackZonesFinder.SelectDistinctZones;

            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                db.GetDataReader(sql);

                while (db.Read())
                {
                    int id = db.GetInt32("Zone_ID");

                    IZone zone = DocItem.ZonesModel.GetById(id);

                    // Zones that the model can't resolve are skipped.
                    if (zone == null)
                    {
                        // если зона нулл и этот случай может быть
                        continue;
                    }

                    if (TrackInZone(zone) && !_zonesId.Contains(zone))
                    {
                        _zonesId.Add(zone);
                    }
                }

                db.CloseDataReader();
            }
            return _zonesId;
        }

        /// <summary>
        /// Проверка вхождения трека в зону
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        private bool TrackInZone(IZone zone)
        {
            if (!IsTrackWithZoneIntersect(zone))
            {
                return false;
            }

            foreach (GpsData track in _gpsDatas)
            {
                if (zone.BoundContains(track.LatLng))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// охватывающие прямоугольники пересекаются?
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        private bool IsTrackWithZoneIntersect(IZone zone)
        {
            return (_trackBounds.LON_min <= zone.Bounds.Right
                    && zone.Bounds.Left <= _trackBounds.LON_max
                    && _trackBounds.LAT_max >= zone.Bounds.Bottom
                    && zone.Bounds.Top >= _trackBounds.LAT_min);
        }
    }
}
