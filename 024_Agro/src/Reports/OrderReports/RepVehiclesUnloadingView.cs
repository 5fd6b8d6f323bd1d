/*
 * Shows a hopper-unloading report grid with two filters, vehicle group and vehicle. Both filters
 * are built from the shared DocItem.VehiclesModel rather than from the database. Each vehicle adds
 * one row, and each group is added once, kept unique by the Id primary key. VehicleGroup and
 * Vehicle return the selected ids, with 0 for the "all" row or for no selection.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Agro.Documents;
using Agro.Properties;

namespace Agro.Reports.OrderReports
{
    /// <summary>
    /// Выгрузки бункера: отбор по группе машин (VehicleGroup) или машине (Vehicle)
    /// </summary>
    public class RepVehiclesUnloadingView : RepView
    {
        private readonly ComboBox _group;
        private readonly ComboBox _vehicle;

        public RepVehiclesUnloadingView()
            : base("RepVehiclesUnloadingView",
                "EventName", Resources.Sensor, "DateEvent", Resources.Date, "TimeDuration", Resources.Time,
                "VehicleInfo", Resources.Vehicle, "DriversRfid", Resources.Driver, "FieldsGroupName", Resources.FieldsGroupe,
                "FieldName", Resources.Field, "FieldsAreaGa", Resources.SquareGA, "FieldsProcAreaGa", Resources.SquareProcessGa)
        {
            Text = Resources.ReportCombines;
            DataTable groups = Table(), vehicles = Table();
            // Without a loaded vehicles model, both lists hold only the "all" row that AddFilter
            // adds.
            if (DocItem.VehiclesModel != null)
            {
                foreach (var vehicle in DocItem.VehiclesModel.Vehicles)
                {
                    // Vehicle ids must be unique, because the primary key makes a repeated Id
                    // throw.
                    vehicles.Rows.Add(vehicle.Id, vehicle.Info);
                    // Rows.Contains needs the primary key set in Table, or it throws; this check
                    // keeps each group to one row even when many vehicles share it.
                    if (vehicle.Group != null && !groups.Rows.Contains(vehicle.Group.Id)) groups.Rows.Add(vehicle.Group.Id, vehicle.Group.Name);
                }
            }
            _group = AddFilter("_group", Resources.CarGroupe, groups);
            _vehicle = AddFilter("_vehicle", Resources.Car, vehicles);
        }

        private static DataTable Table()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            // The key on Id is what Contains searches, and it rejects duplicate ids.
            table.PrimaryKey = new[] { table.Columns[0] };
            return table;
        }

        public int VehicleGroup
        {
            get { return Selected(_group); }
        }

        public int Vehicle
        {
            get { return Selected(_vehicle); }
        }
    }
}
