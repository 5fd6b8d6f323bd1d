/*
 * Builds the refueling report for a fuel-dispensing vehicle. For each flow-rate sensor on the
 * selected vehicle, it reads rate and level series, merges dispensing events below a threshold
 * into their neighbours, and writes one report row per event. For each row it names the refueled
 * vehicle. It tries an identifier read from the dispenser's own sensor first, and otherwise
 * searches nearby vehicles and checks their fuel reports or their stops for a matching rise in
 * level. Driver and operator names are resolved from identifier sensors, with fallbacks to stored
 * GPS records. Lookup helpers hand results back through shared fields, so each lookup must run
 * before the field it fills is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TrackControl.Reports;
using DevExpress.XtraEditors;
using LocalCache;
using TrackControl.Vehicles;

namespace BaseReports.Procedure
{
    public class Fueler : PartialAlgorithms, IAlgorithm
    {
        /// <summary>
        /// Text inside a driver name that FillDriverName replaces with the refueled vehicle's
        /// driver name, but only when this text is non-empty.
        /// </summary>
        const string starterDriverName = "";

        /// <summary>
        /// Set in Run from the kind of rate sensor found: FUEL_DRT is tried first, then
        /// FUEL_DRT_DIFF. If neither kind is found, the value from the previous run is kept.
        /// </summary>
        public int TypeAlgorithm { get; set; }

        private Summary _summary;
        /// <summary>
        /// Totals for one Run. FuelRate sums changeValue over every event, including the small ones
        /// that get merged away. UnrecordedFuelRate sums only the events below minDeltaValue.
        /// </summary>
        public struct Summary
        {
            public double FuelRate;
            public double UnrecordedFuelRate;
        }

        /// <summary>
        /// These defaults are reset at the start of each Run and then overridden from set_row when
        /// it exists. _maxIntervalBetweenPointsInHour is never overridden.
        /// </summary>
        private double minDeltaValue = 0.05;
        private TimeSpan minDeltaTime = new TimeSpan(0, 2, 0);
        private int _maxIntervalBetweenPointsInHour = 4;

        /// <summary>
        /// Search distance passed to FuelerPart.GetFuelingTC when looking for vehicles near a
        /// dispensing event.
        /// </summary>
        private int radius = 500;
        private FuelerPart fuelerPart;
        /// <summary>
        /// GPS id and value pairs taken from fuelerPart after the rows are built. The index and
        /// time helpers below search this array by position.
        /// </summary>
        private KeyValuePair<long, double>[] kvpFueler;
        private cymerioDataSet fPartDataSet = null;
        /// <summary>
        /// Vehicles credited with the report row currently being filled. The list is cleared and
        /// refilled per row, then passed to FillDriverName.
        /// </summary>
        private List<VehicleInfo> cntFuelingVehicleInfo = new List<VehicleInfo>();
        /// <summary>
        /// Side outputs: FindDriverName sets OutLinkIdDriver and FindVehicleName sets
        /// OutLinkIdTransport. Callers read them right after the matching lookup.
        /// </summary>
        private string OutLinkIdDriver = "";
        private string OutLinkIdOperator = "";
        private string OutLinkIdTransport = "--";

        /// <summary>
        /// The explicit interface implementation forwards to the base selection, which sets the
        /// vehicle whose sensors FindSensor and similar calls inspect.
        /// </summary>
        void IAlgorithm.SelectItem(cymerioDataSet.mobitelsRow m_row)
        {
            base.SelectItem(m_row);
        }

        /// <summary>
        /// Removes every space character. The first pass removes double spaces, and the second
        /// trims and removes the single spaces left. Example: "AB 12 (7)" becomes "AB12(7)".
        /// </summary>
        private string RemoveSpaces(string inputString)
        {
            inputString = inputString.Replace("  ", string.Empty);
            inputString = inputString.Trim().Replace(" ", string.Empty);
            return inputString;
        }



        /// <summary>
        /// Entry point. Runs once per rate sensor, and each pass adds its filtered rows to
        /// CymerioDataSet.FuelerReport. Any exception is caught and shown in a message box.
        /// </summary>
        public override void Run()
        {
            try
            {
                // Returns early when there is no data source. It also returns when the vehicle
                // already has fueler rows, so that they are not added again, or when there is no
                // GPS data. If GetFuelerReportRows returns null, the empty-GPS check is skipped.
                if (bz == null) return;
                if (bz.GetFuelerReportRows() != null)
                {
                    if (bz.GetFuelerReportRows().Length != 0 || Algorithm.GpsDatas.Length == 0) return;
                }

            minDeltaValue = 0.05;
            minDeltaTime = new TimeSpan(0, 2, 0);
            _maxIntervalBetweenPointsInHour = 4;
            radius = 500;
            Int32 countInMotion = 0;

            if (set_row != null)
            {
                minDeltaValue = set_row.FuelerMinFuelrate;
                minDeltaTime = set_row.FuelerMaxTimeStop;
                radius = set_row.FuelerRadiusFinds;
                countInMotion = set_row.FuelerCountInMotion;
            }

            int MobitelID = -1;
            _summary = new Summary();
            _summary.UnrecordedFuelRate = 0;
            _summary.FuelRate = 0;
            // A sensor of the second kind is looked up only when none of the first kind exists, so
            // the two kinds are never processed in the same run.
            List<cymerioDataSet.sensorsRow> fuelRateSensors = FindDrtSensors(AlgorithmType.FUEL_DRT);
            
            if (fuelRateSensors.Count > 0)
            {
                TypeAlgorithm = (int)AlgorithmType.FUEL_DRT;
            }
            else
            {
                fuelRateSensors = FindDrtSensors(AlgorithmType.FUEL_DRT_DIFF);
                if (fuelRateSensors.Count > 0)
                {
                    TypeAlgorithm = (int)AlgorithmType.FUEL_DRT_DIFF;
                }
            }
            
            for (int fuel_sensors = 0; fuel_sensors < fuelRateSensors.Count; fuel_sensors++)
            {
                // Progress is reset for each sensor. DoEvents lets the UI repaint while the
                // calculation runs on the UI thread.
                BeforeReportFilling(BaseReports.Properties.Resources.FuelerCaption);
                Application.DoEvents();

                NameDrtSensor = fuelRateSensors[fuel_sensors].Name;

                FuelRateDictionarys fuelDictionarys = new FuelRateDictionarys();
                // Selects the sensor as the current one in the base class, then hands it to the
                // dictionaries that the value-gathering methods fill.
                SetterSensor(fuelRateSensors[fuel_sensors]);
                fuelDictionarys.fuelRateSensor1 = fuelRateSensors[fuel_sensors];
                
                fuelDictionarys.fuelDutSensors = FindSensorsDutos(AlgorithmType.FUEL_RATE);

                if (TypeAlgorithm == (int)AlgorithmType.FUEL_DRT)
                {
                    GettingValuesFuelerDRT(fuelDictionarys, countInMotion);
                }
                else if (TypeAlgorithm == (int)AlgorithmType.FUEL_DRT_DIFF)
                {
                    // The difference variant tags the dictionaries with FUEL_DRTDIFFS before
                    // gathering values.
                    fuelDictionarys.TypeAlgorithm1 = (int)AlgorithmType.FUEL_DRTDIFFS;
                    GettingValuesFuelerDRTDiff(fuelDictionarys,countInMotion);
                }

                // Level-sensor values are added after the rate values into the same dictionaries,
                // because FuelerPart needs both.
                GettingValuesFuelerDUTs(fuelDictionarys, countInMotion);


                // A sensor that produced no rate series gives no rows and is skipped.
                if (fuelDictionarys.ValSeries1.Count == 0) continue;


                fuelerPart = new FuelerPart(CymerioDataSet);
                fuelerPart.NameSensorDrt = NameDrtSensor;

                MobitelID = bz.Mobitel_ID;

                     
                // FuelerPart turns the series into candidate events using minDeltaValue and
                // minDeltaTime. The data set and key/value array are taken after that, and the
                // time lookups in FillDriverName use them.
                List<cymerioDataSet.FuelerReportRow> fuelReports = fuelerPart.GetFuelerReportRows(fuelDictionarys, minDeltaValue, minDeltaTime, MobitelID, _maxIntervalBetweenPointsInHour);
                fPartDataSet = fuelerPart.getfPartDataSet;
                kvpFueler = fuelerPart.getFromFuelerPart(fuelDictionarys);


                // Events below minDeltaValue are removed, and their valueDutos is moved to the
                // next event, or to the previous one if the small event is last. The index
                // advances only when nothing is removed. Example: changeValues 0.02 and 3.0 with
                // threshold 0.05 leave one row that carries both valueDutos. FuelRate becomes 3.02
                // and UnrecordedFuelRate becomes 0.02.
                for (int i = 0; i < fuelReports.Count; )
                {
                    _summary.FuelRate += fuelReports[i].changeValue;
                    if (fuelReports[i].changeValue < minDeltaValue)
                    {
                        _summary.UnrecordedFuelRate += fuelReports[i].changeValue;
                        if (i < fuelReports.Count - 1)
                        {
                            if ((i + 1) < fuelReports.Count)
                            {
                                fuelReports[i + 1].valueDutos += fuelReports[i].valueDutos;
                            }
                        }
                        else if ((i - 1) >= 0)
                        {
                            fuelReports[i - 1].valueDutos += fuelReports[i].valueDutos;
                        }
                        fuelReports.RemoveAt(i);
                    }
                    else i++;
                }

                BeforeReportFilling(BaseReports.Properties.Resources.Refueler, fuelReports.Count);
                int count = 0;

                // FIND_VALUE supplies the operator identifier and RFID_CODE supplies the refueled
                // vehicle's identifier. Both are read from the GPS point that the report row
                // refers to.
                cymerioDataSet.sensorsRow sRow = FindSensor(AlgorithmType.FIND_VALUE);
                cymerioDataSet.sensorsRow sRowVehicleId = FindSensor(AlgorithmType.RFID_CODE);

                foreach (cymerioDataSet.FuelerReportRow fuelRep_row in fuelReports)
                {
                    // Stays true unless the dispenser's own identifier sensor gives a non-zero id.
                    // In that case the nearby-vehicle search is skipped.
                    bool isNullVehicle = true;

                    fuelRep_row.fillUp = "";
                    OutLinkIdTransport = "--";
                    if (sRowVehicleId != null)
                    {
                        // First throws if no GPS point has the row's id. The outer catch in Run
                        // then ends the whole report.
                        ulong vehicleIdent = Procedure.Calibration.Calibrate.ulongSector(Algorithm.GpsDatas.First(gps => gps.Id == fuelRep_row.DataGPS_ID).Sensors, sRowVehicleId.Length, sRowVehicleId.StartBit);
                        if (vehicleIdent > 0)
                        {
                            // FindVehicleName must run before OutLinkIdTransport is read below,
                            // because it sets that field.
                            string carInfo = FindVehicleName(vehicleIdent);
                            string medium_info = carInfo + "(" + vehicleIdent + ")";
                            fuelRep_row.fillUp = RemoveSpaces(medium_info);
                            if (OutLinkIdTransport != "--")
                            {
                                fuelRep_row.TransportCodeDB = OutLinkIdTransport;
                            }
                            else
                            {
                                fuelRep_row.TransportCodeDB = "--";
                            }
                            // The vehicle is built from the mobitel id that matches the
                            // identifier, or from 0 when none matches. A one-element array lets
                            // FillDriverName put in that vehicle's driver name.
                            VehicleInfo[] vehInfo = new VehicleInfo[1] { new VehicleInfo(FindMobitelId(vehicleIdent)) };
                            FillDriverName(fuelRep_row, vehInfo);
                            isNullVehicle = false;
                        }
                    }
                    
                    if (isNullVehicle)
                    {
                        // Fallback path: vehicles found within radius of the event are checked for
                        // a matching refuel by FillNameFueleredCar.
                        FuelingTC[] fuelings = fuelerPart.GetFuelingTC(fuelRep_row, radius);
                        FillNameFueleredCar(ref fuelings, fuelRep_row);
                    }

                    fuelRep_row.Operator = "";
                    fuelRep_row.OperatorCodeDB = "";
                    if (sRow != null)
                    {
                        ulong driverIdent = Procedure.Calibration.Calibrate.ulongSector(Algorithm.GpsDatas.First(gps => gps.Id == fuelRep_row.DataGPS_ID).Sensors, sRow.Length, sRow.StartBit);
                        if (driverIdent > 0)
                        {
                            string drvName = FindDriverName(driverIdent);
                            string medium_drvInfo = drvName + "(" + driverIdent + ")";
                            fuelRep_row.Operator = RemoveSpaces(medium_drvInfo);
                            // OutLinkIdDriver was just set by FindDriverName. It is empty when no
                            // driver matched.
                            fuelRep_row.OperatorCodeDB = OutLinkIdDriver;
                        }
                    }
                    ReportProgressChanged(++count);
                }

                // Rows still without a vehicle get the NotFound text and a "--" transport code
                // before being added to the shared table.
                foreach (cymerioDataSet.FuelerReportRow row in fuelReports)
                {
                    if (row.fillUp == "")
                    {
                        row.fillUp = BaseReports.Properties.Resources.NotFound;
                        row.TransportCodeDB = "--";
                    }
                    #region //запись в FuelerReport
                    CymerioDataSet.FuelerReport.AddFuelerReportRow(row);
                    #endregion
                }
                
                // FillNameFueleredCar switches the selected vehicle, so the dispenser's vehicle is
                // selected again here.
                SelectItem(CymerioDataSet.mobitels.FindByMobitel_ID(MobitelID));
            }
            AfterReportFilling();
            // Raised once after all sensors, with the last MobitelID processed, or -1 when no
            // sensor produced rows.
            Algorithm.OnAction(this, new FuelerEventArgs(MobitelID, _summary));
            Application.DoEvents();
            }
            catch (Exception er)
            {
                XtraMessageBox.Show(er.Message + "\n" + er.StackTrace, "Error Fueler Run", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns the time of the GPS point at the given position in kvpFueler. It returns
        /// default(DateTime) when no part data exists yet or the index is past the end. A missing
        /// GPS point is reported in a message box.
        /// </summary>
        public DateTime getTimeFromFuelerPart(long index)
        {
            DateTime retDtm = new DateTime();
            if (fPartDataSet == null) return retDtm;
            if (index >= kvpFueler.Length) return retDtm;
            try
            {
                retDtm = Algorithm.GpsDatas.First(gps => gps.Id == kvpFueler[index].Key).Time;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "gettimefromfuelerpart", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retDtm;
        }
        
        /// <summary>
        /// Linear search by GPS id. When no id matches, the loop finishes and the array length is
        /// returned.
        /// </summary>
        public long getIndexFromFuelerPart(long DataGPS_ID)
        {
            long retIndex = -1;
            for (retIndex = 0; retIndex < kvpFueler.Count<KeyValuePair<long, double>>(); retIndex++)
            {
                if ((kvpFueler[retIndex].Key == DataGPS_ID))
                {
                    return retIndex;
                }
            }
            return retIndex;
        }
        
        /// <summary>
        /// Returns the position of the first point whose GPS time equals dtmTime, or the last
        /// position when none matches. This makes the caller's scan run to the end of the data.
        /// </summary>
        public long getIndexFromFuelerPart(DateTime dtmTime)
        {
            long i = -1;
            long retIndex = (kvpFueler.Length - 1);
            for (i = 0; (i < kvpFueler.Length); i++)
            {
                if (Algorithm.GpsDatas.First(gps => gps.Id == kvpFueler[i].Key).Time.Equals(dtmTime))
                {
                    return i;
                }
            }
            return retIndex;
        }

        /// <summary>
        /// Sets driverName and GetterCodeDB for a report row. It reads the RFID_DATA sensor of the
        /// selected vehicle at the row's GPS point. When that reading is one of the special values,
        /// it scans later points and then stored GPS records for a usable one. It finally labels
        /// the row as card missing, reader off, or a named driver.
        /// </summary>
        private void FillDriverName(cymerioDataSet.FuelerReportRow fr_row, VehicleInfo[] vehInfo)
        {
            bool isSrcRFID = false;
            bool isVehRFID = false;
            OutLinkIdDriver = "";

            ulong drvNum = 0;
            DateTime timeStart = fr_row.timeStart;
            DateTime timeEnd = fr_row.timeEnd;
            cymerioDataSet.sensorsRow sRowDrv = FindSensor(AlgorithmType.RFID_DATA);
            // Default label, kept when the selected vehicle has no RFID_DATA sensor or the event
            // has zero duration.
            fr_row.driverName = "(" + BaseReports.Properties.Resources.handbook + ")";
            fr_row.GetterCodeDB = OutLinkIdDriver;
            if (sRowDrv != null)
            {
                if (fr_row.timeEnd.Subtract(fr_row.timeStart).TotalSeconds > 0)
                {
                    drvNum = Procedure.Calibration.Calibrate.ulongSector(Algorithm.GpsDatas.First(gps => gps.Id == fr_row.DataGPS_ID).Sensors, 
                                sRowDrv.Length, sRowDrv.StartBit);

                    // For reading 0 or 1023, the method steps through kvpFueler from the start
                    // time toward the end time and reads the sensor at the point whose time equals
                    // timeStart. It stops at the first reading that is neither value.
                    if ((drvNum == (ulong)0) || (drvNum == (ulong)1023))
                    {
                        long indexFrTimeStart = getIndexFromFuelerPart(timeStart);
                        long indexFrTimeEnd = getIndexFromFuelerPart(timeEnd);
                        while (indexFrTimeStart < indexFrTimeEnd)
                        {
                            try
                            {
                                drvNum = Procedure.Calibration.Calibrate.ulongSector(Algorithm.GpsDatas.First(gps => gps.Time == timeStart).Sensors,
                                    sRowDrv.Length, sRowDrv.StartBit);
                                indexFrTimeStart++;
                            }
                            catch (Exception) { }
                            if ((drvNum > 0) && (drvNum != 1023)) break;
                            timeStart = getTimeFromFuelerPart(indexFrTimeStart);
                        }
                    }
                    // (1 << Length) - 1 is the value with every bit of the sensor field set, for
                    // example 255 for an 8-bit field. In that case it searches stored records in
                    // the row's period for any other value, and marks both flags so the following
                    // branches are skipped.
                    if (drvNum == (ulong)((1 << sRowDrv.Length) - 1))
                    {
                        List<GpsData> gps_rows = DataSetManager.GetGpsDataFromDb(CymerioDataSet, fr_row.mobitel_id, timeStart, timeEnd);
                        if (gps_rows != null)
                        {
                            foreach (GpsData gps_row in gps_rows)
                            {
                                drvNum = Procedure.Calibration.Calibrate.ulongSector(gps_row.Sensors,
                                    sRowDrv.Length, sRowDrv.StartBit); 
                                if (drvNum != (ulong)((1 << sRowDrv.Length) - 1)) break;
                            }
                        }
                        isSrcRFID = true;
                        isVehRFID = true;
                    }
                    // A zero reading not handled above triggers a search of stored records for a
                    // non-zero value. It also sets isVehRFID so that the 4095 branch does not run.
                    if ((drvNum == (ulong)0) && (!isSrcRFID))
                    {
                        List<GpsData> gps_rows = DataSetManager.GetGpsDataFromDb(CymerioDataSet, fr_row.mobitel_id, timeStart, timeEnd);
                        if (gps_rows != null)
                        {
                            foreach (GpsData gps_row in gps_rows)
                            {
                                drvNum = Procedure.Calibration.Calibrate.ulongSector(gps_row.Sensors,
                                    sRowDrv.Length, sRowDrv.StartBit);
                                if (drvNum != (ulong)0) break;
                            }
                        }
                        isVehRFID = true;
                    }
                    if ((drvNum == (ulong)4095) && (!isVehRFID))
                    {
                        List<GpsData> gps_rows = DataSetManager.GetGpsDataFromDb(CymerioDataSet, fr_row.mobitel_id, timeStart, timeEnd);
                        if (gps_rows != null)
                        {
                            foreach (GpsData gps_row in gps_rows)
                            {
                                drvNum = Procedure.Calibration.Calibrate.ulongSector(gps_row.Sensors,
                                    sRowDrv.Length, sRowDrv.StartBit);
                                if (drvNum != (ulong)4095) break;
                            }
                        }
                    }
                    

                    // The final reading picks the label. The all-bits value gives the NotRfidCard
                    // text, with the number inserted if the resource has a placeholder. Zero gives
                    // RfidDisable. Any other value gives the matched driver surname, or an empty
                    // name, followed by the number in parentheses.
                    if (drvNum == (ulong)((1 << sRowDrv.Length) - 1))
                    {
                        fr_row.driverName = String.Format("(" + BaseReports.Properties.Resources.NotRfidCard + ")", drvNum);
                        fr_row.GetterCodeDB = OutLinkIdDriver;
                    }
                    else if (drvNum == 0)
                    {
                        fr_row.driverName = "(" + BaseReports.Properties.Resources.RfidDisable + ")";
                        fr_row.GetterCodeDB = OutLinkIdDriver;
                    }
                    else
                    {
                        string drvName = FindDriverName(drvNum);
                        fr_row.driverName = String.Format(drvName + "({0})", drvNum);
                        fr_row.GetterCodeDB = OutLinkIdDriver;
                    }
                }
            }
            // With exactly one credited vehicle, its driver name replaces the starter text in the
            // label. The replacement happens only when both that name and the starter text are
            // non-empty.
            if ((vehInfo.Length == 1) && (fr_row.driverName.Contains(starterDriverName)))
            {
                if (vehInfo[0].DriverName != "" && starterDriverName.Length > 0)
                {
                    fr_row.driverName = fr_row.driverName.Replace(starterDriverName, vehInfo[0].DriverName);
                    fr_row.GetterCodeDB = OutLinkIdDriver;
                }
            }
        }

        /// <summary>
        /// Returns make followed by the plate in double quotes for the first vehicle whose
        /// Identifier matches and whose make and plate are non-empty. Example: make X, plate Y
        /// gives X"Y". It also leaves that vehicle's OutLinkId in OutLinkIdTransport, or "--". A
        /// row whose field read throws is skipped.
        /// </summary>
        private string FindVehicleName(ulong idVehicle)
        {
            OutLinkIdTransport = "--";
            string retData = "";
            foreach (cymerioDataSet.vehicleRow vehicle_row in CymerioDataSet.vehicle)
            {
                try
                {
                    if (((long)idVehicle == vehicle_row.Identifier) && (vehicle_row.NumberPlate != "") && (vehicle_row.MakeCar != ""))
                    {
                        retData = vehicle_row.MakeCar + '"' + vehicle_row.NumberPlate + '"';
                        if (vehicle_row.OutLinkId != "")
                        {
                            OutLinkIdTransport = vehicle_row.OutLinkId;
                        }
                        break;
                    }
                }
                catch { }
            }
            return retData;
        }

        /// <summary>
        /// Returns the mobitel id of the first vehicle with a matching Identifier and a non-zero
        /// mobitel id, or 0.
        /// </summary>
        private int FindMobitelId(ulong idVehicle)
        {
            int retData = 0;
            foreach (cymerioDataSet.vehicleRow vehicle_row in CymerioDataSet.vehicle)
            {
                try
                {
                    if (((long)idVehicle == vehicle_row.Identifier) && (vehicle_row.Mobitel_id != 0))
                    {
                        retData = vehicle_row.Mobitel_id;
                        break;
                    }
                }
                catch { }
            }
            return retData;
        }

        /// <summary>
        /// Converts each driver's Identifier text to a number and compares it with the card id.
        /// Rows that fail conversion are skipped. It returns the surname of the first match with a
        /// non-empty surname, and sets OutLinkIdDriver to that driver's OutLinkId, or leaves it
        /// empty.
        /// </summary>
        private string FindDriverName(ulong idCard)
        {
            OutLinkIdDriver = "";
            string retData = "";
            foreach (cymerioDataSet.driverRow driver_row in CymerioDataSet.driver)
            {
                try
                {
                    ulong populatedIdCard = 0;
                    if (driver_row.Identifier != null)
                    {
                        populatedIdCard = Convert.ToUInt64(driver_row.Identifier);
                    }
                    if ((idCard == populatedIdCard) && (driver_row.Family != ""))
                    {
                        retData = driver_row.Family;
                        OutLinkIdDriver = driver_row.OutLinkId;
                        break;
                    }
                }
                catch { }
            }
            return retData;
        }

        
        /// <summary>
        /// Credits nearby vehicles with the refuel and records the amount they received in
        /// tankFuelAdd. Each candidate is selected in turn so that FindSensor and GetFuelReportRow
        /// look at that vehicle. The dispenser is selected again before FillDriverName reads its
        /// RFID sensor.
        /// </summary>
        private void FillNameFueleredCar(ref FuelingTC[] fuelingTC, cymerioDataSet.FuelerReportRow fr_row)
        {
            try
            {
                cntFuelingVehicleInfo.Clear();
                fr_row.fillUp = "";
                fr_row.TransportCodeDB = "";
                fr_row.tankFuelAdd = 0;
                foreach (FuelingTC item in fuelingTC)
                {
                    cymerioDataSet.mobitelsRow mob_row_item = CymerioDataSet.mobitels.FindByMobitel_ID(item.mobitelID);
                    SelectItem(mob_row_item);
                    VehicleInfo vehicleInfo = new VehicleInfo(mob_row_item.Mobitel_ID, mob_row_item);
                    
                    cymerioDataSet.sensorsRow fuelRateSensor = FindSensor(AlgorithmType.FUEL_RATE);
                    if (fuelRateSensor != null)
                    {
                        // The candidate's own fuel reports are searched in its fueling window,
                        // widened by minDeltaTime on each side. The first positive change credits
                        // the vehicle and adds its whole-litre part to tankFuelAdd.
                        cymerioDataSet.FuelReportRow[] frRow = GetFuelReportRow(item.mobitelID, item.beginFueling - minDeltaTime,
                            item.endFueling + minDeltaTime);
                        foreach (cymerioDataSet.FuelReportRow fr in frRow)
                        {
                            if (fr.dValue > 0)
                            {
                                AddFillUpInfo(fr_row, vehicleInfo);
                                // AddFillUpInfo runs before this addition, so it sees the total
                                // from earlier vehicles when deciding whether to drop them.
                                fr_row.tankFuelAdd += (int)fr.dValue;
                                break;
                            }
                        }
                        // With no fuel report rows at all, the rise is estimated from the
                        // candidate's longest stop.
                        if (frRow.Length == 0)
                        {
                            CountFuelValueInStop(ref fr_row, item, mob_row_item, vehicleInfo);
                        }
                    }
                    else
                    {
                        // A candidate without a level sensor is only listed by name. The first one
                        // starts the list. Later ones are appended only while no measured fuel has
                        // been credited.
                        if (fr_row.fillUp == "")
                        {
                            fr_row.fillUp = vehicleInfo.CarMaker + " " + vehicleInfo.CarModel + " " +
                                vehicleInfo.RegistrationNumber + " (" + vehicleInfo.Identificator + ")";
                            if (vehicleInfo.OutLinkId != "")
                            {
                                fr_row.TransportCodeDB = vehicleInfo.OutLinkId;
                            }
                            else
                            {
                                fr_row.TransportCodeDB = "--";
                            }
                            cntFuelingVehicleInfo.Clear();
                            cntFuelingVehicleInfo.Add(vehicleInfo);
                        }
                        else
                        {
                            if (fr_row.tankFuelAdd == 0)
                            {
                                fr_row.fillUp += "; " + vehicleInfo.CarMaker + " " + vehicleInfo.CarModel + " " +
                                    vehicleInfo.RegistrationNumber + " (" + vehicleInfo.Identificator + ")";


                                if (vehicleInfo.OutLinkId != "")
                                {
                                    fr_row.TransportCodeDB += ", " + vehicleInfo.OutLinkId;
                                }
                                else
                                {
                                    fr_row.TransportCodeDB += ", --";
                                }
                                cntFuelingVehicleInfo.Add(vehicleInfo);
                            }
                        }
                    }


                }
                SelectItem(fr_row.mobitelsRow);
                FillDriverName(fr_row, cntFuelingVehicleInfo.ToArray());

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error FillNameFueleredCar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Estimates fuel added to a candidate from its GPS data around the event, widened by
        /// minDeltaTime. It finds the runs of zero speed, takes the longest one by elapsed time,
        /// and compares the fuel level at its end and start. If the gain reaches the edge, the
        /// vehicle is credited.
        /// </summary>
        private void CountFuelValueInStop(ref cymerioDataSet.FuelerReportRow fueler_row, FuelingTC fuel_TC,
            cymerioDataSet.mobitelsRow mob_row, VehicleInfo vehicle_info)
        {
            try
            {
                fuelerPart.LoadDataToRepository(fueler_row, fuel_TC.mobitelID);
                GpsData[] stop_rowsMob = DataSetManager.GetDataGpsForPeriod(mob_row,
                    fueler_row.timeStart - minDeltaTime, fueler_row.timeEnd + minDeltaTime);
                List<int[]> currentStop = new List<int[]>();
                int[] index = new int[2];
                Boolean currentIsStop = false;
                // Each stop is stored as start and end indices. A new array is created after each
                // Add so that stored pairs are not overwritten. Example: speeds 5,0,0,3,0 give
                // stops [1,2] and [4,4], with the last one closed by the check after the loop.
                for (int i = 0; i < stop_rowsMob.Length; i++)
                {
                    if ((!currentIsStop) && (stop_rowsMob[i].Speed == 0))
                    {
                        currentIsStop = true;
                        index[0] = i;
                    }
                    if ((currentIsStop) && (stop_rowsMob[i].Speed != 0))
                    {
                        currentIsStop = false;
                        index[1] = i - 1;
                        currentStop.Add(index);
                        index = new int[2];
                    }
                }
                if (currentIsStop)
                {
                    index[1] = stop_rowsMob.Length - 1;
                    currentStop.Add(index);
                }

                int indexMaxStop = 0;
                TimeSpan maxIntervalStop = new TimeSpan(0, 0, 0);
                for (int i = 0; i < currentStop.Count; i++)
                {
                    TimeSpan curInterval = stop_rowsMob[currentStop[i][1]].Time - stop_rowsMob[currentStop[i][0]].Time;
                    if (curInterval > maxIntervalStop)
                    {
                        maxIntervalStop = curInterval;
                        indexMaxStop = i;
                    }
                }
                // Zero means no stop lasted longer than a single point, so nothing is credited.
                if (maxIntervalStop.TotalSeconds != 0)
                {
                    FuelDictionarys fuelDictionarys = new FuelDictionarys();
                    Fuel fuel = new Fuel();
                    fuel.SetD_rows(stop_rowsMob, mob_row);
                    fuel.SettingAlgoritm(AlgorithmType.FUEL_RATE);
                    fuel.GettingValuesDUT(fuelDictionarys);
                    double maxfuel = 0;
                    // maxfuel stays 0 unless the level dictionary has more entries than both stop
                    // indices. The values are looked up by the GPS ids of the stop's first and
                    // last points.
                    if ((fuelDictionarys.ValueFuelSum.Count > 0) && (fuelDictionarys.ValueFuelSum.Count > currentStop[indexMaxStop][1])
                        && (fuelDictionarys.ValueFuelSum.Count > currentStop[indexMaxStop][0]))
                    {
                        maxfuel = fuelDictionarys.ValueFuelSum[stop_rowsMob[currentStop[indexMaxStop][1]].Id].value -
                              fuelDictionarys.ValueFuelSum[stop_rowsMob[currentStop[indexMaxStop][0]].Id].value;
                    }

                    // Minimum gain for crediting a vehicle: 10 by default, or FuelingEdge from the
                    // settings row.
                    int edge = 10;
                    if (set_row != null)
                    {
                        edge = set_row.FuelingEdge;
                    }

                    if (maxfuel >= edge)
                    {
                        AddFillUpInfo(fueler_row, vehicle_info);
                        // The estimated amount is added to tankFuelAdd only when the candidate has
                        // no fuel report rows. Otherwise only its name is recorded.
                        if (mob_row.GetFuelReportRows().Length == 0)
                        {
                            fueler_row.tankFuelAdd += (int)maxfuel;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error in CountFuelValueInStop", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends a vehicle's info and transport code to the row and to cntFuelingVehicleInfo. If
        /// entries exist but tankFuelAdd is still 0, those unmeasured entries are discarded first.
        /// Example: "A" with 0 litres becomes "B", while "A" with 40 litres becomes "A,B".
        /// </summary>
        private void AddFillUpInfo(cymerioDataSet.FuelerReportRow frRow, VehicleInfo vehicle_info)
        {
            if (frRow.fillUp != "")
            {
                frRow.fillUp += ",";
                frRow.TransportCodeDB += ",";
                if (frRow.tankFuelAdd == 0)
                {
                    frRow.fillUp = "";
                    frRow.TransportCodeDB = "";
                    cntFuelingVehicleInfo.Clear(); 
                }
            }
            frRow.fillUp += vehicle_info.Info;
            if (vehicle_info.OutLinkId != "")
            {
                frRow.TransportCodeDB += vehicle_info.OutLinkId;
            }
            else
            {
                frRow.TransportCodeDB += "--";
            }
            cntFuelingVehicleInfo.Add(vehicle_info);
        }

        /// <summary>
        /// Flattens the rate series of the selected vehicle's FUEL_DRT sensor into an array, in the
        /// dictionary's enumeration order. It returns an empty array when there are no values and
        /// clears the dictionaries afterwards.
        /// </summary>
        public double[] GettingValuesDRT()
        {
            double[] retData = new double[0];
            FuelRateDictionarys fuelDictionarys = new FuelRateDictionarys();
            fuelDictionarys.fuelRateSensor1 = FindSensor(AlgorithmType.FUEL_DRT);
            GettingValuesDRT(fuelDictionarys);
            if (fuelDictionarys.ValSeries1.Count > 0)
            {
                retData = new double[fuelDictionarys.ValSeries1.Count];
                int indexData = 0;
                foreach (KeyValuePair<long, valueFuelSeries> val in fuelDictionarys.ValSeries1)
                {
                    retData[indexData++] = val.Value.value;
                }
            }
            fuelDictionarys.Clear();
            return retData;
        }

        /// <summary>
        /// Same as GettingValuesDRT but for a given sensor, using the difference calculation tagged
        /// FUEL_DRTDIFFS.
        /// </summary>
        public double[] GettingValuesFromDRTDiff(cymerioDataSet.sensorsRow sRow)
        {
            double[] retData = new double[0];
            FuelRateDictionarys fuelDictionarys = new FuelRateDictionarys();
            fuelDictionarys.fuelRateSensor1 = sRow;
            fuelDictionarys.TypeAlgorithm1 = (int)AlgorithmType.FUEL_DRTDIFFS;
            GettingValuesDRTDiff(fuelDictionarys);
            if (fuelDictionarys.ValSeries1.Count > 0)
            {
                retData = new double[fuelDictionarys.ValSeries1.Count];
                int indexData = 0;
                foreach (KeyValuePair<long, valueFuelSeries> val in fuelDictionarys.ValSeries1)
                {
                    retData[indexData++] = val.Value.value;
                }
            }
            fuelDictionarys.Clear();
            return retData;

        }

        /// <summary>
        /// Same as GettingValuesDRT but for a given sensor instead of the one found by type.
        /// </summary>
        public double[] GettingValuesFromDRT(cymerioDataSet.sensorsRow sRow)
        {
            double[] retData = new double[0];
            FuelRateDictionarys fuelDictionarys = new FuelRateDictionarys();
            fuelDictionarys.fuelRateSensor1 = sRow;
            GettingValuesDRT(fuelDictionarys);
            if (fuelDictionarys.ValSeries1.Count > 0)
            {
                retData = new double[fuelDictionarys.ValSeries1.Count];
                int indexData = 0;
                foreach (KeyValuePair<long, valueFuelSeries> val in fuelDictionarys.ValSeries1)
                {
                    retData[indexData++] = val.Value.value;
                }
            }
            fuelDictionarys.Clear();
            return retData;
        }
    }
    /// <summary>
    /// A nearby vehicle and the time window of its possible refuel. FillNameFueleredCar widens the
    /// window by minDeltaTime on each side.
    /// </summary>
    public class FuelingTC
    {
        public int mobitelID;
        public DateTime beginFueling;
        public DateTime endFueling;
    }

    

    /// <summary>
    /// Carries the dispenser's mobitel id and the run totals to the OnAction handler. Summary is a
    /// struct, so the handler receives a copy.
    /// </summary>
    public class FuelerEventArgs : EventArgs
    {
        private int _id;
        private Fueler.Summary _summary;

        public FuelerEventArgs(int id, Fueler.Summary summary)
        {
            _id = id;
            _summary = summary;
        }

        public int Id
        {
            get { return _id; }
        }

        public Fueler.Summary Summary
        {
            get { return _summary; }
        }
    }
}
