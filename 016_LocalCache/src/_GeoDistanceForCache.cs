/*
 * Estimates the distance in kilometres between two points on an ellipsoid by treating the area
 * near the first point as flat. Both radii of curvature are taken at the first point's latitude
 * and scale the latitude and longitude differences into metres. Degree input is converted to
 * radians, then passed to the radian routine.
 */
namespace LocalCache
{
    using System;

    internal class СGeoDistanceForCache
    {
        /// <summary>
        /// Equatorial radius in metres, so both curvature radii are in metres until the final
        /// division by 1000.
        /// </summary>
        private static int semiMajorAxis = 6378137;
        private static double degreesToRadians = 0.017453292519943295;
        private static double eccentricitySquared = 0.0066943799901413165;

        private static double calcMeridionalRadiusOfCurvature(double lat0)
        {
            return ((semiMajorAxis * (1.0 - eccentricitySquared)) / Math.Pow(1.0 - (eccentricitySquared * Math.Pow(Math.Sin(lat0), 2.0)), 1.5));
        }

        private static double calcRoCinPrimeVertical(double lat0)
        {
            return (semiMajorAxis / Math.Sqrt(1.0 - (eccentricitySquared * Math.Pow(Math.Sin(lat0), 2.0))));
        }

        public static double CalculateFromGrad(double lat0, double lon0, double lat, double lon)
        {
            lat0 *= degreesToRadians;
            lon0 *= degreesToRadians;
            lat *= degreesToRadians;
            lon *= degreesToRadians;
            return CalculateFromRadian(lat0, lon0, lat, lon);
        }

        public static double CalculateFromRadian(double lat0, double lon0, double lat, double lon)
        {
            double meridionalRadius = calcMeridionalRadiusOfCurvature(lat0);
            double primeVerticalRadius = calcRoCinPrimeVertical(lat0);
            // The longitude difference is scaled by cos(lat0), so the same longitude step spans
            // less ground nearer the poles.
            double distance = Math.Sqrt((Math.Pow(meridionalRadius, 2.0) * Math.Pow(lat - lat0, 2.0)) + ((Math.Pow(primeVerticalRadius, 2.0) * Math.Pow(Math.Cos(lat0), 2.0)) * Math.Pow(lon - lon0, 2.0)));
            return (distance / 1000.0);
        }
    }
}
