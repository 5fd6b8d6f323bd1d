// Stand-in (map control): markers, tracks and zone outlines drawn on a plain control in a flat lat/lng projection, no tiles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TrackControl.General;

namespace TrackControl.GMap
{
    public class GoogleMapControl : UserControl
    {
        private readonly List<Marker> _markers = new List<Marker>();
        private readonly List<Track> _tracks = new List<Track>();
        private readonly List<IZone> _zones = new List<IZone>();
        private Dictionary<float, Color> _codes = new Dictionary<float, Color>();
        private PointLatLng _center = new PointLatLng(48.5, 31.5);
        private int _zoom = Globals.GMAP_MIN;

        /// <summary>
        /// A click on the map, as a geographic point.
        /// </summary>
        public event Action<PointLatLng> OnPointClicked;

        public GoogleMapControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public DrawTrackModes DrawTrackMode { get; set; }

        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = Math.Max(Globals.GMAP_MIN, Math.Min(Globals.GMAP_MAX, value)); Invalidate(); }
        }

        public IList<Marker> Markers
        {
            get { return _markers.AsReadOnly(); }
        }

        public IList<Track> Tracks
        {
            get { return _tracks.AsReadOnly(); }
        }

        /// <summary>Speed limits and their colours for Speed mode</summary>
        public IDictionary<float, Color> ValueCodes
        {
            get { return _codes; }
        }

        public void SetValueCodes(Dictionary<float, Color> codes)
        {
            _codes = new Dictionary<float, Color>(codes);
        }

        public void AddMarker(Marker marker) { _markers.Add(marker); Invalidate(); }
        public void AddMarkers(IEnumerable<Marker> markers) { _markers.AddRange(markers); Invalidate(); }
        public void AddTrack(Track track) { _tracks.Add(track); Invalidate(); }
        public void AddTracks(IEnumerable<Track> tracks) { _tracks.AddRange(tracks); Invalidate(); }
        public void AddZones(IEnumerable<IZone> zones) { _zones.AddRange(zones); Invalidate(); }

        public void ClearMarkers() { _markers.Clear(); Invalidate(); }
        public void ClearTracks() { _tracks.Clear(); Invalidate(); }
        public void ClearZones() { _zones.Clear(); Invalidate(); }

        public void ClearAll()
        {
            _markers.Clear();
            _tracks.Clear();
            _zones.Clear();
            Invalidate();
        }

        public void Repaint()
        {
            Invalidate();
        }

        public void PanTo(PointLatLng point)
        {
            _center = point;
            Invalidate();
        }

        /// <summary>
        /// Centres on everything drawn and takes the largest zoom that shows it all.
        /// </summary>
        public void ZoomAndCenterAll()
        {
            List<PointLatLng> points = _markers.Select(m => m.Point).ToList();
            foreach (Track t in _tracks)
                if (t.GeoPoints != null) points.AddRange(t.GeoPoints.Select(p => p.LatLng));
            foreach (IZone z in _zones)
                if (z.Points != null) points.AddRange(z.Points);
            if (points.Count == 0) return;

            double top = points.Max(p => p.Lat), bottom = points.Min(p => p.Lat);
            double left = points.Min(p => p.Lng), right = points.Max(p => p.Lng);
            _center = new PointLatLng((top + bottom) / 2, (left + right) / 2);
            int zoom = Globals.GMAP_MAX;
            while (zoom > Globals.GMAP_MIN &&
                ((right - left) * Scale(zoom) > Width || (top - bottom) * Scale(zoom) > Height))
                zoom--;
            Zoom = zoom;
        }

        /// <summary>Pixels per degree at a zoom level (256 pixels span 360 degrees at zoom 0)</summary>
        private static double Scale(int zoom)
        {
            return 256 * Math.Pow(2, zoom) / 360.0;
        }

        private PointF FromLatLng(PointLatLng p)
        {
            double s = Scale(_zoom);
            return new PointF((float)(Width / 2.0 + (p.Lng - _center.Lng) * s),
                (float)(Height / 2.0 - (p.Lat - _center.Lat) * s));
        }

        private PointLatLng FromLocalToLatLng(int x, int y)
        {
            double s = Scale(_zoom);
            return new PointLatLng(_center.Lat - (y - Height / 2.0) / s, _center.Lng + (x - Width / 2.0) / s);
        }

        /// <summary>
        /// Colour of a speed in Speed mode: the code of the smallest limit not below it, else the largest limit's.
        /// </summary>
        private Color SpeedColor(float speed, Color otherwise)
        {
            if (_codes.Count == 0) return otherwise;
            foreach (float limit in _codes.Keys.OrderBy(k => k))
                if (speed <= limit) return _codes[limit];
            return _codes[_codes.Keys.Max()];
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && OnPointClicked != null)
                OnPointClicked(FromLocalToLatLng(e.X, e.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            foreach (IZone zone in _zones)
            {
                if (zone.Points == null || zone.Points.Length < 2) continue;
                Color c = zone.Style != null ? zone.Style.Color : Color.Gray;
                using (Pen pen = new Pen(c, 2))
                    g.DrawPolygon(pen, zone.Points.Select(FromLatLng).ToArray());
            }

            foreach (Track track in _tracks)
            {
                List<IGeoPoint> pts = track.GeoPoints;
                if (pts == null) continue;
                for (int i = 1; i < pts.Count; i++)
                {
                    Color c = DrawTrackMode == DrawTrackModes.Speed ? SpeedColor(pts[i].Speed, track.Color) : track.Color;
                    using (Pen pen = new Pen(c, Math.Max(2f, track.Width)))
                        g.DrawLine(pen, FromLatLng(pts[i - 1].LatLng), FromLatLng(pts[i].LatLng));
                }
            }

            foreach (Marker m in _markers)
            {
                PointF p = FromLatLng(m.Point);
                g.FillEllipse(m.IsActive ? Brushes.Red : Brushes.DarkGreen, p.X - 5, p.Y - 5, 10, 10);
                if (!String.IsNullOrEmpty(m.Title))
                    g.DrawString(m.Title, Font, Brushes.Black, p.X + 7, p.Y - 7);
            }
        }
    }
}
