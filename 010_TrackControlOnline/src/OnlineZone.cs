/*
 * Wraps one zone with a visibility flag, and can store itself in the zone's Tag so that code
 * holding only the zone can reach its wrapper.
 */
using System;

using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace TrackControl.Online
{
	public class OnlineZone
	{
		public OnlineZone(IZone zone)
		{
			if (zone == null)
				throw new ArgumentNullException("zone");

			this._zone = zone;
		}

		public IZone Zone { get { return _zone; } }

		public bool Visible
		{
			get
			{
				return this._visible;
			}
			set
			{
				if (value != this._visible)
				{
					this._visible = value;
				}
			}
		}

		public void Bind()
		{
			// Overwrites whatever Tag held before; UnBind sets it to null rather than restoring an
			// earlier value.
			this._zone.Tag = this;
		}

		public void UnBind()
		{
			this._zone.Tag = null;
		}

		#region Attrs

		IZone _zone;

		private bool _visible;

		#endregion Attrs
	}
}
