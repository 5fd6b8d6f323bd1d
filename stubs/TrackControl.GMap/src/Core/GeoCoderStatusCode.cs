// Stand-in for the map library's geocoder status codes.
namespace TrackControl.GMap.Core
{
    public enum GeoCoderStatusCode
    {
        UNKNOWN_ERROR = -1,
        G_GEO_SUCCESS = 200,
        OK = G_GEO_SUCCESS
    }
}
