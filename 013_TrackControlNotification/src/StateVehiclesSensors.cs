using System.Runtime.CompilerServices;
using TrackControl.MySqlDal;
using TrackControl.Notification;
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    /// <summary>
    /// Wizard step where the user picks the sensors, and with them the vehicles, that a
    /// notification covers.
    /// </summary>
    public class StateVehiclesSensors : StateBase
    {
        public StateVehiclesSensors(NoticeWizard formWizard)
            : base(formWizard)
        { }

        private StateHandler _nextState;
        /// <summary>
        /// Событие : переход к следующему состоянию
        /// </summary>
        override public event StateHandler NextState
        {
            // Synchronized accessors lock the instance, so subscribing and unsubscribing from
            // different threads cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _nextState += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _nextState -= value; }
        }
      
        /// <summary>
        /// Инициализация страницы
        /// </summary>
        public override void InitPage()
        {
            // формируем таблицу с датчиками ТС
            VehicleProvider vehicleProvider = new VehicleProvider();
            _formWizard.gcSensors.DataSource = vehicleProvider.GetAllDataTableSensors();
            // Selection is cleared before restoring it, so only sensors already stored in an
            // existing notification stay marked.
            _formWizard.gvSensors.ClearSelection();
            if (!_formWizard.Ni.IsNew)
                // отмечаем уже выбранные датчики
                foreach (Vehicle v in _formWizard.Ni.Vehicles)
                {
                    // Rows are matched by sensor id in the SID column; a sensor missing from the
                    // table gives a negative handle and is skipped.
                    int rHandle = _formWizard.gvSensors.LocateByValue(0, _formWizard.gvSensors.Columns["SID"], v.Sensor.Id);
                    if (rHandle >= 0)
                    {
                        _formWizard.gvSensors.SelectRow(rHandle);
                    }
                }
        }

        /// <summary>
        /// Активация страницы
        /// </summary>
        public override void SelectPage()
        {
            if (_nextState != null)
            {
                _nextState(new StateSensors(this._formWizard));
            }
        }

        /// <summary>
        /// Номер страницы
        /// </summary>
        /// <returns>Номер страницы</returns>
        public override int PageIndex()
        {
            return 2;
        }

        /// <summary>
        /// событие Next clicked
        /// </summary>
        /// <returns></returns>
        public override bool SetPage()
        {
            // The stored vehicle list is rebuilt only when UpdateSubItem succeeds; otherwise the
            // wizard moves on with nothing changed.
            if (UpdateSubItem())            
            {
                // проверяем, что какие-либо датчики выбраны
                if (_formWizard.gvSensors.SelectedRowsCount == 0)
                {
                    // With no sensor selected the list is kept as it is and the wizard does not
                    // advance.
                    return false;
                }
                _formWizard.Page_changed = false;
                // Old vehicles are cleared first, so the selection replaces the list instead of
                // adding to it.
                _formWizard.Ni.ClearVehicles();
                for (int i = 0; i < _formWizard.gvSensors.SelectedRowsCount; i++)
                {
                    // GetSelectedRows is called on each pass; each selected row adds one vehicle
                    // and its sensor by TID and SID.
                    System.Data.DataRow r = _formWizard.gvSensors.GetDataRow(_formWizard.gvSensors.GetSelectedRows()[i]);
                    _formWizard.Ni.AddVehicle((int)r["TID"], 0, (int)r["SID"]);
                }
            }
            return true;
        }
    }
}
