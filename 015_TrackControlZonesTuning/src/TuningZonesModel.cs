/*
 * Tree model for the tuning screen over an IZonesManager. It wraps the root group and every group
 * in TuningGroup objects, and every zone in a TuningZone. Checked returns the wrappers whose
 * Visible flag is set. ChangeVisibility sets that flag and raises VisibilityChanged once per
 * non-empty call. Activate and DeActivate bind or unbind all wrappers, and the Add and Remove
 * methods keep the lists in step with edits made elsewhere. GetAll and GetById go to the manager,
 * not to the wrappers.
 */
using System;
using System.Collections.Generic;

using TrackControl.General;

namespace TrackControl.Zones.Tuning
{
    public class TuningZonesModel : ITreeModel<IZone>, IEntityFinder<IZone>
    {
        public event VoidHandler VisibilityChanged;

        private IZonesManager _manager;

        private List<TuningGroup> _groups;
        private List<TuningZone> _zones;

        public TuningZonesModel(IZonesManager manager)
        {
            _manager = manager;

            IList<Group<IZone>> tmpGroups = _manager.Root.AllGroups;
            // One extra slot holds the root, which is added ahead of the other groups.
            _groups = new List<TuningGroup>(tmpGroups.Count + 1);

            TuningGroup root = new TuningGroup(_manager.Root);
            // Groups are bound here, but zones are first bound in Activate, which also binds the
            // groups again.
            root.Bind();

            _groups.Add(root);

            TuningGroup tuning;

            foreach (ZonesGroup group in tmpGroups)
            {
                tuning = new TuningGroup(group);
                tuning.Bind();
                _groups.Add(tuning);
            }

            IList<IZone> tmpZones = _manager.Zones;

            _zones = new List<TuningZone>(tmpZones.Count);

            foreach (IZone zone in tmpZones)
            {
                _zones.Add(new TuningZone(zone));
            }
        }

        public TuningGroup[] Groups
        {
            get
            {
                return _groups.ToArray();
            }
        }

        public void Activate()
        {
            _groups.ForEach(tg => tg.Bind());
            _zones.ForEach(tz => tz.Bind());
        }

        public void DeActivate()
        {
            _groups.ForEach(tg => tg.UnBind());
            _zones.ForEach(tz => tz.UnBind());
        }

        public IZone Current
        {
            get
            {
                return null;
            }
        }

        public IList<IZone> Checked
        {
            get
            {
                List<IZone> zones = new List<IZone>();

                _zones.ForEach(
                    tuning =>
                        {
                            // The wrappers themselves are returned as IZone, not the manager's
                            // zone objects.
                            if (tuning.Visible) zones.Add(tuning);
                        });

                return zones;
            }
        }

        public IList<IZone> GetAll()
        {
            // Returns a new list of the manager's root items, not the TuningZone wrappers.
            return new List<IZone>(_manager.Root.AllItems);
        }

        public void ChangeVisibility(IList<IZone> zones, bool visibility)
        {
            // An empty list changes nothing and raises no event.
            if (zones.Count > 0)
            {
                TuningZone tuning;

                foreach (IZone zone in zones)
                {
                    // Each passed zone's Tag must hold its TuningZone. Any other type throws
                    // InvalidCastException, and a null Tag fails on the next line.
                    tuning = (TuningZone)zone.Tag;
                    tuning.Visible = visibility;
                }

                onVisibilityChanged();
            }
        }

        public IZone GetById(Int32 id)
        {
            return _manager.GetById(id);
        }

        public void AddGroup(TuningGroup tuning)
        {
            _groups.Add(tuning);
        }

        public void RemoveGroup(TuningGroup tuning)
        {
            _groups.Remove(tuning);
        }

        public void AddZone(TuningZone tuning)
        {
            _zones.Add(tuning);
        }

        public void RemoveZone(TuningZone tuning)
        {
            _zones.Remove(tuning);
        }

        private void onVisibilityChanged()
        {
            // The handler is copied first so that an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            VoidHandler handler = VisibilityChanged;
            if (handler != null) handler();
        }
    }
}
