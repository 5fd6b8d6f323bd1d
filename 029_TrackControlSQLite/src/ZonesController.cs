/*
 * Connects an in-memory zone model to the SpatiaLite file at the path fixed in the constructor.
 * TestSpatialLite stores the model it is given and runs a containment query. FillZoneTable,
 * GetZonePoints and CompareZonesParameters read that stored model, so it must be assigned before
 * they run. Polygon and point WKT are written latitude first, longitude second, and
 * GetZonesWithPoint uses the same order so its queries match the stored polygons. All database
 * work goes through SQLiteProvider, which opens a new connection per call.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using TrackControl.General;
using TrackControl.Zones;

namespace TrackControl.SQLite
{
    /// <summary>
    /// Класс имея модель зон выдает запросы к бд по зонам и пересчету: площади, границ, центра тяжести и тд
    /// </summary>
    public class ZonesController
    {

        /// <summary>
        /// Путь к базе геоданных
        /// </summary>
        private readonly string _pathDb;

        /// <summary>
        /// Assigned only by TestSpatialLite and null until then.
        /// </summary>
        private  IZonesManager _zonesModel;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ZonesController()
        {
            // Every SQLiteProvider call from this class uses this file.
            _pathDb = @"D:\!!RALRIRO\SpatialLite\Zones.sqllite";
        }

        /// <summary>
        /// Stores the model for the other methods, then runs one containment query against the
        /// database.
        /// </summary>
        public bool TestSpatialLite(IZonesManager zonesModel)
        {
            _zonesModel = zonesModel;
            TestContains();
            
            return true;
        }

        /// <summary>
        /// Заполняет таблицу зон бд  согласно переданной модели
        /// </summary>
        private void FillZoneTable()
        {
            int i = 0;
            foreach (var zone in _zonesModel.Zones)
            {
                var tmp = (Zone) zone;
                string points = "";
                // A firstPoint of (0,0) marks that no point has been seen yet. The first point
                // opens the POLYGON text and is repeated at the end to close the ring.
                PointLatLng firstPoint = new PointLatLng(0, 0);
                foreach (var point in tmp.Points)
                {


                    // ToString follows the current culture, which may write a comma as the decimal
                    // separator. WKT needs a dot, so 49,96 becomes 49.96.
                    var latStr = point.Lat.ToString().Replace(",", ".");
                    var lngStr = point.Lng.ToString().Replace(",", ".");
                    if(firstPoint.Lat == 0 && firstPoint.Lng == 0 )
                    {
                        firstPoint = point;
                        points = string.Format("POLYGON(({0} {1}", latStr, lngStr);
                    }
                    else
                    {
                        points = string.Format("{0},{1} {2}", points, latStr, lngStr);
                    }

                }
                // For points (1,2), (3,4), (5,6) the result is POLYGON((1 2,3 4,5 6,1 2)).
                points = string.Format("{0},{1} {2}))", points,
                    firstPoint.Lat.ToString().Replace(",", "."), firstPoint.Lng.ToString().Replace(",", "."));
                i++;
                // InsertZone reports failures, such as a zone id already stored, only through its
                // return value.
                SQLiteProvider.InsertZone(_pathDb, tmp,points);
            }
        }

        /// <summary>
        /// Приводит к стрингу список точек границы
        /// </summary>
        private void GetZonePoints()
        {
           
            foreach (var zone in _zonesModel.Zones)
            {
                var tmp = (Zone) zone;
                var pointsStr = SQLiteProvider.GetPoligon(_pathDb, tmp.Id);
            }
        }

        private void CompareZonesParameters()
        {
           
            foreach (var zone in _zonesModel.Zones)
            {
                var tmp = (Zone) zone;
                var area = SQLiteProvider.GetZoneArea(_pathDb, tmp.Id);
                var areaM = tmp.AreaKm;

            }
        }

        private void TestContains()
        {
            var point = "POINT(49.960 27.9695)";
            SQLiteProvider.IsGeomContainPoint(_pathDb, point);
        }

        /// <summary>
        /// Needs only the database path, not the zone model. For latitude 49.96 and longitude
        /// 27.9695 the WKT is POINT(49.96 27.9695), which matches the latitude-first order of
        /// FillZoneTable.
        /// </summary>
        public  List<int> GetZonesWithPoint(PointLatLng point)
        {
            var pointWKT = string.Format("POINT({0} {1})", point.Lat.ToString().Replace(",", "."), point.Lng.ToString().Replace(",", "."));
            var zonesIDs =  SQLiteProvider.GetZonesListWithPoint(_pathDb, pointWKT);
            return zonesIDs;
        }

        

    }
}
