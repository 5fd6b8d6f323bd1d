// Stand-in for the map library's address providers (OpenStreetMap, the vendor's Nominatim): none is reachable here, so none is active and a lookup finds no address.
using TrackControl.General;
using TrackControl.GMap.Core;

namespace TrackControl.GMap.MapProviders
{
    public class OpenStreetMapProvider
    {
        public bool IsActive
        {
            get { return false; }
        }

        public Placemark GetPlacemarkOSM(PointLatLng point, out GeoCoderStatusCode code)
        {
            code = GeoCoderStatusCode.UNKNOWN_ERROR;
            return null;
        }
    }

    public class RalriroNominatimProvider
    {
        public bool IsActive
        {
            get { return false; }
        }

        public Placemark GetPlacemark(PointLatLng point, out GeoCoderStatusCode code)
        {
            code = GeoCoderStatusCode.UNKNOWN_ERROR;
            return null;
        }
    }
}
