using System;
using System.Collections.Generic;

namespace TrackControl.General
{
    /// <summary>
    /// Класс предоставляет набор методов для вычисления длинн дуг и площадей.
    /// </summary>
    public class СGeoDistance
    {
        /// <summary>
        /// Degrees are multiplied by this to get radians.
        /// </summary>
        private const double RADIAN_DEGREE_RATIO = Math.PI / 180;
        #region Переменные
        /// <summary>
        /// Большая полуось
        /// </summary>
        private static int a = 6378137;
        /// <summary>
        ///  Квадрат первого эксцентриситета
        /// </summary>
        private static double e = 0.0066943799901413165;
        #endregion

        #region Публичные методы

        /// <summary>
        /// The result is in kilometres.
        /// </summary>
        public static double CalculateFromGrad(double lat0, double lon0, double lat, double lon)
        {
            // Convert the coordinates to radians.
            lat0 *= RADIAN_DEGREE_RATIO;
            lon0 *= RADIAN_DEGREE_RATIO;
            lat *= RADIAN_DEGREE_RATIO;
            lon *= RADIAN_DEGREE_RATIO;
            return CalculateFromRadian(lat0, lon0, lat, lon);
        }

        /// <summary>
        /// The result is in kilometres.
        /// </summary>
        public static double GetDistance(PointLatLng a, PointLatLng b) 
        {
            return CalculateFromRadian(
                a.Lat * RADIAN_DEGREE_RATIO, a.Lng * RADIAN_DEGREE_RATIO,
                b.Lat * RADIAN_DEGREE_RATIO, b.Lng * RADIAN_DEGREE_RATIO
                );
        }

        public static double GetDistance( List< PointLatLng > points )
        {
            double len = 0;

            // Sums segment lengths in kilometres. A list with fewer than two points gives 0.
            for( int i = 1; i < points.Count; i++ )
            {
                // достанем пару точек
                PointLatLng pointA = points[ i - 1 ];
                PointLatLng pointB = points[ i ];

                // рассчитаем длину сегмента
                len += GetDistance(pointA, pointB);
            }

            return len;
        }

        // метод подсчета площади пути
        public static double CalculateArea( IList< PointLatLng > points )
        {
            // Fewer than three points cannot enclose an area.
            if( points.Count < 3 )
                return 0;

            int count = points.Count;
            double sum2 = 0;

            // The polygon is closed by wrapping the indexes, so the last point is never repeated.
            for( int cursor = 0; cursor < count; cursor++ )
            {
                // This local hides the semi-major axis field. a is the east-west offset in metres
                // between this point and the first point, scaled at this point's latitude. b is
                // the north-south span in metres between the neighbouring points.
                double a = dLng( points[ cursor ], points[ 0 ] );
                double b = dLat( points[ ( cursor - 1 + count ) % count ], points[ (cursor + 1) % count ]);

                sum2 += (a * b) / 2.0;
            }
            
            // The sign of the sum depends on the direction of travel. Abs drops it, and dividing
            // square metres by 10^6 gives square kilometres.
            return Math.Abs( sum2 / 1000000.0 );
        }

        /// <summary>
        /// Ïðèðàùåíèå øèðîòû
        /// </summary>
        /// <param name="p1">Òî÷êà 1</param>
        /// <param name="p2">Òî÷êà 2</param>
        /// <returns>Ÿ</returns>
        private static double dLat(PointLatLng p1, PointLatLng p2)
        {
            // Metres along the meridian, using the curvature at p1's latitude.
            double res = calcMeridionalRadiusOfCurvature(p1.Lat * RADIAN_DEGREE_RATIO) *
                       ((p1.Lat - p2.Lat) * RADIAN_DEGREE_RATIO);
            return res;
        }

        /// <summary>
        /// Ïðèðàùåíèå äîëãîòû
        /// </summary>
        /// <param name="p1">Òî÷êà 1</param>
        /// <param name="p2">Òî÷êà 2</param>
        /// <returns>Ÿ</returns>
        private static double dLng(PointLatLng p1, PointLatLng p2)
        {
            // Metres along the parallel at p1's latitude.
            double res = calcRoCinPrimeVertical(p1.Lat * RADIAN_DEGREE_RATIO) * Math.Cos(p1.Lat * RADIAN_DEGREE_RATIO) *
                        ((p2.Lng - p1.Lng) * RADIAN_DEGREE_RATIO);
            return res;
        }
        #endregion

        #region Закрытые методы
        /// <summary>
        ///  Вычисление длины дуга (в километрах) между двуми точками на поверхности эллипсоида.
        /// </summary>
        /// <param name="lat0">Широта первой точки.</param>
        /// <param name="lon0">Долгота первой точки.</param>
        /// <param name="lat">Широта второй точки.</param>
        /// <param name="lon">долгота второй точки.</param>
        /// <returns>Длина дуги в километрах.</returns>
        public static double CalculateFromRadian(double lat0, double lon0, double lat, double lon)
        {
            //Производится вычисление радиуса кривизны меридиана в указанной точке
            double М = calcMeridionalRadiusOfCurvature(lat0);

            // Производится вычисление радиуса кривизны первого вертикала
            double N = calcRoCinPrimeVertical(lat0);

            // Расчет длины дуги
            return (Math.Sqrt(Math.Pow(М, 2) * Math.Pow(lat - lat0, 2) +
                      Math.Pow(N, 2) * Math.Pow(Math.Cos(lat0), 2) * Math.Pow(lon - lon0, 2))) / 1000;
        }
        /// <summary>
        /// Радиус кривизны первого вертикала
        /// </summary>
        /// <param name="lat0">Широта расчитываемой точки.</param>
        /// <returns>Радиус кривизны первого вертикала</returns>
        private static double calcRoCinPrimeVertical(double lat0)
        {
            return a / Math.Sqrt(1 - e * Math.Pow(Math.Sin(lat0), 2));
        }
        /// <summary>
        /// Радиус кривизны меридиана
        /// </summary>
        /// <param name="lat0">Широта расчитываемой точки.</param>
        /// <returns>Радиус кривизны меридиана</returns>
        private static double calcMeridionalRadiusOfCurvature(double lat0)
        {
            return a * (1 - e) / Math.Pow(1 - e * Math.Pow(Math.Sin(lat0), 2), 1.5);
        }
        #endregion
    }
}
