/*
 * Rebuilds the map's zone list from the zones linked to module objects in the online tracking
 * context, with each zone added once.
 */
using System.Linq;
using TrackControl.General.Core;

namespace MotorDepot.MonitoringGps
{
    public partial class MapDrawController
    {
        /// <summary>
        /// Зоны объектов модуля (md_object.zones) для показа на карте.
        /// </summary>
        private void SetObjectsZones()
        {
            // Cleared first, so repeated calls rebuild the list instead of appending to it.
            _objectsZones.Clear();
            foreach (var obj in Singleton<OnlineController>.Instance.ContextMotorDepotOnline.md_objectSet.Include("zones").ToList())
            {
                if (obj.zones == null) continue;
                var zone = EntityFrameworkModelConverter.ConvertZoneEfToModel(obj.zones);
                if (zone != null && !_objectsZones.Contains(zone)) _objectsZones.Add(zone);
            }
        }
    }
}
