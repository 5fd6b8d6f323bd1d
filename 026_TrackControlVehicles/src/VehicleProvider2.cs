/*
 * Vehicle data is read by tracker id. GetOne copies one vehicle row, its tracker name and its
 * group into a Vehicle the caller passes in, then attaches a driver that holds only its id. The
 * other two methods resolve a tracker id from an external link id and load a bare Mobitel. Each
 * method opens its own connection.
 */
using System.Collections.Generic;
using TrackControl.General.DatabaseDriver;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Чтение одного объекта слежения (vehicle, mobitels, team, driver)
    /// </summary>
    public static class VehicleProvider2
    {
        /// <summary>
        /// The INNER JOIN means a vehicle without a mobitels row is not found. The LEFT JOIN to
        /// team, with IFNULL, yields group id 0 and empty texts when the vehicle has no team.
        /// </summary>
        private const string SelectVehicle = "SELECT v.id, v.MakeCar, v.CarModel, v.NumberPlate, v.OutLinkId, v.FuelWayLiter, v.FuelMotorLiter, IFNULL(v.driver_id, 0) AS driver_id, IFNULL(t.id, 0) AS team_id, IFNULL(t.Name, '') AS team_name, IFNULL(t.Descr, '') AS team_descr, m.Name AS mobitel_name FROM vehicle v INNER JOIN mobitels m ON m.Mobitel_ID = v.Mobitel_id LEFT JOIN team t ON t.id = v.Team_id WHERE v.Mobitel_id = {0}mobitel";

        /// <summary>
        /// Заполнить объект слежения по Id трекера; без записи объект остается пустым
        /// </summary>
        public static void GetOne(int mobitelId, Vehicle vehicle)
        {
            // Stays 0 when no row is read, so no driver is attached below.
            int driverId = 0;
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "mobitel", mobitelId);
                db.GetDataReader(string.Format(SelectVehicle, db.ParamPrefics), db.GetSqlParameterArray);
                if (db.Read())
                {
                    vehicle.Id = db.GetInt32("id");
                    vehicle.Mobitel = new Mobitel(mobitelId, db.GetString("mobitel_name"), "");
                    vehicle.CarMaker = db.GetString("MakeCar");
                    vehicle.CarModel = db.GetString("CarModel");
                    vehicle.RegNumber = db.GetString("NumberPlate");
                    vehicle.IdOutLink = db.GetString("OutLinkId");
                    vehicle.FuelWaysSet = db.GetDouble("FuelWayLiter");
                    vehicle.FuelMotorSet = db.GetDouble("FuelMotorLiter");
                    // A group object is always created when the row exists, even for a vehicle
                    // with no team, which then gets a group with Id 0.
                    vehicle.Group = new VehiclesGroup(db.GetString("team_name"), db.GetString("team_descr")) { Id = db.GetInt32("team_id") };
                    vehicle.Style = VehicleStyle.Empty;
                    // Style and Sensors are set to fresh empty values, replacing whatever the
                    // passed vehicle held.
                    vehicle.Sensors = new List<Sensor>();
                    driverId = db.GetInt32("driver_id");
                }
                db.CloseDbConnection();
            }
            // The driver is created after the connection is closed and carries only its id; none
            // of its other fields come from the driver table here.
            if (driverId > 0)
                vehicle.Driver = new Driver(driverId, null);
        }

        public static int GetMobitelIdByOutLinkId(string idOutLink)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "OutLinkId", idOutLink);
                return db.GetScalarValueIntNull(string.Format("SELECT Mobitel_id FROM vehicle WHERE OutLinkId = {0}OutLinkId", db.ParamPrefics),
                    db.GetSqlParameterArray);
            }
        }

        public static Mobitel GetMobitel(int idMobitel)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "mobitel", idMobitel);
                db.GetDataReader(string.Format("SELECT Mobitel_ID, Name FROM mobitels WHERE Mobitel_ID = {0}mobitel", db.ParamPrefics),
                    db.GetSqlParameterArray);
                // Stays null when the tracker id has no mobitels row.
                Mobitel mobitel = null;
                if (db.Read())
                    mobitel = new Mobitel(db.GetInt32("Mobitel_ID"), db.GetString("Name"), "");
                db.CloseDbConnection();
                return mobitel;
            }
        }
    }
}
