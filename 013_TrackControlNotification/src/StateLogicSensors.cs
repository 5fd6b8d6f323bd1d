/*
 * Handles the wizard page for a logic-sensor alert: it restores the saved trigger value and the
 * zone checkbox, stores the choice as a single NoticeLogicSensor sub-item, and moves on to the
 * zone page when zones are wanted.
 */
using System;
using DevExpress.XtraEditors;
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
	public class StateLogicSensors : StateBase
	{
		public override event StateHandler NextState;

		public StateLogicSensors(NoticeWizard formWizard)
			: base(formWizard)
		{ }

		public override void InitPage()
		{
			if (!_formWizard.Ni.IsNew)
			{
				NoticeLogicSensor nsen = (NoticeLogicSensor)(_formWizard.Ni.GetSubItem<NoticeLogicSensor>());
				if (nsen != null)
				{
					// The radio group holds 1 for a true event value and 0 for false, the same
					// mapping SetPage reads back through Convert.ToBoolean.
					if (nsen.Event_value)
					{
						_formWizard.rgLogicSensors.EditValue = 1;
					}
					else
					{
						_formWizard.rgLogicSensors.EditValue = 0;
					}
				}
				if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeCheckZone>() > 0)
				{
					_formWizard.chLogicSensorZones.EditValue = true;
				}
			}
		}

		public override void SelectPage()
		{
			if (NextState != null)
			{
				if ((bool)(_formWizard.chLogicSensorZones.EditValue))
				{
					NextState(new StateCheckZone(_formWizard));
				}
				else
				{
					NextState(new StateProperty(_formWizard));
				}
			}
		}

		public override int PageIndex()
		{
			return 10;
		}

		public override bool SetPage()
		{
			if (UpdateSubItem() == false)
				return true;

			// Create subitem 
			try
			{
				_formWizard.Page_changed = false;

				// The new item is built before the old one is cleared; any exception in these
				// steps makes the page return false.
				NoticeLogicSensor item = new NoticeLogicSensor(_formWizard.Ni, 0, Convert.ToBoolean(_formWizard.rgLogicSensors.EditValue));
				_formWizard.Ni.ClearSubItems<NoticeLogicSensor>();
				_formWizard.Ni.AddSubItem(item);
				return true;
			}
			catch
			{ return false; }
		}
	}
}
