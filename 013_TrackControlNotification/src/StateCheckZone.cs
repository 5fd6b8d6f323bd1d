/*
 * Drives the wizard page where the user picks zones and chooses whether the alert fires on
 * crossing them or on being located in them. InitPage loads all zones into the grid. For a new
 * alert of selector type 2 or 7 it then presets locate mode; otherwise it restores the saved
 * zones, selection and event type from the alert's NoticeCheckZone sub-items. SetPage replaces
 * those sub-items with one per selected row. SelectPage moves on to the speed, stop or property
 * page, based on the cross/locate choice and the add-item group, whose visibility and default
 * SetBeforAddItems derives from the alert's other sub-items.
 */
using DevExpress.XtraEditors;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
	/// <summary>
	/// The state of select check zone
	/// </summary>
	public class StateCheckZone : StateBase
	{
		public override event StateHandler NextState;

		public StateCheckZone(NoticeWizard formWizard)
			: base(formWizard)
		{ }

		public override void InitPage()
		{
			InitGrid();
			if (_formWizard.Ni.IsNew)
			{
				InitForSpecificTypes();
			}
			else
			{
				SetControls();
			}
		}
		private void SetControls()
		{
			// FillGrid returns the event type of the first saved zone found in the grid, or -1
			// when none matched; the switch maps 0 and 1 to crossing mode and 2 and 3 to locate
			// mode.
			int zoneEvenType = FillGrid();

			switch (zoneEvenType)
			{
				case 0: _formWizard.chZoneCross.EditValue = true;
					_formWizard.rgZoneTypeEventCross.EditValue = zoneEvenType; break;
				case 1: _formWizard.chZoneCross.EditValue = true;
					_formWizard.rgZoneTypeEventCross.EditValue = zoneEvenType; break;
				case 2: _formWizard.chZoneLocate.EditValue = true;
					_formWizard.rgZoneTypeEventLocate.EditValue = zoneEvenType;
					SetBeforAddItems();
					break;
				case 3: _formWizard.chZoneLocate.EditValue = true;
					_formWizard.rgZoneTypeEventLocate.EditValue = zoneEvenType;
					SetBeforAddItems();
					break;
				// Reached for -1 or any other value, so an alert with no zone found in the grid
				// falls back to locate mode with event type 2.
				default: _formWizard.chZoneLocate.EditValue = true;
					_formWizard.rgZoneTypeEventLocate.EditValue = 2;
					SetBeforAddItems();
					break;
			}
		}
		private int FillGrid()
		{
			_formWizard.gvZones.ClearSelection();
			int zoneEventType = -1;
			foreach (NoticeSubItem ns in _formWizard.Ni.NoticeSIs)
			{
				if (ns is NoticeCheckZone)
				{
					// Searches the Zone_ID column from row 0 for this sub-item's zone; a negative
					// index means the zone is not in the grid and the sub-item is passed over.
					int index = _formWizard.gvZones.LocateByValue(0, _formWizard.gvZones.Columns["Zone_ID"], ((NoticeCheckZone)ns).Zone_Id);
					if (index >= 0)
					{
						_formWizard.gvZones.SelectRow(index);
						_formWizard.gvZones.FocusedRowHandle = index;

						// Written on every match, so the cross group ends up holding the last
						// matched zone's type, while zoneEventType below keeps the first.
						_formWizard.rgZoneTypeEventCross.EditValue = (int)(((NoticeCheckZone)ns).ZoneEventType);

						if (zoneEventType == -1)
						{
							zoneEventType = (int)((NoticeCheckZone)ns).ZoneEventType;
						}
					}
				}
			}
			return zoneEventType;
		}
		private void InitGrid()
		{
			ZonesProvider zp = new ZonesProvider();
			_formWizard.gcZones.DataSource = zp.GetAllDataTable();
		}
		private void InitForSpecificTypes()
		{
			switch ((int)(_formWizard.grSelectType.EditValue))
			{
				case 7:
					_formWizard.chZoneLocate.EditValue = true;
					SetBeforAddItems();
					break;
				case 2:
					_formWizard.chZoneLocate.EditValue = true;
					SetBeforAddItems();
					break;
			}
		}

		public override void SelectPage()
		{
			if (NextState != null)
			{
				// Crossing mode, or a hidden add-item group, goes straight to the property page,
				// so the add-item choice only takes effect in locate mode.
				if (((bool)(_formWizard.chZoneCross.EditValue)) == true || _formWizard.rgZoneAddItem.Visible == false)
				{
					NextState(new StateProperty(_formWizard));
					return;
				}
				int selectZoneAddItem = (int)(_formWizard.rgZoneAddItem.EditValue);
				switch (selectZoneAddItem)
				{
					case 1: NextState(new StateSpeed(_formWizard)); break;
					case 4: NextState(new StateStop(_formWizard)); break;
					default: NextState(new StateProperty(_formWizard)); break;
				}
			}
		}
		public override int PageIndex()
		{
			return 4;
		}
		public override bool SetPage()
		{
			// When UpdateSubItem reports false the page is accepted as it is, leaving the alert's
			// zone sub-items untouched.
			if (UpdateSubItem() == false)
				return true;
			
			// With no row selected the page is held before anything is cleared, so the alert keeps
			// its zones and the page stays marked as changed.
			if (_formWizard.gvZones.SelectedRowsCount == 0)
			{
				return false;
			}
			_formWizard.Page_changed = false;
			// Existing zone sub-items are removed first, so saving the page again replaces them
			// rather than appending; each selected row then adds one, all with the same event
			// type.
			_formWizard.Ni.ClearSubItems<NoticeCheckZone>();

			for (int i = 0; i < _formWizard.gvZones.SelectedRowsCount; i++)
			{
				System.Data.DataRow row = (_formWizard.gvZones.GetDataRow(_formWizard.gvZones.GetSelectedRows()[i]));
				int zoneId = 0;
				// A row whose Zone_ID does not parse as an int adds no sub-item.
				if (int.TryParse(row["Zone_ID"].ToString(), out zoneId))
				{
					NoticeCheckZone item = new NoticeCheckZone(_formWizard.Ni, zoneId,
									  (bool)_formWizard.chZoneCross.EditValue ? (ZoneEventTypes)_formWizard.rgZoneTypeEventCross.EditValue : (ZoneEventTypes)_formWizard.rgZoneTypeEventLocate.EditValue);
					_formWizard.Ni.AddSubItem(item);
				}
			}
			return true;
		}

		private void SetBeforAddItems()
		{
			// Speed takes priority over stop; when only sensor sub-items exist the group is
			// hidden, and when none of these exist its visibility and value are left as they were.
			if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeSpeed>() > 0)
			{
				_formWizard.rgZoneAddItem.Visible = true;
				_formWizard.rgZoneAddItem.EditValue = 1;     // SpeedItem
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeStop>() > 0)
			{
				_formWizard.rgZoneAddItem.Visible = true;
				_formWizard.rgZoneAddItem.EditValue = 4;     // StopItem
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeLogicSensor>() > 0
			  || _formWizard.Ni.GetNoticeSubItemsCount<NoticeSensor>() > 0)
			{
				_formWizard.rgZoneAddItem.Visible = false;
			}

		}
	}
}
