/*
 * Lists module vehicles in a grid with their state and reports the selected vehicle to online
 * tracking. RefreshTree reads the vehicles, and RefreshVehicleStates rebinds the rows, pairing
 * each vehicle with its online entry so a vehicle in an order shows the order number. Selecting a
 * row marks the matching online vehicle and raises VehicleSelected. Rebinding is kept from
 * counting as a selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using TrackControl.General.Core;

namespace MotorDepot
{
    /// <summary>
    /// Транспорт модуля со своими состояниями (vehicle_state) и номером заказа в работе.
    /// </summary>
    public class MdVehicles : UserControl
    {
        private readonly MDController _controller;
        /// <summary>
        /// Filled by RefreshTree; RefreshVehicleStates only rebinds this list, so no vehicles show
        /// until RefreshTree has run.
        /// </summary>
        private List<vehicle> _vehicles = new List<vehicle>();
        /// <summary>
        /// True only during rebinding, which OnSelected checks.
        /// </summary>
        private bool _refreshing;
        internal readonly GridControl gcVehicles = new GridControl { Dock = DockStyle.Fill };
        internal readonly GridView gvVehicles = new GridView();

        /// <summary>Выбран транспорт.</summary>
        public event Action VehicleSelected;

        public MdVehicles(MDController controller)
        {
            _controller = controller;
            MainMD.Columns(gvVehicles, "NumberPlate:Номер", "Model:Модель", "State:Состояние");
            gcVehicles.MainView = gvVehicles;
            gvVehicles.Grid.SelectionChanged += delegate { OnSelected(); };
            Controls.Add(gcVehicles);
        }

        /// <summary>Весь транспорт в контексте слежения (онлайн).</summary>
        public IEnumerable<vehicle> GetAll
        {
            // Reads from the online controller's own context, not the module context RefreshTree
            // uses, and builds a new list on every get.
            get { return Singleton<MonitoringGps.OnlineController>.Instance.ContextMotorDepotOnline.vehicleSet.Include("vehicle_state").ToList(); }
        }

        public void RefreshTree()
        {
            _vehicles = _controller.ContextMotorDepot.vehicleSet.Include("vehicle_state").OrderBy(v => v.NumberPlate).ToList();
            RefreshVehicleStates();
        }

        /// <summary>Показывает текущие состояния транспорта (онлайн-контекст, если слежение запущено).</summary>
        public void RefreshVehicleStates()
        {
            var online = Singleton<MonitoringGps.OnlineController>.Instance;
            // Rebinding moves the grid's selection; that is no choice of the user.
            _refreshing = true;
            try
            {
                // Each row pairs a vehicle with its online entry by id; a vehicle with no online
                // entry shows its stored state.
                gcVehicles.DataSource = _vehicles.Select(v => new VehicleRow(v, online.GetById(v.id))).ToList();
            }
            finally
            {
                _refreshing = false;
            }
        }

        private void OnSelected()
        {
            // Ignored during rebinding and while the control is disposing or already disposed.
            if (_refreshing || Disposing || IsDisposed) return;
            var row = gvVehicles.GetRow(gvVehicles.FocusedRowHandle) as VehicleRow;
            foreach (var ov in Singleton<MonitoringGps.OnlineController>.Instance.OnlineVehicles)
                ov.IsSelected = row != null && ov.Id == row.Vehicle.id;
            if (VehicleSelected != null) VehicleSelected();
        }
    }

    public class VehicleRow
    {
        private readonly TrackControl.Online.OnlineVehicle _online;

        public VehicleRow(vehicle v, TrackControl.Online.OnlineVehicle online)
        {
            Vehicle = v;
            _online = online;
        }

        public vehicle Vehicle { get; private set; }
        public string NumberPlate { get { return Vehicle.NumberPlate; } }
        public string Model { get { return Vehicle.MakeCar + " " + Vehicle.CarModel; } }
        public string State
        {
            get
            {
                // A vehicle in an order shows its number, for example "Заказ № 15"; otherwise it
                // shows the stored state name, or empty text when there is none.
                if (_online != null && _online.OrderState == (int)VehicleState.StateEnum.InOrder)
                    return string.Format("Заказ № {0}", _online.OrderNumber);
                return Vehicle.vehicle_state == null ? "" : Vehicle.vehicle_state.Name;
            }
        }
    }
}
