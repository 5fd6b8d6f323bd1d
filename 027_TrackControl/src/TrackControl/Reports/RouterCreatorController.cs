/*
 * Lets the user build a road route by clicking points on the map and shows it as a track. Each
 * click becomes a RoutePoint with a geocoded address and a green numbered marker, stored in a list
 * shared with the RouteCreater window. When the window asks for the route, each consecutive pair
 * of points is sent as a route request, the returned coordinates are joined into one track, and
 * each marker is retitled with its cumulative distance. Start must run before the first click,
 * because the click handler uses the list and window that Start creates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TrackControl.GMap;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.GMap.Core;
using TrackControl.Properties;
using TrackControl.GMap.MapProviders;
using TrackControl.Vehicles;


namespace TrackControl.Reports
{
    public class RouterCreatorController
    {
        List<RoutePoint> _rpoints;

        GoogleMapControl _map;

        /// <summary>
        /// Passed as the last argument of every route request; OnChangeMapSource replaces it with
        /// the value chosen in the window.
        /// </summary>
        int _mapSource = 32;

        RouteCreater _view;

        Form _ownerView;

        public RouterCreatorController(GoogleMapControl map, Form owner)
        {
            _map = map;
            // Subscribed at construction rather than in Start; OnStopRoute is the only place that
            // detaches it.
            _map.OnPointClicked += OnAddPointToCollaction;

            _map.DrawTrackMode = DrawTrackModes.CreateRoute;

            _ownerView = owner;
        }

        public void Start()
        {
            _rpoints = new List<RoutePoint>();
            _map.ClearAll();

            _view = new RouteCreater();
            _view.CreateRoute += OnCreateRoute;
            _view.ClearRoute += OnClearRoute;
            _view.StopRoute += OnStopRoute;
            _view.ChangeMapSource += OnChangeMapSource;

            _view.SetDataSource(_rpoints);

            _view.Owner = _ownerView;
            _view.Show();
        }

        void OnAddPointToCollaction(PointLatLng pll)
        {
            RoutePoint rp = new RoutePoint(pll.Lat, pll.Lng);
            GetAddress(rp);

            // The number in the title is the list count before the add, so points are labelled
            // from 0.
            Marker marker = new Marker(
                MarkerType.BallGreen,
                0,
                new PointLatLng(pll.Lat, pll.Lng),
                string.Format("{0} # {1}", Resources.Point, _rpoints.Count),
                ""
            );

            _map.AddMarker(marker);
            rp.MarkerPoint = marker;

            _rpoints.Add(rp);

            _view.RefreshDataSource();
        }

        void GetAddress(RoutePoint rp)
        {
            TrackControl.GMap.Core.Placemark placemark = null;
            GeoCoderStatusCode geoCoderStatusCode = GeoCoderStatusCode.UNKNOWN_ERROR;
            // OpenStreetMap is checked first; if neither provider is active, the status stays
            // UNKNOWN_ERROR and Location stays unset.
            GMapProviders.SetStartParams();
            if (GMapProviders.getOpenStreetMap.IsActive)
                placemark = GMapProviders.getOpenStreetMap.GetPlacemarkOSM(rp.Point, out geoCoderStatusCode);
            else
            if (GMapProviders.getRalriroNominatim.IsActive)
                placemark = GMapProviders.getRalriroNominatim.GetPlacemark(rp.Point, out geoCoderStatusCode);
            if (geoCoderStatusCode == GeoCoderStatusCode.OK && (placemark != null))
            {
                rp.Location = placemark.Address;
            }
        }

        void CreateTrack(List<PointLatLng> points)
        {
            List<IGeoPoint> gps = new List<IGeoPoint>();

            foreach (PointLatLng p in points)
            {
                GpsData gd = new GpsData();
                gd.LatLng = p;

                gps.Add(gd);
            }

            // Only LatLng is filled in each GpsData, so the track carries geometry alone.
            Track track = new Track(1, gps);
            track.IsActive = true;

            _map.AddTrack(track);
        }

        List<PointLatLng> GetRoutePoints()
        {
            // The map is wiped here, so every marker is re-added below with its new title.
            _map.ClearAll();

            RoutePoint prev = null;
            List<PointLatLng> coordinates = new List<PointLatLng>();

            if (_rpoints != null)
            {
                double distance = 0;
                foreach (RoutePoint rp in _rpoints)
                {
                    // The first point has no predecessor, so its total stays 0.
                    if (prev != null)
                    {
                        // запрос между 2мя точками
                        List<PointLatLng> routeBetweenPoints = Singleton<GMaps>.Instance.GetRouteBetweenPoints(prev.Point, rp.Point, false, _map.Zoom, _mapSource);
                        // A null leg adds neither coordinates nor distance, so later totals leave
                        // that leg out.
                        if (routeBetweenPoints != null)
                        {
                            // набор координат для построения трека
                            coordinates.AddRange(routeBetweenPoints);

                            // вычисление дистанции между 2мя точками
                            distance += СGeoDistance.GetDistance(routeBetweenPoints);
                        }
                    }

                    // For example, legs of 1.234 and 2.5 give totals of 0, 1.23 and 3.73; only the
                    // stored copy is rounded, and the running sum stays exact.
                    rp.Distance = Math.Round(distance, 2);

                    SetMarkerTitle(rp);
                    _map.AddMarker(rp.MarkerPoint);
                    prev = rp;
                }
            }

            return coordinates;
        }

        void SetMarkerTitle(RoutePoint rp)
        {
            // Cuts the title at the first line break so that a distance line from an earlier build
            // is replaced rather than stacked; a title whose second line reads 3.5 km keeps only
            // its first line before the new total is appended.
            int index = rp.MarkerPoint.Title.IndexOf(Environment.NewLine);
            if (index > 0) rp.MarkerPoint.Title = rp.MarkerPoint.Title.Substring(0, index);

            rp.MarkerPoint.Title = string.Format("{0}{2}{1} {3}", rp.MarkerPoint.Title,
                        rp.Distance.ToString(), Environment.NewLine, "km");
        }

        void OnCreateRoute()
        {
            if (_rpoints.Count == 0)
                return;

            List<PointLatLng> coordinates = GetRoutePoints();
            // This is empty when only one point exists or every leg request returned null; the
            // markers have already been redrawn by then.
            if (coordinates.Count == 0)
                return;

            CreateTrack(coordinates);
            _view.RefreshDataSource();
        }

        void OnClearRoute()
        {
            _rpoints.Clear();
            _view.RefreshDataSource();

            _map.ClearAll();
        }

        void OnStopRoute()
        {
            _map.ClearAll();
            _map.DrawTrackMode = DrawTrackModes.None;
            _map.OnPointClicked -= OnAddPointToCollaction;
        }

        void OnChangeMapSource(int source)
        {
            _mapSource = source;
        }
    }
}
