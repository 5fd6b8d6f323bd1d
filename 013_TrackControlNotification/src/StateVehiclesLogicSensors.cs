/*
 * Wizard page state that lists all logic sensors in a grid and reselects the rows already linked
 * to an edited notice's vehicles. On SetPage it replaces the notice's vehicles with one entry per
 * selected row. SelectPage passes a StateLogicSensors to whatever subscribed to NextState, and
 * does nothing when no handler is attached.
 */
using System.Data;
using System.Windows.Forms;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace TrackControl.Notification
{
    public class StateVehiclesLogicSensors : StateBase
    {
        private StateHandler _nextState;

        public override event StateHandler NextState
        {
            add { _nextState += value; }
            remove { _nextState -= value; }
        }
        
        public StateVehiclesLogicSensors(NoticeWizard formWizard) : base(formWizard)
        { }

        public override void InitPage()
        {
            _formWizard.gcLogicSensors.DataSource = new VehicleProvider().GetAllDataTableLogicSensors();

            _formWizard.gvLogicSensors.ClearSelection();
            
            // For an existing notice, each vehicle's logic sensor id is looked up in the SID
            // column from row 0 and that row is selected; a negative result means no row matched.
            if (!_formWizard.Ni.IsNew)
            {
                int selected;
                foreach (Vehicle v in _formWizard.Ni.Vehicles)
                {
                    selected = _formWizard.gvLogicSensors.LocateByValue(0, _formWizard.gvLogicSensors.Columns["SID"], v.LogicSensor.Id);
                    if (selected >= 0)
                        _formWizard.gvLogicSensors.SelectRow(selected);
                }
            }
        }

        public override void SelectPage()
        {
            if (_nextState != null)
            {
                _nextState(new StateLogicSensors(_formWizard));
            }
        }

        public override int PageIndex()
        {
            return 3;
        }

        /// <summary>
        /// Добавляет новое условие для уведомления
        /// </summary>
        /// <returns>false - если не выбрана ни одна строка в списке</returns>
        public override bool SetPage()
        {
            // When UpdateSubItem returns false, the vehicles are left unchanged and the page still
            // reports success.
            if (UpdateSubItem())
            {
                // An empty selection blocks the page before the vehicle list is cleared, so the
                // notice keeps its vehicles and the page stays marked as changed.
                if (_formWizard.gvLogicSensors.SelectedRowsCount == 0) return false;
                _formWizard.Page_changed = false;
                _formWizard.Ni.ClearVehicles();
                
                for (int i = 0; i < _formWizard.gvLogicSensors.SelectedRowsCount; i++)
                {
                    DataRow r = _formWizard.gvLogicSensors.GetDataRow(_formWizard.gvLogicSensors.GetSelectedRows()[i]);
                    // TID becomes the vehicle's mobitel id and SID its logic sensor. Passing 0
                    // attaches no plain sensor, and AddVehicle drops rows whose vehicle comes back
                    // with Id -1.
                    _formWizard.Ni.AddVehicle((int)r["TID"], (int)r["SID"], 0);
                }
            }
            
            return true;
        }
    }
}
