// Stand-in for the map library's providers: no map or geocoding provider is active here (no tiles,
// no address service), so an address lookup answers "not found" and callers fall back to coordinates.
using TrackControl.General;
using TrackControl.GMap.Core;

namespace TrackControl.GMap.MapProviders
{
    public static class GMapProviders
    {
        public static readonly OpenStreetMapProvider getOpenStreetMap = new OpenStreetMapProvider();
        public static readonly RalriroNominatimProvider getRalriroNominatim = new RalriroNominatimProvider();

        /// <summary>
        /// Настройка провайдеров при старте
        /// </summary>
        public static void SetStartParams()
        {
        }

        public static bool isActiveProvider()
        {
            return false;
        }

        public static void GenerateProvider()
        {
        }

        /// <summary>
        /// Адрес точки от активного провайдера; без провайдера - null
        /// </summary>
        public static Placemark getActiveProvider(PointLatLng point, out GeoCoderStatusCode code)
        {
            code = GeoCoderStatusCode.UNKNOWN_ERROR;
            return null;
        }
    }
}
