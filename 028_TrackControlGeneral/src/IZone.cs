/*
 * Declares two contracts. The first is a control zone: an entity with a name, a group, a vertex
 * array, derived bounds and area, and point tests. The second is a manager that keeps zones and
 * groups, saves, deletes and reloads them, and raises events when zones are added or removed.
 */
using System;
using System.Collections.Generic;

namespace TrackControl.General
{
    /// <summary>
    /// Контрольная зона
    /// </summary>
    public interface IZone : IEntity
    {
        string Name { get; set; }
        string Description { get; set; }
        ZonesGroup Group { get; set; }
        PointLatLng[] Points { get; set; }
        bool IsGeometryChanged { get; set; }
        RectLatLng Bounds { get; }
        object Tag { get; set; }
        IZoneStyle Style { get; }
        /// <summary>Площадь в кв. километрах</summary>
        double AreaKm { get; }
        /// <summary>Площадь в гектарах</summary>
        double AreaGa { get; }
        bool Contains(PointLatLng point);
        /// <summary>
        /// In Zone, BoundContains tests only the bounding rectangle, so it can accept points
        /// outside the polygon; Contains runs it first as a quick rejection.
        /// </summary>
        bool BoundContains(PointLatLng point);
    }

    /// <summary>
    /// Менеджер контрольных зон
    /// </summary>
    public interface IZonesManager
    {
        ZonesGroup Root { get; }
        IList<IZone> Zones { get; }
        IZone GetById(int id);
        IEnumerable<ZonesGroup> Groups { get; }
        void SaveZone(IZone zone);
        void AddZones(IList<IZone> zones);
        void SaveGroup(ZonesGroup group);
        void DeleteGroup(ZonesGroup group);
        void DeleteZone(IZone zone);
        void Reload();
        event Action<IEnumerable<IZone>> ZonesAdded;
        event Action<IEnumerable<IZone>> ZonesRemoved;
    }
}
