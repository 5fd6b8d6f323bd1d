/*
 * Backs the first wizard page, where the alert type is chosen: InitPage infers the type from the
 * sub-items the alert already holds, and SelectPage picks the next page from that choice.
 */
using DevExpress.XtraEditors;
using TrackControl.MySqlDal;

namespace TrackControl.Notification
{
	/// <summary>
	/// The state of select notice type 
	/// </summary>
	public class StateSelectType : StateBase
	{
		public override event StateHandler NextState;

		public StateSelectType(NoticeWizard formWizard)
			: base(formWizard)
		{ }

		public override void InitPage()
		{
			// Checked in a fixed order, so an alert holding several kinds of sub-item shows the
			// first match: logic sensors win over sensors, and both win over zones. With none of
			// these sub-items the selector keeps its current value.
			if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeLogicSensor>() > 0)
			{
				_formWizard.grSelectType.EditValue = 7;     // Logic sensors
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeSensor>() > 0)
			{
				_formWizard.grSelectType.EditValue = 2;     // Sensors
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeCheckZone>() > 0)
			{
				_formWizard.grSelectType.EditValue = 0;     // Zones
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeSpeed>() > 0)
			{
				_formWizard.grSelectType.EditValue = 1;     // Speed
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeStop>() > 0)
			{
				_formWizard.grSelectType.EditValue = 4;     // Stop
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeLossData>() > 0)
			{
				_formWizard.grSelectType.EditValue = 3;     // Loss data
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeLossGPS>() > 0)
			{
				_formWizard.grSelectType.EditValue = 6;     // Loss gps
			}
			else if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeLossPower>() > 0)
			{
				_formWizard.grSelectType.EditValue = 5;     // Loss power
			}
		}

		public override void SelectPage()
		{
			if (NextState != null)
			{
				int select = (int)(_formWizard.grSelectType.EditValue);
				// Every type except sensors (2) and logic sensors (7) continues to the plain
				// vehicle page; a value outside these eight cases raises no next state.
				switch (select)
				{
					case 0: NextState(new StateVehicles(_formWizard)); break;       // Zones
					case 1: NextState(new StateVehicles(_formWizard)); break;       // Speed
					case 4: NextState(new StateVehicles(_formWizard)); break;       // Stop 
					case 3: NextState(new StateVehicles(_formWizard)); break;       // Loss data 
					case 6: NextState(new StateVehicles(_formWizard)); break;       // Loss gps
					case 2: NextState(new StateVehiclesSensors(_formWizard)); break; // Sensors
					case 7: NextState(new StateVehiclesLogicSensors(_formWizard)); break; // LogicSensors
					case 5: NextState(new StateVehicles(_formWizard)); break;       // Loss power
				}
			}
		}
		public override int PageIndex()
		{
			return 0;
		}
	}
}
