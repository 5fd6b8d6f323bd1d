/*
 * Group of zones with a display style and a root flag. AddZone keeps each zone in a single group
 * by removing it from its previous group before adding it here and updating the zone's Group
 * reference.
 */
using System;
using TrackControl.General.Properties;

namespace TrackControl.General
{
    public class ZonesGroup : Group<IZone>
    {
        #region Fields

        private bool _isRoot;
        private GroupStyle _style;

        #endregion

        #region Static

        /// <summary>
        /// One shared instance serves every group built with the two-argument constructor, so
        /// changing its Icon changes them all.
        /// </summary>
        private static readonly GroupStyle DEFAULT_STYLE = new GroupStyle(Resources.Folder);

        public static ZonesGroup CreateRoot()
        {
            // The object initializer sets the private root flag, which no other path sets.
            return new ZonesGroup(Resources.AllZones, "", new GroupStyle(Resources.FoldersStack)) { _isRoot = true };
        }

        #endregion

        #region Constructor

        public ZonesGroup(string name,
            string description,
            GroupStyle style)
        {
            // Name is assigned before description and style are checked, so validation fails in
            // argument order.
            if (name == null)
                throw new ArgumentNullException("name");

            Name = name;
                
            if (description == null)
                throw new ArgumentNullException("description");

            Description = description;

            if (style == null)
                throw new ArgumentNullException("style");

            Style = style;
        }

        public ZonesGroup(string name, string description) : this(name, description, DEFAULT_STYLE)
        {
        }

        #endregion

        #region Properties

        public bool IsRoot
        {
            get { return _isRoot; }
        }

        public GroupStyle Style
        {
            get { return _style; }
            set
            {
                if (value == null)
                    throw new Exception("Render Style must be not-NULL");

                _style = value;
            }
        }

        #endregion

        #region Methods

        public void AddZone(IZone zone)
        {
            // Also runs when the zone is already in this group, which moves it to the end of this
            // group's items.
            if (zone.Group != null)
                zone.Group.RemoveItem(zone);

            AddItem(zone);
            zone.Group = this;
        }

        public void RemoveZone(IZone zone)
        {
            // Only the item list changes, and zone.Group keeps pointing at this group.
            RemoveItem(zone);
        }

        public override string ToString()
        {
            return Name;
        }

        #endregion
    }
}
