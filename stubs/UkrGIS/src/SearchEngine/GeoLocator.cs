// Stand-in for TrackControl.UkrGIS.SearchEngine.GeoLocator, the geocoder of the licensed UkrGIS map base: no map base is present, so no place is found ("").
using TrackControl.General;

namespace TrackControl.UkrGIS.SearchEngine
{
    /// <summary>
    /// Описание местоположения по координатам (Singleton&lt;GeoLocator&gt;). Без карты UkrGIS ничего не найдено.
    /// </summary>
    public class GeoLocator : IGeoLocator
    {
        public string GetLocationInfo(PointLatLng point)
        {
            return "";
        }

        public string GetLocationInfoRadius(PointLatLng location, int iRadius)
        {
            return "";
        }
    }
}
