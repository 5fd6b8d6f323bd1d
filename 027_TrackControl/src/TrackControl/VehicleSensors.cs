/*
 * Rebuilds a vehicle's list of current sensor readings from the locally cached sensor definitions
 * and the raw sensor bits of the vehicle's last point. SetSensorValues is the entry point: it
 * clears the vehicle's Sensors and selects the cached rows for the vehicle's mobitel. It sends
 * each one-bit row to SetSensorLogic and each wider row to SetSensor, which dispatches on the
 * first linked algorithm to the driver-card, locator or calibrated-value paths. Each row adds at
 * most one Sensor, and aggregate readings also look up a name in the agro tables over a database
 * connection. AssignVehicleModel must be called first, because the driver list comes from the
 * model. Each reading and lookup method catches its own exceptions and shows them in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using BaseReports.Procedure.Calibration;

using TrackControl.Vehicles;
using TrackControl.General.Core;
using TrackControl.General;
using System.Data;
using TrackControl.General.DatabaseDriver;

namespace TrackControl
{
    /// <summary>
    /// Набор датчиков, устанавливаемый на Т/с
    /// </summary>
    public class VehicleSensors
    {
        /// <summary>
        /// The vehicle whose Sensors list is rebuilt and whose LastPoint supplies the raw bits; it
        /// is set once by the constructor.
        /// </summary>
        IVehicle _vehicle;

        /// <summary>
        /// Текущая модель, хранящая данные о датчиках.
        /// </summary>
        VehiclesModel _model;

        public VehicleSensors(IVehicle vehicle)
        {
            _vehicle = vehicle;
        }

        /// <summary>
        /// Supplies the model whose Drivers list names driver cards; a null model throws
        /// ArgumentNullException, so once set, _model never goes back to null.
        /// </summary>
        public void AssignVehicleModel(VehiclesModel model)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            _model = model;
        }

        /// <summary>
        /// Установка показаний датчиков.
        /// Из локального кэша БД локальной системы выбираются датчики относящиеся к данному транспортному средству
        /// </summary>
        public void SetSensorValues()
        {
            // Without an assigned model or a vehicle, the call leaves the current sensor list
            // untouched.
            if (_model == null || _vehicle == null)
                return;

            try
            {
                // Clearing first makes each call replace the readings instead of appending to
                // them, and a vehicle with no cached rows ends up with an empty list.
                _vehicle.Sensors.Clear();

                // DataTable.Select filters the cached sensors table by the mobitel's id, and the
                // rows are cast to the typed sensorsRow to reach their columns.
                var sensors =
                    (LocalCache.cymerioDataSet.sensorsRow[])
                        Singleton<AppModel>.Instance.DataSet.sensors.Select(
                            String.Format("mobitel_id = {0}", _vehicle.Mobitel.Id));

                if (sensors.Length > 0)
                {
                    IList<Driver> drivers = _model.Drivers; // активные водители, используемые для установки точек

                    // Set to 2 once, before the rows; a one-bit UPI sensor in any row sets it to
                    // 0 or 1, and a later such sensor overrides an earlier one.
                    _vehicle.LogicSensorState = 2;
                    // Rows with Length above 1 are read as multi-bit values, rows with Length
                    // exactly 1 as on/off states, and rows with Length 0 or less are skipped. Each
                    // helper catches its own exceptions, so a failing row shows a message and the
                    // loop goes on.
                    for (int i = 0; i < sensors.Length; i++)
                    {
                        LocalCache.cymerioDataSet.sensorsRow sensor = sensors[i];

                        if (sensor.Length > 1)
                            SetSensor(drivers, sensor);
                        else if (sensor.Length == 1)
                            SetSensorLogic(sensor);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached mainly when clearing or selecting fails, which can leave the vehicle
                // with an empty or partly built list.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error SetSensorValues", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Turns a single bit into a named state: the first state row whose MinValue equals the bit
        /// value (0 or 1) supplies the displayed title. If the bit at StartBit is set, a state row
        /// with MinValue 1 is chosen. If the sensor is linked to the UPI algorithm, a K of 1 then
        /// sets LogicSensorState to 1 and a K of 0 sets it to 0.
        /// </summary>
        private void SetSensorLogic(LocalCache.cymerioDataSet.sensorsRow sensor)
        {
            try
            {
                // Unpacking the last point's Sensors into separate bits lets StartBit index one
                // bit directly; a StartBit past the end throws, and the catch below reports it.
                BitArray sensors = new BitArray(_vehicle.LastPoint.Sensors);

                int countBitInLastPointSensors = sensors[sensor.StartBit] ? 1 : 0;

                foreach (LocalCache.cymerioDataSet.StateRow state_row in sensor.GetStateRows())
                {
                    if (countBitInLastPointSensors == state_row.MinValue)
                    {
                        var relationAlgorithmRows = sensor.GetrelationalgorithmsRows();

                        // The sensor is added only when it has at least one linked algorithm. It
                        // gets value 0, the state title as its text and the first linked
                        // algorithm's id.
                        if (relationAlgorithmRows.Length > 0)
                            AddSensorToVehicle(sensor, 0, state_row.Title, relationAlgorithmRows[0].AlgorithmID);

                        if (relationAlgorithmRows != null && relationAlgorithmRows.Length > 0 && relationAlgorithmRows[0].AlgorithmID == (int)Algorithms.UPI)
                        {
                            if (sensor.K != countBitInLastPointSensors)
                                _vehicle.LogicSensorState = 0;
                            else
                                _vehicle.LogicSensorState = 1;
                        }
                        
                        // Only the first matching state counts; if no state row matches, nothing
                        // is added and LogicSensorState keeps its earlier value.
                        break;
                    }
                } 
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error SetSensorLogic", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Разбор показаний датчика и добавление в текущее состояние Т/С
        /// </summary>
        /// <param name="drivers"></param>
        /// <param name="sensor"></param>
        private void SetSensor(IList<Driver> drivers, LocalCache.cymerioDataSet.sensorsRow sensor)
        {
            // Only the first linked algorithm row decides how the reading is decoded; a sensor
            // with no linked rows falls through to plain calibration with algorithm id 0.
            try
            {
                int idAlgorithm = 0;

                #region определение 13-го алгоритма - драйвера и сектора
                var relationAlgorithmRows = sensor.GetrelationalgorithmsRows();
                if (relationAlgorithmRows != null && 
                    relationAlgorithmRows.Length > 0 && 
                    relationAlgorithmRows[0].AlgorithmID == (int)Algorithms.Driver)
                {
                    // Driver-card sensors skip calibration and are turned into a driver label by
                    // SetSensorDriver.
                    SetSensorDriver(drivers, sensor, (int)Algorithms.Driver);

                    return;
                } 
                #endregion

                #region определение 26-го алгоритма - локатора

                if (relationAlgorithmRows != null &&
                    relationAlgorithmRows.Length > 0 &&
                    relationAlgorithmRows[0].AlgorithmID == (int)Algorithms.Locator)
                {
                    // Locator sensors build their own calibration table and map the value to a
                    // state title.
                    SetSensorRANGEFINDER(sensor, (int)Algorithms.Locator);

                    return;
                } 
                #endregion

                #region заполнение тарировочной таблицы датчика
                // Each coefficient row is keyed by its raw SensorValue and carries UserValue, K
                // and b. The Calibrate calls below convert the sensor's bit range using this table
                // together with the row's own K, B and S.
                Calibrate calibrate = new Calibrate();

                Array.ForEach(sensor.GetsensorcoefficientRows(), c_row =>
                {
                    Coefficient coefficient;
                    coefficient.User = c_row.UserValue;
                    coefficient.K = c_row.K;
                    coefficient.b = c_row.b;
                    calibrate.Collection.Add(c_row.SensorValue, coefficient);
                }); 
                #endregion

                double userValue = 0;

                string calibrateValue = "";

                // DigitalWithHighZero is read with GetUserValueSuppressHighZero; the other
                // branches all use GetUserValue on the same bit range.
                if (relationAlgorithmRows != null && relationAlgorithmRows.Length > 0 && relationAlgorithmRows[0].AlgorithmID == (int)Algorithms.DigitalWithHighZero)
                {
                    userValue = calibrate.GetUserValueSuppressHighZero(_vehicle.LastPoint.Sensors,
                                                      sensor.Length,
                                                      sensor.StartBit,
                                                      sensor.K, sensor.B, sensor.S);

                    idAlgorithm = (int)Algorithms.DigitalWithHighZero;
                }
                else if (relationAlgorithmRows != null && relationAlgorithmRows.Length > 0 && relationAlgorithmRows[0].AlgorithmID == (int)Algorithms.FuelSensor)
                {
                    idAlgorithm = (int)Algorithms.FuelSensor;
                    userValue = calibrate.GetUserValue(_vehicle.LastPoint.Sensors, sensor.Length, sensor.StartBit, 
                        sensor.K, sensor.B, sensor.S);
                }
                else if (relationAlgorithmRows != null && 
                    relationAlgorithmRows.Length > 0 && 
                    relationAlgorithmRows[0].AlgorithmID == (int)Algorithms.Aggregate)
                {
                    userValue = calibrate.GetUserValue(_vehicle.LastPoint.Sensors,
                                                            sensor.Length,
                                                            sensor.StartBit,
                                                            sensor.K, sensor.B, sensor.S);
                    idAlgorithm = (int)Algorithms.Aggregate;

                    // A value of zero or less gives no identifier to look up, so the name comes
                    // from the aggregate linked to this vehicle; a positive value is itself
                    // treated as the aggregate's identifier. A reading of 15 yields "(15)"
                    // followed by the name of the aggregate whose Identifier is 15, or just "(15)"
                    // when none is found.
                    if (userValue <= 0)
                    {
                        calibrateValue = "(" + userValue + ")" + getNameAgregatFromReference(_vehicle.Id);
                    }
                    else
                    {
                        calibrateValue = "(" + userValue + ")" + getNameAgregat(userValue);
                    }

                    // The string overload stores the text in ValueStr and sets no numeric Value.
                    // Because the argument is already a string, the F2 specifier does not apply,
                    // and the display text is that string followed by the unit.
                    AddSensorToVehicle(sensor, calibrateValue, string.Format("{0:F2} {1}", calibrateValue, sensor.NameUnit), idAlgorithm);

                    //конец обработки алгоритма
                    return;
                }
                else
                {
                    // Any other or missing algorithm gets a plain calibrated value.
                    userValue = calibrate.GetUserValue(_vehicle.LastPoint.Sensors,
                                                      sensor.Length,
                                                      sensor.StartBit,
                                                      sensor.K, sensor.B, sensor.S);

                    if (relationAlgorithmRows.Length > 0)
                        idAlgorithm = relationAlgorithmRows[0].AlgorithmID;
                }

                // Numeric results are stored as Value, with a display text rounded to two decimals
                // and followed by the unit, so 7.5 with unit km gives "7.50 km".
                AddSensorToVehicle(sensor, userValue, string.Format("{0:F2} {1}", userValue, sensor.NameUnit), idAlgorithm);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in SetSensor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //путь aggregate-agro
        private string getNameAgregatFromReference(int id)
        {
            // Finds the aggregate linked to a vehicle in two queries: its Id_agregat from
            // agro_agregat_vehicle by vehicle id, then the Name of that aggregate in agro_agregat.
            // Only the first row of each result is used. An empty string comes back when the
            // agro_agregat table is absent, either query finds nothing, the name is null or an
            // exception occurs.
            try
            {
                string sqlFindId = string.Format("SELECT aav.Id_agregat FROM agro_agregat_vehicle aav WHERE aav.Id_vehicle = {0}", id);

                using (DriverDb db = new DriverDb())
                {
                    // A new connection is opened on every call and disposed by the using block.
                    db.ConnectDb();

                    if (!db.IsTableExist("agro_agregat"))
                    {
                        return "";
                    }

                    DataTable itemsTable = db.GetDataTable(sqlFindId);

                    if (itemsTable.Rows.Count > 0)
                    {
                        DataRow row = itemsTable.Rows[0];
                        int id_agregat = Convert.ToInt32(row["Id_agregat"]);

                        string sqlFindName = string.Format("SELECT aa.Name FROM agro_agregat aa WHERE aa.Id = {0}", id_agregat);
                        itemsTable = db.GetDataTable(sqlFindName);

                        if (itemsTable.Rows.Count > 0)
                        {
                            row = itemsTable.Rows[0];

                            if (!row.IsNull("Name"))
                            {
                                return row["Name"].ToString();
                            }
                            return "";
                        }
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in getNameAgregatFromReference", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        //путь aggregate-agro
        private string getNameAgregat(double id)
        {
            try
            {
                // Looks the aggregate up by its Identifier column, not by Id. Convert.ToInt32
                // rounds the reading to the nearest integer, with halves going to the even number,
                // so 14.5 looks for 14 and 15.5 for 16.
                string sqlFindName = string.Format("SELECT aa.Name FROM agro_agregat aa WHERE aa.Identifier = {0}", Convert.ToInt32(id));

                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();

                    if (!db.IsTableExist("agro_agregat"))
                    {
                        return "";
                    }

                    DataTable itemsTable = db.GetDataTable(sqlFindName);

                    // Only the first matching row's name is returned; no rows, a null name or an
                    // exception all give an empty string.
                    if (itemsTable.Rows.Count > 0)
                    {
                        DataRow row = itemsTable.Rows[0];

                        if (!row.IsNull("Name"))
                        {
                            return row["Name"].ToString();
                        }
                    }
                }

                return "";
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in getNameAgregat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
        }

        /// <summary>
        /// Builds a locator sensor: its raw bits are calibrated like other sensors, the numeric
        /// value is kept, and the text comes from the state rows whose range holds that value.
        /// </summary>
        private void SetSensorRANGEFINDER(LocalCache.cymerioDataSet.sensorsRow sensor, int idalgoritm)
        {
            try
            {
                Calibrate calibrate = new Calibrate();

                Array.ForEach(sensor.GetsensorcoefficientRows(), c_row =>
                {
                    Coefficient coefficient;
                    coefficient.User = c_row.UserValue;
                    coefficient.K = c_row.K;
                    coefficient.b = c_row.b;
                    calibrate.Collection.Add(c_row.SensorValue, coefficient);
                });

                double userValue = 0;

                userValue = calibrate.GetUserValue(_vehicle.LastPoint.Sensors,
                                                  sensor.Length,
                                                  sensor.StartBit,
                                                  sensor.K, sensor.B, sensor.S);

                Sensor vehicleSensor = new Sensor(sensor.Name, "")
                {
                    Algoritm = (int)idalgoritm,
                    Value = userValue
                };

                var descrRows = sensor.GetStateRows();


                // The sensor id comes from the first state row, or is -1 when the sensor has no
                // states.
                if(descrRows.Length > 0)
                    vehicleSensor.IDSensor = descrRows[0].SensorId;
                else
                    vehicleSensor.IDSensor = -1;
                
                // Default text, kept when no state range matches.
                vehicleSensor.ValueStr = "нет";

                foreach (var descrRow in descrRows)
                {
                    // A state matches when the value lies in (MinValue, MaxValue] or equals
                    // MinValue, and a later match overwrites an earlier one. With states 0–10 and
                    // 10–20 and a value of 10, both match and the second state's title is shown.
                    if (descrRow.MaxValue >= userValue && descrRow.MinValue < userValue || descrRow.MinValue == userValue)
                    {
                            vehicleSensor.ValueStr = descrRow.Title;
                    }
                }

                // This path adds the sensor directly rather than through AddSensorToVehicle, so it
                // can set Value, ValueStr and IDSensor together.
                _vehicle.Sensors.Add(vehicleSensor);

            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in SetSensorRANGEFINDER", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Decodes a driver card number from the sensor's bits and labels it with the driver's name
        /// and phone when an active driver has that identifier.
        /// </summary>
        private void SetSensorDriver(IList<Driver> drivers, LocalCache.cymerioDataSet.sensorsRow sensor, int idalgoritm)
        {
            try
            {
                string driversName = TrackControl.Properties.Resources.SensorsViewCardNotIdentified;
                string NumTel = "";

                // The raw bit range is narrowed to ushort; a value above 65535 throws
                // OverflowException, which the catch reports, and no sensor is added.
                ushort driverId = Convert.ToUInt16(Calibrate.ulongSector(_vehicle.LastPoint.Sensors,
                                                                    sensor.Length,
                                                                    sensor.StartBit));

                if (driverId > 0)
                {
                    driversName = String.Format("{0}({1})", TrackControl.Properties.Resources.NotPresent, driverId);
                }

                // Zero and the field's all-ones value are never looked up. With Length 8, only 1
                // to 254 are searched, while 0 and 255 are labelled as not present with the number
                // in brackets. A searched number with no matching driver keeps the not-present
                // label set just above.
                if (driverId > 0 && driverId < Math.Pow(2, sensor.Length) - 1)
                {
                    // Drivers without an identifier are skipped, and the first driver whose
                    // identifier equals the number wins.
                    foreach (var driver in drivers)
                        if (driver.Identifier != null)
                            if (driverId == driver.Identifier.Value)
                            {
                                driversName = String.Format("{0}({1})", driver.FullName, driverId);
                                NumTel = driver.NumTelephone;
                                break;
                            }
                }
                else
                {
                    driversName = String.Format("{0}({1})", TrackControl.Properties.Resources.NotPresent, driverId);
                }

                // The card number is stored as the numeric value along with the driver's phone,
                // which stays empty when no driver matched.
                AddSensorToVehicle(sensor, driverId, driversName, idalgoritm, NumTel);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in SetSensorDriver", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overload for the driver path: the value is also passed to Sensor as text, and the phone
        /// number and algorithm are attached.
        /// </summary>
        private void AddSensorToVehicle(LocalCache.cymerioDataSet.sensorsRow sensor, double value, string driverName, int idalgoritm, string numTel)
        {
            try
            {
                Sensor vehicleSensor = new Sensor(sensor.Name, driverName, value.ToString());

                vehicleSensor.NumTelephone = numTel;
                vehicleSensor.Algoritm = idalgoritm;
              
                _vehicle.Sensors.Add(vehicleSensor);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in AddSensorToVehicle", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Numeric overload for the logic and calibrated paths: the reading goes to Value, and the
        /// given text is passed to the Sensor constructor with the name.
        /// </summary>
        private void AddSensorToVehicle(LocalCache.cymerioDataSet.sensorsRow sensor, double value, string driverName, int algorithm)
        {
            try
            {
                Sensor vehicleSensor = new Sensor(sensor.Name, driverName);

                vehicleSensor.Algoritm = algorithm;
                vehicleSensor.Value = value;

                _vehicle.Sensors.Add(vehicleSensor);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in AddSensorToVehicle", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// String overload for aggregate readings: the text goes to ValueStr and no numeric Value
        /// is set.
        /// </summary>
        private void AddSensorToVehicle(LocalCache.cymerioDataSet.sensorsRow sensor, string value, string driverName, int algorithm)
        {
            try
            {
                Sensor vehicleSensor = new Sensor(sensor.Name, driverName);

                vehicleSensor.Algoritm = algorithm;
                vehicleSensor.ValueStr = value;

                _vehicle.Sensors.Add(vehicleSensor);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in AddSensorToVehicle", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
