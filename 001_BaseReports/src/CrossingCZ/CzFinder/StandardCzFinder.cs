/*
 * Answers which zones contain a point by asking an IZonesLocator and reducing the zones it returns
 * to their ids. GetLocator exposes that same locator to callers.
 */
using TrackControl.General;
using System.Collections.Generic;
using TrackControl.Zones;

namespace BaseReports.CrossingCZ.CzFinder
{
    /// <summary>
    /// Поиск зоны с помощью кэша
    /// </summary>
    class StandardCzFinder : ICzFinder
    {
        private IZonesLocator zonesLocator;

        public IZonesLocator GetLocator 
        {
            get { return zonesLocator; }
        }

        private StandardCzFinder() { }

        public StandardCzFinder(IZonesLocator locator)
        {
            zonesLocator = locator;
        }

        public List<int> GetZonesWithPoint(PointLatLng latLng)
        {
            List<int> ids = new List<int>();

            // The locator decides which zones qualify; this method only copies their ids in the
            // order returned.
            List<IZone> zones = zonesLocator.GetCheckedZonesWithPoint(latLng);

            foreach (IZone zone in zones)
            {
                ids.Add(zone.Id);
            }

            return ids;
        }
    }
}
