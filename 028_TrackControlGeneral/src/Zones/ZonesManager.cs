/*
 * Keeps the control zones and their groups, read from the two providers, in a tree with one root
 * group, and answers lookups and point-in-zone queries over every zone in that tree. The root
 * takes Id 1, so the provider's group with that Id is never added as a child: its zones go
 * straight into the root, while every other group is hung directly under the root. Reload empties
 * the tree and refills it, and the constructor calls it, so a new manager is already filled. Saves
 * and deletes go to a provider first and then change the tree; AddZones and DeleteZone raise
 * ZonesAdded and ZonesRemoved.
 */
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
        private readonly IZonesProvider _zonesProvider;
        private readonly IZoneGroupsProvider _groupsProvider;

        public ZonesManager(IZonesProvider zonesProvider, IZoneGroupsProvider groupsProvider)
        {
            if (zonesProvider == null)
                throw new ArgumentNullException("zonesProvider");
            if (groupsProvider == null)
                throw new ArgumentNullException("groupsProvider");

            _zonesProvider = zonesProvider;
            _groupsProvider = groupsProvider;
            _root = ZonesGroup.CreateRoot();
            _root.Id = 1;
            Reload();
        }

        /// <summary>
        /// Группы и зоны заново читаются из БД
        /// </summary>
        public void Reload()
        {
            // A copy of the root's groups is walked so that RemoveGroup can change the root's list
            // during the loop.
            foreach (Group<IZone> group in new List<Group<IZone>>(_root.OwnGroups))
                _root.RemoveGroup(group);
            _root.GetItem().Clear();
            foreach (ZonesGroup group in _groupsProvider.GetAll())
            {
                // Example: groups with Id 1, 5 and 7 give a root holding group 1's zones, with
                // children 5 and 7, each holding its own zones.
                ZonesGroup target = group.Id == _root.Id ? _root : group;
                if (target != _root)
                {
                    group.Parent = _root;
                    _root.AddGroup(group);
                }
                // The zones are asked for with the provider's own group object even when they go
                // into the root.
                foreach (IZone zone in _zonesProvider.GetForGroup(group))
                    target.AddZone(zone);
            }
        }

        /// <summary>
        /// Корневая группа и все остальные
        /// </summary>
        public IEnumerable<ZonesGroup> Groups
        {
            get
            {
                yield return _root;
                // Every group in the tree must be a ZonesGroup, or this cast throws
                // InvalidCastException while the sequence is enumerated.
                foreach (Group<IZone> group in _root.AllGroups)
                    yield return (ZonesGroup)group;
            }
        }

        public void SaveZone(IZone zone)
        {
            _zonesProvider.Save(zone);
        }

        /// <summary>
        /// Сохраненные зоны входят в свои группы
        /// </summary>
        public void AddZones(IList<IZone> zones)
        {
            // A zone whose Group is null goes into the root. Nothing is written to the provider
            // here, and the handlers get the same list that was placed.
            foreach (IZone zone in zones)
                (zone.Group ?? _root).AddZone(zone);
            Action<IEnumerable<IZone>> handler = ZonesAdded;
            if (handler != null) handler(zones);
        }

        public void SaveGroup(ZonesGroup group)
        {
            _groupsProvider.Save(group);
            // Only a group that is not the root and has no Parent is hung under the root after
            // saving; a group already in the tree is only saved.
            if (group != _root && group.Parent == null)
            {
                group.Parent = _root;
                _root.AddGroup(group);
            }
        }

        /// <summary>
        /// Группа удаляется вместе со своими зонами
        /// </summary>
        public void DeleteGroup(ZonesGroup group)
        {
            // The group's zones are copied first because DeleteZone removes each zone from its
            // group while the loop runs; each deletion raises ZonesRemoved on its own.
            List<IZone> zones = new List<IZone>(group.OwnItems);
            foreach (IZone zone in zones)
                DeleteZone(zone);
            _groupsProvider.Delete(group);
            _root.RemoveGroup(group);
        }

        public void DeleteZone(IZone zone)
        {
            _zonesProvider.Delete(zone);
            // Requires zone.Group to be set, and the provider delete has already run by this
            // point.
            zone.Group.RemoveZone(zone);
            Action<IEnumerable<IZone>> handler = ZonesRemoved;
            if (handler != null) handler(new[] { zone });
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
            // Linear scan over all zones: the first zone with the Id is returned, and null is
            // returned when none matches.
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
            // Through the short-circuit of &&, Contains is only called when BoundContains is true;
            // a point inside overlapping zones yields each of them.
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
