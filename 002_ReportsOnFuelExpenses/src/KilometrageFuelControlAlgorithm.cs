/*
 * Builds a per-vehicle fuel-control table from kilometrage segments and fuel-level sensor (DUT)
 * readings, then totals distance, fuel used, average consumption and deviation from the norm. Run
 * checks for GPS data and a vehicle with no daily rows yet, then calls FillFuelDayExpenses. That
 * method copies each kilometrage segment into KilometrageControlFuelDUT, reads sensor levels at
 * each segment's first and last GPS point, and adds refuelings and drains from FuelReport. The
 * Summary reaches listeners through Algorithm.OnAction in a KilometrageDutDayEventArgs. External
 * refueling counts in the total only if SetValueFueling is called before Run.
 */
namespace ReportsOnFuelExpenses
{
    using BaseReports.Procedure;
    using LocalCache;
    using ReportsOnFuelExpenses.Properties;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TrackControl.General;
    using TrackControl.General.DatabaseDriver;
    using TrackControl.Reports;
    using TrackControl.Vehicles;

    public class KilometrageFuelControlAlgorithm : PartialAlgorithms
    {
        /// <summary>
        /// Target dataset: rows for each processed vehicle are appended to
        /// KilometrageControlFuelDUT, so rows from earlier vehicles stay in the table.
        /// </summary>
        private FuelExpensesDataSet feDataSet;
        /// <summary>
        /// Totals for the vehicle of the current Run, replaced by a fresh value at the start of
        /// each run.
        /// </summary>
        private Summary _summar;
        /// <summary>
        /// 1 when drained fuel is subtracted from segment consumption, 0 otherwise;
        /// FillFuelDayExpenses uses it as a multiplier.
        /// </summary>
        private int UseDischargeInFuelrate;
        private AlgorithmType algorythmType;
        /// <summary>
        /// Litres of refueling added to the final TotalFuel; it stays 0 unless SetValueFueling was
        /// called.
        /// </summary>
        private double valueFueling;
        private bool RotatePresent = true;

        public KilometrageFuelControlAlgorithm(object paramAlgorythm)
        {
            // The argument is unboxed to AlgorithmType, so a null argument or a boxed value of
            // another type makes the cast throw.
            this.algorythmType = (AlgorithmType) paramAlgorythm;
            this.feDataSet = FuelExpensesDataSetCreator.GetDataSet();
        }

        public double SetValueFueling
        {
            set
            {
                this.valueFueling = value;
            }
        }

        /// <summary>
        /// Numeric value of the algorithm type, the same one copied into each filled row and into
        /// the Summary.
        /// </summary>
        public int TypeAlgorythm
        {
            get
            {
                return (int) this.algorythmType;
            }
        }

        public void IsRotateSensorPresent()
        {
            // Reset first so a result from a previous vehicle does not carry over.
            this.RotatePresent = true;
            if (base.FindSensor(AlgorithmType.ROTATE_E) == null)
            {
                this.RotatePresent = false;
            }
        }

        public override void Run()
        {
            // Proceeds only when GPS data is loaded, a vehicle row is set, and FuelExpensesDUT_Day
            // has no rows for this Mobitel_ID yet (or the dataset is null), so a vehicle already
            // filled is not processed again.
            if ((((Algorithm.GpsDatas.Length != 0) && (this.m_row != null)) && ((this.feDataSet == null) || (this.feDataSet.FuelExpensesDUT_Day.Select(string.Format("Mobitel_ID = {0}", this.m_row.Mobitel_ID)).Length <= 0))) && (this.m_row != null))
            {
                this._summar = new Summary();
                this.UseDischargeInFuelrate = 0;
                if (this.set_row != null)
                {
                    // Any positive FuelrateWithDischarge setting turns drain subtraction on; with
                    // no settings row it stays off.
                    this.UseDischargeInFuelrate = (this.set_row.FuelrateWithDischarge > 0) ? 1 : 0;
                }
                try
                {
                    this.IsRotateSensorPresent();
                    this.FillFuelDayExpenses();
                }
                finally
                {
                    // Runs even when filling throws, so the report is closed and listeners still
                    // get the Summary as far as it was filled; the exception then propagates.
                    this.AfterReportFilling();
                    Algorithm.OnAction(this, new KilometrageDutDayEventArgs(this.m_row.Mobitel_ID, (int) this.algorythmType, this._summar));
                }
            }
        }

        /// <summary>
        /// Fills the table and the Summary for m_row. With no kilometrage rows the Summary holds
        /// only zeros, id and type. With no fuel sensors the rows are copied and TotalTravel is
        /// summed, but the fuel figures are not computed.
        /// </summary>
        private void FillFuelDayExpenses()
        {
            double num5;
            double num12;
            double num13;
            double num = 0.0;
            double num2 = 0.0;
            this._summar.Deviation = 0.0;
            this._summar.FuelAvg = 0.0;
            this._summar.FuelNorma = 0.0;
            this._summar.TotalFuel = 0.0;
            this._summar.TotalTravel = 0.0;
            this._summar.id = this.m_row.Mobitel_ID;
            this._summar.typeAlgo = (int) this.algorythmType;
            // Segments of this vehicle in InitialTime order, so the first and last copied rows
            // hold the earliest start and the latest end.
            cymerioDataSet.KilometrageReportRow[] rowArray = (cymerioDataSet.KilometrageReportRow[]) Algorithm.CymerioDataSet.KilometrageReport.Select("MobitelId=" + this.m_row.Mobitel_ID, "InitialTime");
            if (rowArray.Length > 0)
            {
                base.BeforeReportFilling(Resources.TotalFuelExDutDayName, rowArray.Length);
                VehicleInfo info = new VehicleInfo(this.m_row);
                cymerioDataSet.vehicleRow[] rows = this.m_row.GetvehicleRows();
                // Norm consumption in litres per 100 km, taken from the first linked vehicle row;
                // 0 when none is linked.
                double fuelWayLiter = 0.0;
                if ((rows != null) && (rows.Length > 0))
                {
                    fuelWayLiter = rows[0].FuelWayLiter;
                }
                // The row count before appending marks where this vehicle's rows begin; the fuel
                // loop and the final totals both start from this index.
                int count = this.feDataSet.KilometrageControlFuelDUT.Count;
                foreach (cymerioDataSet.KilometrageReportRow row in rowArray)
                {
                    FuelExpensesDataSet.KilometrageControlFuelDUTRow row2 = this.feDataSet.KilometrageControlFuelDUT.NewKilometrageControlFuelDUTRow();
                    row2.Id = row.Id;
                    row2.MobitelId = row.MobitelId;
                    row2.State = row.State;
                    row2.Location = row.Location;
                    row2.InitialTime = row.InitialTime;
                    row2.FinalTime = row.FinalTime;
                    row2.Interval = row.Interval;
                    row2.Distance = row.Distance;
                    this._summar.TotalTravel += row.Distance;
                    row2.Latitude = row.Latitude;
                    row2.Longitude = row.Longitude;
                    row2.InitialPointId = row.InitialPointId;
                    row2.FinalPointId = row.FinalPointId;
                    row2.DateTime = row.DateTime;
                    row2.NormalFuel100 = fuelWayLiter;
                    // Expected litres for the segment: 250 km at 12 L/100 km gives 2.5 × 12 =
                    // 30.00.
                    row2.FuelAvgNormal = Math.Round((double) ((row.Distance / 100.0) * fuelWayLiter), 2);
                    this.feDataSet.KilometrageControlFuelDUT.AddKilometrageControlFuelDUTRow(row2);
                }
                FuelDictionarys dictionarys = new FuelDictionarys();
                Fuel fuel = new Fuel();
                fuel.SettingAlgoritm(this.algorythmType);
                fuel.SelectItem(this.m_row);
                // Fills the dictionaries with the fuel sensors and with per-point levels in
                // ValueFuelSum, keyed by GPS point id, for the configured algorithm and vehicle.
                fuel.GettingValuesDUT(dictionarys);
                if (dictionarys.fuelSensors.Count != 0)
                {
                    int num3 = 0;
                    double num4 = 0.0;
                    // Tolerance in litres between one segment's end level and the next segment's
                    // start level.
                    double val = 1.0;
                    // Stays false until the first segment with GPS points takes its start level
                    // directly from the sensor.
                    bool flag = false;
                    // num5 keeps the end level of the last segment that had GPS points.
                    num5 = 0.0;
                    for (int index = count; index < this.feDataSet.KilometrageControlFuelDUT.Count; index++)
                    {
                        FuelExpensesDataSet.KilometrageControlFuelDUTRow row3 = this.feDataSet.KilometrageControlFuelDUT[index];
                        // Only movement and parking segments get fuel figures; other states keep
                        // their copied values.
                        if ((row3.State != Resources.Movement) && (row3.State != Resources.Parking))
                        {
                            continue;
                        }
                        row3.FuelBegin = 0.0;
                        row3.FuelEnd = 0.0;
                        DateTime initialTime = row3.InitialTime;
                        DateTime finalTime = row3.FinalTime;
                        // Rebuilt without the sub-second part, so the GPS period and the
                        // FuelReport filter work on whole seconds.
                        initialTime = new DateTime(initialTime.Year, initialTime.Month, initialTime.Day, initialTime.Hour, initialTime.Minute, initialTime.Second);
                        finalTime = new DateTime(finalTime.Year, finalTime.Month, finalTime.Day, finalTime.Hour, finalTime.Minute, finalTime.Second);
                        GpsData[] dataGpsForPeriod = DataSetManager.GetDataGpsForPeriod(this.m_row, initialTime, finalTime);
                        if ((dataGpsForPeriod.Length > 0) && (dictionarys.fuelSensors.Count > 0))
                        {
                            double num7;
                            // A later segment starts from the sensor level at its first point
                            // unless that level differs from the previous end by 1 litre or more.
                            // In that case the previous end is kept. With a previous end of 40.0,
                            // a first point of 40.6 gives 40.6, but a first point of 42.0 gives
                            // 40.0.
                            if (flag)
                            {
                                if (Math.Abs((double) (dictionarys.ValueFuelSum[dataGpsForPeriod[0].Id].value - num5)) >= val)
                                {
                                    num7 = num5;
                                }
                                else
                                {
                                    num7 = dictionarys.ValueFuelSum[dataGpsForPeriod[0].Id].value;
                                }
                            }
                            else
                            {
                                flag = true;
                                num7 = dictionarys.ValueFuelSum[dataGpsForPeriod[0].Id].value;
                            }
                            if (dictionarys.ValueFuelSum.Count > 0)
                            {
                                row3.FuelBegin = num7;
                            }
                            if ((num == 0.0) && (num2 == 0.0))
                            {
                                num = num7;
                            }
                            if (dictionarys.ValueFuelSum.Count > 0)
                            {
                                // The end level is the reading at the last GPS point; num5 keeps
                                // it for the next segment's start check.
                                row3.FuelEnd = dictionarys.ValueFuelSum[dataGpsForPeriod[dataGpsForPeriod.Length - 1].Id].value;
                                num2 = dictionarys.ValueFuelSum[dataGpsForPeriod[dataGpsForPeriod.Length - 1].Id].value;
                                num5 = dictionarys.ValueFuelSum[dataGpsForPeriod[dataGpsForPeriod.Length - 1].Id].value;
                            }
                            // The point ids are replaced by the first and last GPS points actually
                            // found in the period.
                            row3.InitialPointId = (int) dataGpsForPeriod[0].Id;
                            row3.FinalPointId = (int) dataGpsForPeriod[dataGpsForPeriod.Length - 1].Id;
                        }
                        // Fuel events for this vehicle from the segment start up to, but not
                        // including, its end time, sorted by time.
                        cymerioDataSet.FuelReportRow[] rowArray3 = (cymerioDataSet.FuelReportRow[]) Algorithm.CymerioDataSet.FuelReport.Select("mobitel_id=" + this.m_row.Mobitel_ID + " AND time_ >= #" + initialTime.ToString("MM.dd.yyyy HH:mm:ss") + "# and time_  < #" + finalTime.ToString("MM.dd.yyyy HH:mm:ss") + "#", "time_");
                        double num9 = 0.0;
                        double num10 = 0.0;
                        if (rowArray3.Length > 0)
                        {
                            foreach (cymerioDataSet.FuelReportRow row4 in rowArray3)
                            {
                                // Positive changes add up as refuelings; all others add up as
                                // drains, giving a negative sum.
                                if (row4.dValue > 0.0)
                                {
                                    num9 += row4.dValue;
                                }
                                else
                                {
                                    num10 += row4.dValue;
                                }
                            }
                        }
                        num12 = num9;
                        num13 = -num10;
                        if (row3["FuelBegin"] != DBNull.Value)
                        {
                            // Consumption is start + refueled − end, minus drained when drain
                            // subtraction is on. For example, start 50, refueled 20, end 45 and
                            // drained 5 give 20 with subtraction and 25 without.
                            row3.TotalFuelUse = ((row3.FuelBegin + num12) - row3.FuelEnd) - (this.UseDischargeInFuelrate * num13);
                        }
                        // A negative result, meaning the end level is above start plus recorded
                        // refueling, is clamped to 0.
                        if (row3.TotalFuelUse < 0.0)
                        {
                            row3.TotalFuelUse = 0.0;
                        }
                        row3.FuelUseAvg = 0.0;
                        // The average per 100 km is computed only for segments with distance: 3 L
                        // over 20 km gives 15. Only these segments add to the running TotalFuel,
                        // which is overwritten after the loop.
                        if (row3.Distance > 0.0)
                        {
                            row3.FuelUseAvg = (row3.TotalFuelUse * 100.0) / row3.Distance;
                            this._summar.TotalFuel += row3.TotalFuelUse;
                        }
                        // Processes pending UI messages so the form stays responsive during the
                        // loop.
                        Application.DoEvents();
                        num4 += row3.TotalFuelUse;
                        base.ReportProgressChanged(++num3);
                        // Deviation from the norm is set only when an average exists: 15 against a
                        // norm of 12 gives 3.
                        if (row3.FuelUseAvg > 0.0)
                        {
                            row3.DeviationFuel = row3.FuelUseAvg - row3.NormalFuel100;
                        }
                        row3.TypeAlgorythm = (int) this.algorythmType;
                    }
                    // Index count is the first row added for this vehicle.
                    FuelExpensesDataSet.KilometrageControlFuelDUTRow row5 = this.feDataSet.KilometrageControlFuelDUT[count];
                    double num14 = 0.0;
                    // The start level comes from this vehicle's first row, rounded to 2 places; it
                    // is 0 when the cell is DBNull.
                    if (row5["FuelBegin"] != DBNull.Value)
                    {
                        num14 = Math.Round(row5.FuelBegin, 2);
                    }
                    // The end level comes from the last row in the table, which is this vehicle's
                    // last segment because its rows were appended last.
                    row5 = this.feDataSet.KilometrageControlFuelDUT[this.feDataSet.KilometrageControlFuelDUT.Count - 1];
                    double num15 = 0.0;
                    if (row5["FuelEnd"] != DBNull.Value)
                    {
                        num15 = Math.Round(row5.FuelEnd, 2);
                    }
                    // Overwrites the per-segment total with first start level minus last end
                    // level, plus the external refueling value.
                    this._summar.TotalFuel = (num14 - num15) + Math.Round(this.valueFueling, 2);
                    this._summar.FuelNorma = fuelWayLiter;
                    // Litres per 100 km over the whole trip: 30 L over 250 km gives 12. Zero fuel
                    // or zero distance forces 0 instead of a result such as infinity or NaN.
                    this._summar.FuelAvg = (this._summar.TotalFuel / this._summar.TotalTravel) * 100.0;
                    if ((this._summar.TotalFuel == 0.0) || (this._summar.TotalTravel == 0.0))
                    {
                        this._summar.FuelAvg = 0.0;
                    }
                    // The norm becomes expected litres for the trip: 250 km at 12 L/100 km gives
                    // 30, so a TotalFuel of 33 leads to a Deviation of 3.
                    this._summar.FuelNorma = (this._summar.TotalTravel / 100.0) * this._summar.FuelNorma;
                    // Subtracts expected litres from the litres actually used.
                    this._summar.Deviation = this._summar.TotalFuel - this._summar.FuelNorma;
                }
            }
        }

        /// <summary>
        /// Returns fuel used between two GPS points as start level + refuelings − end level, taking
        /// the first FuelValue child of each point's dataview row: 60 + 15 − 50 = 25. Refuelings
        /// are summed over the inclusive time range, and only when the end point has a fuel value.
        /// A missing level counts as 0.
        /// </summary>
        private double FuelDebitBetweenDataGPS(int iBeginGPS, int iEndGPS)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            cymerioDataSet.dataviewRow rowWhere = Algorithm.CymerioDataSet.dataview.FindByDataGps_ID((long) iBeginGPS);
            cymerioDataSet.dataviewRow row2 = Algorithm.CymerioDataSet.dataview.FindByDataGps_ID((long) iEndGPS);
            cymerioDataSet.FuelValueRow[] childRows = (cymerioDataSet.FuelValueRow[]) rowWhere.GetChildRows("dataview_FuelValue");
            if (childRows.Length > 0)
            {
                num = childRows[0].Value;
            }
            childRows = (cymerioDataSet.FuelValueRow[]) row2.GetChildRows("dataview_FuelValue");
            if (childRows.Length > 0)
            {
                num2 = childRows[0].Value;
                cymerioDataSet.FuelReportRow[] rowArray = (cymerioDataSet.FuelReportRow[]) Algorithm.CymerioDataSet.FuelReport.Select("mobitel_id=" + this.m_row.Mobitel_ID.ToString() + " AND time_ >= #" + rowWhere.time.ToString("MM.dd.yyyy HH:mm:ss") + "# and time_  <= #" + row2.time.ToString("MM.dd.yyyy HH:mm:ss") + "#", "time_");
                if (rowArray.Length > 0)
                {
                    foreach (cymerioDataSet.FuelReportRow row3 in rowArray)
                    {
                        if (row3.dValue > 0.0)
                        {
                            num3 += row3.dValue;
                        }
                    }
                }
            }
            return (((num + num3) - num2));
        }

        /// <summary>
        /// Totals for one vehicle: summed segment distance, litres used, average per 100 km,
        /// expected litres and their difference, plus the vehicle id and the algorithm type.
        /// </summary>
        public struct Summary
        {
            public double TotalTravel;
            public double TotalFuel;
            public double FuelAvg;
            public double FuelNorma;
            public double Deviation;
            public int id;
            public int typeAlgo;
        }

        public struct SummaryDutDay
        {
            public double TotalDebit;
            public double TotalFuelAdd;
            public double TotalFuelSub;
            public double Distance;
            public TimeSpan TimeTotalWork;
            public TimeSpan TimeTotalMove;
            public TimeSpan TimeTotalWithEngineOnHour;
            public double FuelBegin;
            public double FuelEnd;
        }
    }
}
