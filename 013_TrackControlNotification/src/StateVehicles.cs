/*
 * Wizard page state for choosing the notice's vehicles, page 1. InitPage binds the grid to all
 * vehicles from VehicleProvider and, for a saved notice, selects each row whose TID equals a
 * vehicle's Mobitel.Id. SelectPage chooses the next state from the type picked in grSelectType;
 * SetPage rebuilds the notice's vehicle list from the TID values of the selected rows.
 */
using TrackControl.Vehicles;
using TrackControl.MySqlDal;

namespace TrackControl.Notification
{
    public class StateVehicles : StateBase
    {
        StateHandler nextState = null;
        public override event StateHandler NextState
        {
            add { nextState += value; }
            remove { nextState -= value; }
        }

        public StateVehicles(NoticeWizard formWizard) : base(formWizard)
        {
        }

        public override void InitPage()
        {
            VehicleProvider vp = new VehicleProvider();
            _formWizard.gcVehicles.DataSource = vp.GetAllDataTable();
            // Any selection left after binding is removed before the saved vehicles are selected.
            _formWizard.gvVehicles.ClearSelection();

            if (!_formWizard.Ni.IsNew)
            {
                foreach (Vehicle v in _formWizard.Ni.Vehicles)
                {
                    int idrow = _formWizard.gvVehicles.LocateByValue(0,
                                                    _formWizard.gvVehicles.Columns["TID"],
                                                    v.Mobitel.Id);
                    // LocateByValue gives a negative handle when no row matches, e.g. a vehicle
                    // missing from the table, and such vehicles stay unselected.
                    if (idrow >= 0)
                    {
                        _formWizard.gvVehicles.SelectRow(idrow);
                    }
                }
            }
        }

        public override void SelectPage()
        {
            if (nextState != null)
            {
                // Types without a case here, such as the sensor types, raise no NextState, so the
                // selector stays on this state.
                switch ((int)_formWizard.grSelectType.EditValue)
                {
                    case (int)NoticeSubItemTypes.ZoneControl:
                        nextState(new StateCheckZone(_formWizard));
                        break;
                    case (int)NoticeSubItemTypes.SpeedControl:
                        nextState(new StateSpeed(_formWizard));
                        break;
                    case (int)NoticeSubItemTypes.StopControl:
                        nextState(new StateStop(_formWizard));
                        break;
                    case (int)NoticeSubItemTypes.LossData:
                        nextState(new StateLossData(_formWizard));
                        break;
                    case (int)NoticeSubItemTypes.LossGPS:
                        nextState(new StateLossGPS(_formWizard));
                        break;
                    case (int)NoticeSubItemTypes.LossPower:
                        nextState(new StateLossPower(_formWizard));
                        break;
                }
            }
        }

        public override int PageIndex()
        {
            return 1;
        }

        /// <summary>
        /// The selection is checked before the notice's vehicle list is emptied. Leaving with no
        /// rows selected therefore blocks the step and keeps the notice's vehicles.
        /// </summary>
        public override bool SetPage()
        {
            if (UpdateSubItem())
            {
                if (_formWizard.gvVehicles.SelectedRowsCount == 0)
                {
                    return false;
                }
                _formWizard.Page_changed = false;
                _formWizard.Ni.ClearVehicles();

                // Each selected row's TID is cast to int and added; e.g. selected rows with TID 5
                // and 9 add vehicles 5 and 9.
                for (int i = 0; i < _formWizard.gvVehicles.SelectedRowsCount; i++)
                {
                    System.Data.DataRow row = _formWizard.gvVehicles.GetDataRow(
                                                    _formWizard.gvVehicles.GetSelectedRows()[i]);

                    _formWizard.Ni.AddVehicle((int)row["TID"]);
                }
            }
            return true;
        }
    }
}
