/*
 * Reads and writes vehicle records, joining `vehicle` with `mobitels`, `team`, `driver` and the
 * sensor tables. GetAll builds Vehicle objects through the DbCommon given at construction, while
 * the DataTable reports and updateStyle open their own ConnectMySQL. Save inserts or updates the
 * `vehicle` row, both paths filling shared parameters through adjustSaveCommand, and then writes
 * the track colour to `lines` on a separate connection, with no transaction spanning the two
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

using TrackControl.General;
using TrackControl.Vehicles;

namespace TrackControl.MySqlDal
{
    public sealed class VehicleProvider :
        IVehicleProvider
    {
        private const int DEFAULT_GROUP_ID    = 1;
        /// <summary>
        /// These Ids are written when a saved vehicle has no Settings or Driver object.
        /// </summary>
        private const int DEFAULT_SETTINGS_ID = 1;
        private const int DEFAULT_DRIVER_ID   = 1;

        /// <summary>
        /// The trailing SELECT returns the new `id` from the same connection; Mobitel_id is set
        /// only here, as UPDATE_ONE leaves it unchanged.
        /// </summary>
        private const string INSERT_ONE =
            @"INSERT INTO `vehicle` (`MakeCar`, `CarModel`, `NumberPlate`, `Team_id`, `setting_id`, `driver_id`, `Mobitel_id`) " +
            @"VALUES (@CarMaker, @CarModel, @RegNumber, @GroupId, @SettingsId, @DriverId, @MobitelId); " +
            @"SELECT LAST_INSERT_ID()";

         private const string UPDATE_ONE =
            @"UPDATE `vehicle` " +
            @"SET `MakeCar` = @CarMaker, `CarModel` = @CarModel, `NumberPlate` = @RegNumber, `Team_id` = @GroupId, `setting_id` = @SettingsId, `driver_id` = @DriverId " +
            @"WHERE `id` = @Id";

        /// <summary>
        /// The inner join drops vehicles whose Mobitel_id has no `mobitels` row; Team_id is taken
        /// from the team table, not from the vehicle, and missing team text becomes empty strings.
        /// </summary>
        private const string SELECT_ALL =
            @"SELECT v.`id`, v.`MakeCar`, v.`CarModel`, v.`NumberPlate`, t.`id` AS `Team_id`, v.`setting_id`, v.`driver_id`, v.`Mobitel_id`, m.`Name` AS `MobitelName`, " +
            @"IFNULL(t.`Name`, '') AS `TeamName`, IFNULL(t.`Descr`, '') AS `TeamDescr` " +
            @"FROM `vehicle` v INNER JOIN `mobitels` m ON m.`Mobitel_ID` = v.`Mobitel_id` LEFT JOIN `team` t ON t.`id` = v.`Team_id`";

        private DbCommon _dbCommon;

        public VehicleProvider(DbCommon dbCommon)
        {
            if (dbCommon == null)
            { throw new ArgumentNullException("dbCommon");}

            this._dbCommon = dbCommon;
        }

        /// <summary>
        /// Leaves _dbCommon null, so only the three DataTable methods work on such an instance;
        /// GetAll and Save need a DbCommon.
        /// </summary>
        public VehicleProvider()
        {
        }

        /// <summary>
        /// All team-less vehicles from one call share a single root group object, while each
        /// vehicle with a team gets its own VehiclesGroup, so two vehicles of one team hold equal
        /// Ids in different objects. Settings and Driver carry only their Id; a NULL driver_id
        /// leaves Driver unset.
        /// </summary>
        public IList<Vehicle> GetAll()
        {
            var vehicles = new List<Vehicle>();
            var root = new VehiclesGroup("", "") { IsRoot = true };
            using (MySqlConnection connection = _dbCommon.GetConnection())
            {
                using (MySqlCommand command = new MySqlCommand(SELECT_ALL, connection))
                {
                    command.Connection.Open();
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var mobitel = new Mobitel(reader.GetInt32("Mobitel_id"), reader.GetString("MobitelName"), "");
                            var vehicle = new Vehicle(mobitel, reader.GetString("MakeCar"), reader.GetString("CarModel"),
                                reader.GetString("NumberPlate"), 0, 0, 0, "");
                            vehicle.Id = reader.GetInt32("id");
                            // without a team (or with a team that is gone) the vehicle is in the root group, saved as NULL
                            vehicle.Group = reader.IsDBNull(reader.GetOrdinal("Team_id")) ? root
                                : new VehiclesGroup(reader.GetString("TeamName"), reader.GetString("TeamDescr")) { Id = reader.GetInt32("Team_id") };
                            vehicle.Settings = new VehicleSettings { Id = reader.GetInt32("setting_id") };
                            if (!reader.IsDBNull(reader.GetOrdinal("driver_id")))
                                vehicle.Driver = new Driver("", "") { Id = reader.GetInt32("driver_id") };
                            vehicles.Add(vehicle);
                        }
                    }
                }
            }
            return vehicles;
        }

        /// <summary>
        /// возвращает информацию по машинам и ID мобителей
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDataTable()
        {
            using (ConnectMySQL conn = new ConnectMySQL())
            {
            string SQLString = "SELECT vehicle.Mobitel_id as TID " +
                " , team.Name as GName,  vehicle.MakeCar , vehicle.CarModel, vehicle.NumberPlate, driver.Name as DName\r\n " +
                @"FROM   vehicle LEFT OUTER JOIN team ON vehicle.Team_id = team.id LEFT OUTER JOIN driver ON vehicle.driver_id = driver.id
            ORDER BY   team.Name , vehicle.MakeCar";
            return conn.GetDataTable(SQLString);
            }
        }

        /// <summary>
        /// Получим логические датчики
        /// </summary>
        /// <returns></returns>
		public DataTable GetAllDataTableLogicSensors()	{
			using (ConnectMySQL conn = new ConnectMySQL()) {
				string SQLString = "SELECT vehicle.Mobitel_id as TID " +
				  " , team.Name as GName,  vehicle.MakeCar , vehicle.CarModel, vehicle.NumberPlate,sensors.id as SID , sensors.Name as SName\r\n " +
				  @"FROM   vehicle LEFT OUTER JOIN team ON vehicle.Team_id = team.id INNER JOIN sensors ON vehicle.Mobitel_id = sensors.mobitel_id
            WHERE sensors.Length = 1
            ORDER BY   team.Name , vehicle.MakeCar";
				return conn.GetDataTable(SQLString);
			}
		}


        /// <summary>
        /// Like the logic-sensor table but for sensors with Length above 1, plus the linked
        /// algorithm name as AName; a sensor with no relation gets NULL, one with several relations
        /// appears once for each.
        /// </summary>
        public DataTable GetAllDataTableSensors() {
            using (ConnectMySQL conn = new ConnectMySQL()) {
                string SQLString = "SELECT vehicle.Mobitel_id as TID " +
                  " , team.Name as GName,  vehicle.MakeCar , vehicle.CarModel, vehicle.NumberPlate,sensors.id as SID , sensors.Name as SName, sensoralgorithms.Name as AName\r\n " +
                  @"FROM   vehicle LEFT OUTER JOIN team ON vehicle.Team_id = team.id INNER JOIN sensors ON vehicle.Mobitel_id = sensors.mobitel_id LEFT OUTER JOIN relationalgorithms ON sensors.id = relationalgorithms.SensorID LEFT OUTER JOIN sensoralgorithms ON relationalgorithms.AlgorithmID = sensoralgorithms.ID
            WHERE sensors.Length > 1
            ORDER BY   team.Name , vehicle.MakeCar";
                return conn.GetDataTable(SQLString);
            }
        }


        /// <summary>
        /// IsNew decides between INSERT and UPDATE; both paths write the track colour afterwards.
        /// </summary>
        public void Save(Vehicle vehicle)
        {
            if (vehicle == null)
            {
                throw new ArgumentNullException("vehicle");
            }

            if (vehicle.IsNew)
            {
                insertVehicleInDB(vehicle);
            }
            else
            {
                updateVehicleInDB(vehicle);
            }
        }

        private void insertVehicleInDB(Vehicle vehicle)
        {
            using (MySqlConnection connection = _dbCommon.GetConnection())
            {
                using (MySqlCommand command = new MySqlCommand(INSERT_ONE, connection))
                {
                    adjustSaveCommand(command, vehicle);
                    command.Parameters.Add("@MobitelId", MySqlDbType.Int32).Value = vehicle.Mobitel.Id;
                    command.Connection.Open();
                    // Convert.ToInt32 accepts whatever numeric type the driver boxes the
                    // LAST_INSERT_ID() result as, where an (int) unboxing would throw unless it
                    // were exactly Int32.
                    vehicle.Id = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            updateStyle(vehicle);
        }

        /// <summary>
        /// Looks up the `lines` row of the vehicle's mobitel, taking 0 as none found: then a row is
        /// inserted, otherwise its Color is updated. Color is stored as a signed ARGB int, e.g.
        /// opaque red 0xFFFF0000 is written as -65536. vehicle.Style must be set.
        /// </summary>
        private void updateStyle(Vehicle vehicle) {
            using (ConnectMySQL con = new ConnectMySQL()) {
                int lineID=0;
                string SQLString = string.Format(@"SELECT Id From `lines` WHERE Mobitel_ID = {0}",vehicle.Mobitel.Id);
                lineID = con.GetScalarValueNull<int>(SQLString, 0);
                if (lineID==0) {
                    SQLString = string.Format(@"INSERT INTO `lines` (Mobitel_ID,Color) Values ({0},{1})", vehicle.Mobitel.Id, vehicle.Style.ColorTrack.ToArgb());
                    con.ExecuteNonQueryCommand(SQLString);
                } else {
                    SQLString = string.Format(@"UPDATE `lines` SET Color = {1}   WHERE id = {0}", lineID, vehicle.Style.ColorTrack.ToArgb());
                    con.ExecuteNonQueryCommand(SQLString);
                }
            }            
        }

        /// <summary>
        /// Updates by vehicle.Id; a missing row changes nothing here and still goes on to
        /// updateStyle.
        /// </summary>
        private void updateVehicleInDB(Vehicle vehicle)
        {
            using (MySqlConnection connection = _dbCommon.GetConnection())
            {
                using (MySqlCommand command = new MySqlCommand(UPDATE_ONE, connection))
                {
                    adjustSaveCommand(command, vehicle);
                    command.Parameters.Add("@Id", MySqlDbType.Int32).Value = vehicle.Id;
                    command.Connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            updateStyle(vehicle);
        }

        /// <summary>
        /// A null or root group is written as NULL Team_id, which GetAll reads back as the root
        /// group. Missing Settings or Driver fall back to Id 1, so a vehicle loaded without a
        /// driver is saved with driver_id 1.
        /// </summary>
        private static void adjustSaveCommand(MySqlCommand command, Vehicle vehicle)
        {
            command.Parameters.Add("@RegNumber", MySqlDbType.VarChar).Value = vehicle.RegNumber;
            command.Parameters.Add("@CarMaker", MySqlDbType.VarChar).Value = vehicle.CarMaker;
            command.Parameters.Add("@CarModel", MySqlDbType.VarChar).Value = vehicle.CarModel;
            
            if (vehicle.Group != null && !vehicle.Group.IsRoot)
            {
                command.Parameters.Add("@GroupId", MySqlDbType.Int32).Value = vehicle.Group.Id;
            }
            else
            {
                command.Parameters.Add("@GroupId", MySqlDbType.Int32).Value = DBNull.Value;
            }

            command.Parameters.Add("@SettingsId", MySqlDbType.Int32).Value = 
                vehicle.Settings == null ? DEFAULT_SETTINGS_ID : vehicle.Settings.Id;

            command.Parameters.Add("@DriverId", MySqlDbType.Int32).Value =
                vehicle.Driver == null ? DEFAULT_DRIVER_ID : vehicle.Driver.Id;
        }
    }
}
