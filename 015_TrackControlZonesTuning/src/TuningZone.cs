/*
 * Wrappers used by the zones settings tree. TuningGroup and TuningZone each hold one group or
 * zone, and Bind writes the wrapper into that object's Tag so code that holds the plain object can
 * reach its wrapper; UnBind clears the Tag again. TuningZone also implements IZone by forwarding
 * members to the wrapped zone, except Visible, which lives only in the wrapper, and Tag.
 */
using System;
using TrackControl.General;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Группа зон в дереве настроек; Bind помечает группу (Tag) этой оберткой
    /// </summary>
    public class TuningGroup
    {
        private readonly ZonesGroup _group;

        public TuningGroup(ZonesGroup group)
        {
            if (group == null) throw new ArgumentNullException("group");
            _group = group;
        }

        public ZonesGroup Group
        {
            get { return _group; }
        }

        public void Bind()
        {
            _group.Tag = this;
        }

        public void UnBind()
        {
            _group.Tag = null;
        }
    }

    /// <summary>
    /// Зона в дереве настроек: видимость на карте; Tag - сама обертка, Bind помечает ею зону
    /// </summary>
    public class TuningZone : IZone
    {
        private readonly IZone _zone;

        public TuningZone(IZone zone)
        {
            if (zone == null) throw new ArgumentNullException("zone");
            _zone = zone;
        }

        public IZone Zone
        {
            get { return _zone; }
        }

        /// <summary>
        /// Kept in the wrapper and not passed on, so it never changes the wrapped zone.
        /// </summary>
        public bool Visible { get; set; }

        public void Bind()
        {
            // Overwrites whatever the wrapped zone's Tag held; UnBind sets it to null, not back to
            // the earlier value.
            _zone.Tag = this;
        }

        public void UnBind()
        {
            _zone.Tag = null;
        }

        /// <summary>
        /// Writes go straight through to the wrapped zone, so a change made through the wrapper is
        /// a change to the zone itself.
        /// </summary>
        public int Id
        {
            get { return _zone.Id; }
            set { _zone.Id = value; }
        }

        public bool IsNew
        {
            get { return _zone.IsNew; }
        }

        public string Name
        {
            get { return _zone.Name; }
            set { _zone.Name = value; }
        }

        public string Description
        {
            get { return _zone.Description; }
            set { _zone.Description = value; }
        }

        public ZonesGroup Group
        {
            get { return _zone.Group; }
            set { _zone.Group = value; }
        }

        public PointLatLng[] Points
        {
            get { return _zone.Points; }
            set { _zone.Points = value; }
        }

        public bool IsGeometryChanged
        {
            get { return _zone.IsGeometryChanged; }
            set { _zone.IsGeometryChanged = value; }
        }

        public RectLatLng Bounds
        {
            get { return _zone.Bounds; }
        }

        public object Tag
        {
            // Reads always return the wrapper and writes are discarded, so the wrapped zone's own
            // Tag is changed only by Bind and UnBind.
            get { return this; }
            set { }
        }

        public IZoneStyle Style
        {
            get { return _zone.Style; }
        }

        public double AreaKm
        {
            get { return _zone.AreaKm; }
        }

        public double AreaGa
        {
            get { return _zone.AreaGa; }
        }

        public bool Contains(PointLatLng point)
        {
            return _zone.Contains(point);
        }

        public bool BoundContains(PointLatLng point)
        {
            return _zone.BoundContains(point);
        }
    }
}
