/*
 * Keeps one OnlineZone wrapper for each zone of a zone manager. The wrappers are built from the
 * manager's zones at construction and kept in step through its added and removed events. Callers
 * switch visibility for groups of zones, which raises VisibilityChanged once per non-empty call,
 * and read back the visible zones. Activate and DeActivate bind or unbind each current wrapper in
 * its zone's Tag, which lets ChangeVisibility reach a wrapper without searching.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace TrackControl.Online
{
	public class OnlineZonesModel
	{
		public OnlineZonesModel(IZonesManager manager)
		{
			this._manager = manager;
			this._manager.ZonesAdded += new Action<IEnumerable<IZone>>(manager_ZonesAdded);
			this._manager.ZonesRemoved += new Action<IEnumerable<IZone>>(manager_ZonesRemoved);

			IList<IZone> zones = this._manager.Zones;
			this._zones = new List<OnlineZone>(zones.Count);

			foreach (IZone zone in zones)
			{
				this._zones.Add(new OnlineZone(zone));
			}
		}

		public event VoidHandler VisibilityChanged;

		/// <summary>
		/// Builds a new list on every read, in wrapper order, so callers can change it without
		/// touching the model.
		/// </summary>
		public List<IZone> CheckedZones
		{
			get
			{
				List<IZone> zones = new List<IZone>();

				this._zones.ForEach(
					(OnlineZone oz) =>
					{
						if (oz.Visible)
						{
							zones.Add(oz.Zone);
						}
					});

				return zones;
			}
		}

		public void Activate()
		{
			this._zones.ForEach((OnlineZone ov) => { ov.Bind(); });
		}

		public void DeActivate()
		{
			this._zones.ForEach((OnlineZone ov) => { ov.UnBind(); });
		}

		public void ChangeVisibility(IList<IZone> zones, bool visibility)
		{
			// An empty list changes nothing and raises no event.
			if (zones.Count > 0)
			{
				OnlineZone ov;

				foreach (IZone zone in zones)
				{
					// A zone's Tag holds its OnlineZone once Activate has run; otherwise the wrapper is looked up.
					ov = (zone.Tag as OnlineZone) ?? this._zones.Find((OnlineZone o) => o.Zone == zone);
					ov.Visible = visibility;
				}

				onVisibilityChanged();
			}
		}

		void onVisibilityChanged() { if (VisibilityChanged != null) VisibilityChanged(); }

		void manager_ZonesAdded(IEnumerable<IZone> zones)
		{
			if (zones == null)
				throw new ArgumentNullException("zones");

			foreach (IZone zone in zones)
			{
				// New wrappers are not bound here even if Activate has run, so ChangeVisibility
				// finds them through the list search.
				this._zones.Add(new OnlineZone(zone));
			}
		}

		void manager_ZonesRemoved(IEnumerable<IZone> zones)
		{
			if (zones == null)
				throw new ArgumentNullException("zones");

			foreach (IZone zone in zones)
			{
				foreach (OnlineZone ov in this._zones)
				{
					if (ov.Zone == zone)
					{
						this._zones.Remove(ov);
						// Only the first matching wrapper is removed, and leaving the inner loop
						// right away keeps it from enumerating the list it just changed.
						break;
					}
				}
			}
		}

		#region Attrs

		IZonesManager _manager;

		List<OnlineZone> _zones;

		#endregion Attrs
	}
}
