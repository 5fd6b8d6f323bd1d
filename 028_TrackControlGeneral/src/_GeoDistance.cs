/*
 * Approximates distances in kilometres and enclosed areas in square kilometres from
 * latitude/longitude points, using the ellipsoid constants a (in metres) and e. Two local radii of
 * curvature are taken at one point's latitude: the meridional radius scales the latitude
 * difference, and the prime-vertical radius times cos(latitude) scales the longitude difference.
 * The two offsets are then combined as if the surface around that point were flat. Degree inputs
 * are converted to radians at the public entry points before the radian-based core runs.
 */
using System;
using System.Collections.Generic;

namespace TrackControl.General
{
    /// <summary>Расстояние по дуге большого круга на эллипсоиде в полных градусах</summary>
    public class СGeoDistance
    {
        /// <summary>Отношение радиана к градусу</summary>
        const double RADIAN_DEGREE_RATIO = Math.PI / 180;

        /// <summary>Расстояние по дуге большого круга на эллипсоиде (только выпуклая область) по координатам в градусах</summary>
        public static double CalculateFromGrad(double lat0, double lon0, double lat, double lon)
        {
            // Parameters are value copies, so converting them to radians in place does not affect
            // the caller.
            lat0 *= RADIAN_DEGREE_RATIO; lon0 *= RADIAN_DEGREE_RATIO;
            lat *= RADIAN_DEGREE_RATIO; lon *= RADIAN_DEGREE_RATIO;

            return CalculateFromRadian(lat0, lon0, lat, lon);
        }

        /// <summary>расстояние в километрах между двумя координатами</summary>
        public static double GetDistance(PointLatLng a, PointLatLng b)
        {
            // ---------- широта ---- долгота
            double lat = a.Lat * RADIAN_DEGREE_RATIO;
            // The radii of curvature are evaluated at a's latitude, so swapping a and b can shift
            // the result slightly.
            double lon = a.Lng * RADIAN_DEGREE_RATIO;

            double lat0 = b.Lat * RADIAN_DEGREE_RATIO;
            double lon0 = b.Lng * RADIAN_DEGREE_RATIO;

            return CalculateFromRadian(lat, lon, lat0, lon0);
        }

        /// <summary>Get distance for points</summary>
        public static double GetDistance(List<PointLatLng> points)
        {
            // An empty or single-point list returns 0. Three points give d(p0,p1)+d(p1,p2), and
            // the path is not closed back to p0.
            double dis = 0;
            for (int i = 1; i < points.Count; i++)
                dis += GetDistance(points[i - 1], points[i]);

            return dis;
        }

        /// <summary>Get areal a closure</summary>
        public static double CalculateArea(IList<PointLatLng> points)
        {
            // Fewer than three vertices cannot enclose an area.
            if (points.Count < 3)
                return 0;

            int n = points.Count;
            double x, y, a = 0;

            for (int i = 0; i < n; i++)
            {
                // x is vertex i's east-west offset in metres from vertex 0. y is the north-south
                // gap between its neighbours, wrapped by modulo; with n=4 and i=0, the previous
                // index is (0-1+4)%4=3. Summing x*y/2 is the shoelace formula.
                x = СGeoDistance.dLng(points[i], points[0]);
                y = СGeoDistance.dLat(points[(i - 1 + n) % n], points[(i + 1) % n]);

                a += x * y / 2;
            }

            // This converts m² to km². The absolute value makes clockwise and counter-clockwise
            // vertex order give the same result.
            return Math.Abs(a / (1000 * 1000));
        }

        private static double dLat(PointLatLng p1, PointLatLng p2)
        {
            double Rm = СGeoDistance.calcMeridionalRadiusOfCurvature(p1.Lat * RADIAN_DEGREE_RATIO);
            return Rm * ((p1.Lat * RADIAN_DEGREE_RATIO) - (p2.Lat * RADIAN_DEGREE_RATIO));
        }

        private static double dLng(PointLatLng p1, PointLatLng p2)
        {
            double RnPV = СGeoDistance.calcRoCinPrimeVertical(p1.Lat * RADIAN_DEGREE_RATIO);
            // The cos factor shrinks longitude spacing as latitude moves toward the poles.
            return RnPV * Math.Cos(p1.Lat * RADIAN_DEGREE_RATIO) *
                ((p2.Lng * RADIAN_DEGREE_RATIO) - (p1.Lng * RADIAN_DEGREE_RATIO));
        }


        /// <summary>Расстояние в километрах между двумя координатами</summary>
        public static double CalculateFromRadian(double lat0, double lon0, double lat, double lon)
        {
            // меридинальный радиус кривизны
            double AB = СGeoDistance.calcMeridionalRadiusOfCurvature(lat0);
            // радиус кривизны в первом вертикале
            double AC = СGeoDistance.calcRoCinPrimeVertical(lat0);
            // расстояние в километрах
            double result = Math.Sqrt(Math.Pow(AB, 2) * Math.Pow(lat - lat0, 2) +
                Math.Pow(AC, 2) * Math.Pow(Math.Cos(lat0), 2) * Math.Pow(lon - lon0, 2));

            // The radii are in metres because a is, so dividing by 1000 gives kilometres.
            return result / 1000;
        }

        /// <summary>Радиус кривизны в первом вертикале</summary>
        /// <param name="lat0">Предыдущая широта</param>
        /// <returns>Радиус кривизны в первом вертикале</returns>
        private static double calcRoCinPrimeVertical(double lat0)
        {
            double dLat0 = Math.Sqrt(1 - СGeoDistance.e * Math.Pow(Math.Sin(lat0), 2));
            return СGeoDistance.a / dLat0;
        }
        
        private static double calcMeridionalRadiusOfCurvature(double lat0)
        {
            double dLat0 = 1 - СGeoDistance.e * Math.Pow(Math.Sin(lat0), 2);
            // 3 / 2d forces floating division; the integer expression 3 / 2 would give 1.
            return СGeoDistance.a * (1 - СGeoDistance.e) / Math.Pow(dLat0, 3 / 2d);
        }

        private static int a = 6378137;
        private static double e = 0.00669437999014131649394973780624;
    }
}
