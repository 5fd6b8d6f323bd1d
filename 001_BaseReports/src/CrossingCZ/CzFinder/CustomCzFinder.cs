/*
 * Finds which zones from a fixed list of ids contain a point, fetching each zone through an entity
 * finder and testing it directly. Ids the finder cannot resolve are skipped, and results keep the
 * order of the id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TrackControl.General;

namespace BaseReports.CrossingCZ.CzFinder
{
    /// <summary>
    /// Поиск зоны с основе EF
    /// </summary>
    class CustomCzFinder : ICzFinder
    {
        private IEntityFinder<IZone> _zoneFinder;
        private List<int> zonesIdArray;

        /// <summary>
        /// Private so that an instance always gets a finder and an id list.
        /// </summary>
        private CustomCzFinder() { }

        public CustomCzFinder(IEntityFinder<IZone> zoneFinder, List<int> list)
        {
            _zoneFinder = zoneFinder;
            zonesIdArray = list;
        }

        public List<int> GetZonesWithPoint(PointLatLng latLng)
        {
            List<int> ids = new List<int>();

            // A duplicate id in the list produces a duplicate id in the result.
            foreach(int id in zonesIdArray)
            {
                IZone zone = _zoneFinder.GetById(id);
                if(zone != null && zone.Contains(latLng))
                {
                    ids.Add(zone.Id);
                }
            }
            return ids;
        }

    }
}
