// Stand-in (map routing): no road service is reachable, so no route is ever found.
using System.Collections.Generic;
using TrackControl.General;

namespace TrackControl.GMap
{
    public class GMaps
    {
        /// <summary>
        /// Road points between two points; null: no route found.
        /// </summary>
        public List<PointLatLng> GetRouteBetweenPoints(PointLatLng start, PointLatLng end, bool avoidHighways, int zoom, int mapSource)
        {
            return null;
        }
    }
}
