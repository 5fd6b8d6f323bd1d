using System;
using System.Collections.Generic;
using TrackControl.General;

namespace TrackControl.Zones
{
    /// <summary>
    /// Менеджер контрольных зон из БД: дерево групп под корнем и их зоны.
    /// Группа 1 (zonesgroup) - сам корень: её зоны лежат прямо в корне.
    /// </summary>
    public class ZonesManager : IZonesManager, IZonesLocator, ITreeModel<IZone>
    {
        private readonly ZonesGroup _root;

        public ZonesManager(IZonesProvider zonesProvider, IZoneGroupsProvider groupsProvider)
        {
            if (zonesProvider == null)
                throw new ArgumentNullException("zonesProvider");
            if (groupsProvider == null)
                throw new ArgumentNullException("groupsProvider");

            _root = ZonesGroup.CreateRoot();
            _root.Id = 1;
            foreach (ZonesGroup group in groupsProvider.GetAll())
            {
                ZonesGroup target = group.Id == _root.Id ? _root : group;
                if (target != _root)
                {
                    group.Parent = _root;
                    _root.AddGroup(group);
                }
                foreach (IZone zone in zonesProvider.GetForGroup(group))
                    target.AddZone(zone);
            }
        }

        public ZonesGroup Root
        {
            get { return _root; }
        }

        public IList<IZone> Zones
        {
            get { return _root.AllItems; }
        }

        public IZone GetById(int id)
        {
            foreach (IZone zone in Zones)
                if (zone.Id == id)
                    return zone;
            return null;
        }

        /// <summary>
        /// Зоны, в которые попадает точка
        /// </summary>
        public List<IZone> GetZonesWithPoint(PointLatLng point)
        {
            List<IZone> zones = new List<IZone>();
            foreach (IZone zone in Zones)
                if (zone.BoundContains(point) && zone.Contains(point))
                    zones.Add(zone);
            return zones;
        }

        /// <summary>
        /// Выбора зон пользователем в клиенте нет: отмеченными считаются все зоны
        /// </summary>
        public List<IZone> GetCheckedZonesWithPoint(PointLatLng point)
        {
            return GetZonesWithPoint(point);
        }

        /// <summary>
        /// Модель зон алгоритмов отчетов (Algorithm.ZonesModel): все зоны, отмечены все
        /// </summary>
        public IZone Current
        {
            get { return null; }
        }

        public IList<IZone> Checked
        {
            get { return Zones; }
        }

        public IList<IZone> GetAll()
        {
            return Zones;
        }

        public event Action<IEnumerable<IZone>> ZonesAdded;
        public event Action<IEnumerable<IZone>> ZonesRemoved;
    }
}
