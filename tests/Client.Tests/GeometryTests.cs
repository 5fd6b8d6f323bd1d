/*
 * Checks СGeoDistance distances and areas, and the bounds and last point of a Track, using a
 * minimal IGeoPoint.
 */
using System.Collections.Generic;
using System.Drawing;
using TrackControl.General;
using Xunit;

namespace Client.Tests
{
    public class GeometryTests
    {
        private class Point : IGeoPoint
        {
            public Point(double lat, double lng) { LatLng = new PointLatLng(lat, lng); }
            public PointLatLng LatLng { get; private set; }
            public float Speed { get { return 0; } }
        }

        [Fact]
        public void DistancesAreasAndBounds()
        {
            // One degree of latitude is about 111 km.
            double km = СGeoDistance.GetDistance(new PointLatLng(50, 30), new PointLatLng(51, 30));
            Assert.InRange(km, 110.5, 111.7);
            // The A→B→A distance over the list must equal the two single legs added together, to
            // six decimal places.
            Assert.Equal(km + СGeoDistance.GetDistance(new PointLatLng(51, 30), new PointLatLng(50, 30)), СGeoDistance.GetDistance(new List<PointLatLng> {
                new PointLatLng(50, 30), new PointLatLng(51, 30), new PointLatLng(50, 30) }), 6);

            // A square of 0.01 x 0.01 degrees near 50N is about 1.11 km x 0.71 km.
            double area = СGeoDistance.CalculateArea(new List<PointLatLng> {
                new PointLatLng(50, 30), new PointLatLng(50.01, 30), new PointLatLng(50.01, 30.01), new PointLatLng(50, 30.01) });
            // 1.11 km × 0.71 km ≈ 0.79 km², which falls inside the range.
            Assert.InRange(area, 0.7, 0.9);

            Track track = new Track(1, new IGeoPoint[] { new Point(50, 31), new Point(52, 30), new Point(51, 33) }, Color.Red);
            // The points span longitude 30 to 33 and latitude 50 to 52. Left and Right are the
            // smallest and largest longitude, Top the largest latitude and Bottom the smallest.
            Assert.Equal(30, track.Bounds.Left);
            Assert.Equal(33, track.Bounds.Right);
            Assert.Equal(52, track.Bounds.Top);
            Assert.Equal(50, track.Bounds.Bottom);
            // LastPoint is the last point given, (51, 33).
            Assert.Equal(51, track.LastPoint.LatLng.Lat);
        }
    }
}
