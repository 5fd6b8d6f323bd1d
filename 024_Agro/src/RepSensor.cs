/*
 * Builds a table of attach and detach events for sensors whose identifier is packed into the eight
 * GPS sensor bytes. GetReport asks a subclass for each vehicle's bit field through
 * GetMobitelsStartLength. It then fetches valid GPS records one day at a time on a background
 * delegate while the previous day is analysed. AnalizData unpacks each record's identifier and
 * passes it to one of two filters, which debounce changes per start-bit and vehicle key and append
 * rows through AddRow. Subclasses supply names and states through SensorNameStateIdentify, and one
 * running DataForDataRow carries bounce counts and times across all days.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TrackControl.General;
using MySql.Data.MySqlClient;
using BaseReports.Procedure.Calibration;
using TrackControl.Reports;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Agro.Dictionaries;

namespace Agro
{
    /// <summary>
    /// Callers must subscribe ChangeStatusEvent and ChangeProgressBar before calling GetReport,
    /// because both are raised directly without a null check.
    /// </summary>
    public abstract class RepSensor : IReport
    {
        /// <summary>
        /// Bit position and bit width of the identifier field inside the 64-bit value built from
        /// Sensor1..Sensor8, one entry per vehicle.
        /// </summary>
        protected struct TTStartLen
        {
            public short StartBit;
            public short Length;
            public TTStartLen(short inpStartBit, short inpLength)
            {
                this.StartBit = inpStartBit;
                this.Length = inpLength;
            }
        }

        /// <summary>
        /// A differing reading is accepted only after the bounce counter exceeds this value.
        /// </summary>
        private const int POINTS_MAX_BOUNDS = 3;
        /// <summary>
        /// Upper limit on distinct unrecognised identifiers that get rows of their own; see
        /// LimitUnknownId.
        /// </summary>
        protected const int MAX_UNKNOWN_ID = 10;
        public event StatusMessage ChangeStatusEvent;
        public event ProgressBarValue ChangeProgressBar;
        
        /// <summary>
        /// Vehicle id mapped to its identifier bit field; filled by GetMobitelsStartLength and used
        /// both to filter the query and to unpack each record.
        /// </summary>
        protected Dictionary<int, TTStartLen> TT_SLs = new Dictionary<int, TTStartLen>();
        /// <summary>
        /// Last accepted state (0 or 1) per key made of start bit and vehicle id joined by an
        /// underscore, e.g. "16_42".
        /// </summary>
        protected Dictionary<string, short> Sensor_State = new Dictionary<string, short>();
        /// <summary>
        /// Same key as Sensor_State; holds the last reported identifier, used by the per-vehicle
        /// filter and the closing rows.
        /// </summary>
        protected Dictionary<string, UInt16> Sensor_Ident = new Dictionary<string, UInt16>();
        /// <summary>
        /// Cache from identifier to base id and display name, so each identifier is looked up in
        /// the dictionary once per report object.
        /// </summary>
        protected Dictionary<UInt16, SensorAtributs> Sensor_Atributs = new Dictionary<ushort, SensorAtributs>();
        protected System.Data.DataTable dtReport;
        protected string _SQL;
        protected DateTime _Start;
        protected DateTime _End;
        protected int _TT;
        /// <summary>
        /// Identifier kept by the per-aggregate and per-driver reports; any other identifier is
        /// zeroed before filtering.
        /// </summary>
        protected UInt16 _identSensor;
        /// <summary>
        /// Negated identifiers of unrecognised sensors that have already produced a row.
        /// </summary>
        private List<int> _UnknownId = new List<int>();

        /// <summary>
        /// Keeps the limit message to at most one showing per report object.
        /// </summary>
        private bool _UnknownIdMessageShown;
        protected ReportsList _RL;

        /// <summary>
        /// Running record shared by every analysed row: it holds the current values, cBounce (the
        /// count of consecutive readings that differ from the stored state) and timeEvent (the time
        /// of the first of them).
        /// </summary>
        protected struct DataForDataRow
        {
            public int TT;
            public int SensorInBase;
            public string SensorName;
            public UInt16 Identifier;
            public Int16 State;
            public int StartBit;
            public DateTime timeEvent;
            public int cBounce;
            public Int16 StopMove;

            public DataForDataRow(DateTime timeEventInit)
            {
                State = 0;
                TT = 0;
                SensorInBase = 0;
                Identifier = 0;
                StartBit = 0;
                cBounce = 0;
                timeEvent = timeEventInit;
                SensorName = "";
                StopMove = 0;
            }

        }

        /// <summary>
        /// These column names must match the ones AddRow writes.
        /// </summary>
        protected void CreateReportColumns()
        {
            dtReport.Columns.AddRange(new DataColumn[] {  new DataColumn("Mobitel_ID", typeof(int)),
                                                          new DataColumn("SensorInBase_Id", typeof(int)),
                                                          new DataColumn("SensorName", typeof(string)),
                                                          new DataColumn("Identifier", typeof(int)),
                                                          new DataColumn("StartBit", typeof(int)),
                                                          new DataColumn("State", typeof(int)),
                                                          new DataColumn("TimeEvent", typeof(System.DateTime)),
                                                          new DataColumn("StopMove",typeof(int))
                                                        }
                                       );
        }

        /// <summary>
        /// The base returns false, which makes GetReport return a table with columns only;
        /// subclasses fill TT_SLs and return true when a vehicle was found.
        /// </summary>
        protected virtual bool GetMobitelsStartLength()
        {
            return false;
        }

        /// <summary>
        /// Runs on a background thread through the MadeData delegate. Selects valid records inside
        /// the inclusive time window, limited to the vehicles in TT_SLs when there are any, ordered
        /// by vehicle and then time so that AnalizData sees each vehicle's records as one run.
        /// </summary>
        protected DataTable EnvokenGetData(int TT, DateTime DatStart, DateTime DatEnd)
        {
            DataTable dt;

            using (ConnectMySQL conn = new ConnectMySQL())
            {
                _SQL = "SELECT datagps.DataGps_ID,datagps.Mobitel_ID,datagps.Speed,datagps.Sensor1, datagps.Sensor2, datagps.Sensor3, datagps.Sensor4, datagps.Sensor5, datagps.Sensor6, datagps.Sensor7, datagps.Sensor8,FROM_UNIXTIME(datagps.UnixTime) as FromUT FROM  datagps WHERE datagps.UnixTime BETWEEN UNIX_TIMESTAMP(?TimeStart) AND UNIX_TIMESTAMP(?TimeEnd)";
                MySqlParameter[] parMySql = new MySqlParameter[] {
                                new MySqlParameter("?TimeStart",MySqlDbType.Datetime),
                                new MySqlParameter("?TimeEnd",MySqlDbType.Datetime)};
                parMySql[0].Value = DatStart;
                parMySql[1].Value = DatEnd;
                bool ff = true;
                // Builds " AND ( Mobitel_ID = a OR Mobitel_ID = b ...)" from the keys; the closing
                // bracket is added only when at least one key was written.
                foreach (KeyValuePair<int, TTStartLen> kvp in TT_SLs)
                {
                    if (ff)
                    {
                        _SQL += " AND ( datagps.Mobitel_ID = " + kvp.Key;
                        ff = false;
                    }
                    else
                    {
                        _SQL += " OR  datagps.Mobitel_ID = " + kvp.Key;
                    }
                }
                if (TT_SLs.Count > 0)
                {
                    _SQL += ")";
                }
                _SQL += " AND datagps.Valid = 1  ORDER BY datagps.Mobitel_ID,datagps.UnixTime";
                dt = conn.GetDataTable(_SQL, parMySql);
            }
            return dt;
        }
        /// <summary>
        /// Appends one report row from the running record and resets its bounce counter, so the
        /// next change starts counting from zero.
        /// </summary>
        protected void AddRow(ref DataForDataRow dfdr)
        {
            DataRow dr = dtReport.NewRow();
            dr["Mobitel_ID"] = dfdr.TT;
            dr["SensorInBase_Id"] = dfdr.SensorInBase;
            dr["SensorName"] = dfdr.SensorName;
            dr["Identifier"] = dfdr.Identifier;
            dr["State"] = dfdr.State;
            dr["StartBit"] = dfdr.StartBit;
            dr["TimeEvent"] = dfdr.timeEvent;
            dr["StopMove"] = dfdr.StopMove;
            dtReport.Rows.Add(dr);
            dfdr.cBounce = 0;
            // Unknown sensors carry a negative SensorInBase (see LimitUnknownId); recording it
            // here, once per value, is what counts them toward MAX_UNKNOWN_ID.
            if (dfdr.SensorInBase < 0 && !_UnknownId.Contains(dfdr.SensorInBase))
            {
                _UnknownId.Add(dfdr.SensorInBase);
            }
        }
        /// <summary>
        /// Processes one day's records in order, then clears the table. dfdr is passed by reference
        /// and persists between days, so a change that starts late on one day can be confirmed by
        /// records of the next.
        /// </summary>
        protected void AnalizData(DataTable dt, ref DataForDataRow dfdr)
        {
            if (dt.Rows.Count == 0)
                return;
            for (int ii = 0; ii < dt.Rows.Count; ii++)
            {
                // Packs the eight sensor bytes into one 64-bit value with Sensor1 in the highest
                // byte, e.g. Sensor1 = 1 with the rest 0 gives 1 << 56.
                ulong num = (ulong)Convert.ToInt32(dt.Rows[ii]["Sensor1"]);
                for (int jj = 2; jj < 9; jj++)
                {
                    num <<= 8;
                    num += (ulong)Convert.ToInt32(dt.Rows[ii]["Sensor" + jj]);
                }
                // A new vehicle must not inherit the previous vehicle's bounce count.
                if (dfdr.TT != Convert.ToInt32(dt.Rows[ii]["Mobitel_ID"]))
                {
                    dfdr.cBounce = 0;
                }
                // Only the first reading of a run sets the time, so a confirmed change is dated at
                // its first differing record rather than at the record that confirms it.
                if (dfdr.cBounce==0)
                {
                    dfdr.timeEvent = (DateTime)dt.Rows[ii]["FromUT"];
                }

                dfdr.TT = (Convert.ToInt32(dt.Rows[ii]["Mobitel_ID"]));
                dfdr.StartBit = TT_SLs[dfdr.TT].StartBit;
                // StopMove is 0 when the speed is 0 and 1 otherwise.
                dfdr.StopMove = (short)((Convert.ToInt32(dt.Rows[ii]["Speed"]) == 0 ? 0 : 1));
                dfdr.Identifier = Convert.ToUInt16(Calibrate.ulongSector(num, TT_SLs[dfdr.TT].Length, TT_SLs[dfdr.TT].StartBit));
                // A raw value of 1023 is handled exactly like 0, meaning no identifier.
                if (dfdr.Identifier == 1023)
                {
                    dfdr.Identifier = 0;
                }
                dfdr.SensorInBase = 0;
                dfdr.SensorName = "";
                if ((_RL == ReportsList.AGR_SENSOR_AGR) || (_RL == ReportsList.DRV_SENSOR_DRV))
                {  
                    // In per-aggregate and per-driver reports, any other identifier is treated as
                    // absent, so only the presence of _identSensor is tracked.
                    if ((dfdr.Identifier != 0 ) && (dfdr.Identifier != _identSensor))
                    {
                        dfdr.Identifier = 0;
                    }
                    WriteSensorStateFilterSensor(ref dfdr);
                }
                else
                {
                    WriteSensorStateFilterTT(ref dfdr);
                }
                // Keeps the window message loop running during a long analysis.
                Application.DoEvents();
            }
            dt.Clear();
        }
        /// <summary>
        /// Filter that tracks state only. The first record of a key always writes a row, and a
        /// differing state writes one only after debouncing. An equal state resets the counter,
        /// except that a record timed exactly at the report end writes a row again.
        /// </summary>
        protected void WriteSensorStateFilterSensor(ref DataForDataRow dfdr)
        {
            SensorNameStateIdentify(ref dfdr);
            string keyss = dfdr.StartBit.ToString() + "_" + dfdr.TT.ToString();
            if (Sensor_State.ContainsKey(keyss))
            {
                if (Sensor_State[keyss] != dfdr.State)
                {
                    // Trace with stored 0 and readings 1,1,1,1,1: cBounce goes 1,2,3,4, then the
                    // fifth reading sees 4 > 3, stores 1 and writes a row dated at the first
                    // reading; an equal reading in between resets the count.
                    if (dfdr.cBounce > POINTS_MAX_BOUNDS)
                    {
                        Sensor_State[keyss] = dfdr.State;
                        AddRow(ref dfdr);
                    }
                    else
                    {
                        dfdr.cBounce++;
                    }
                }
                else
                {
                    if (dfdr.timeEvent == _End)
                    {
                        AddRow(ref dfdr);
                    }
                    else
                    {
                        dfdr.cBounce = 0;
                    }
                }
            }
            else
            {
                Sensor_State.Add(keyss, dfdr.State);
                AddRow(ref dfdr);
            }
        }
        /// <summary>
        /// Filter that also tracks which identifier is present. A change of state, or a switch to
        /// another nonzero identifier, is debounced the same way as in
        /// WriteSensorStateFilterSensor.
        /// </summary>
        protected void WriteSensorStateFilterTT(ref DataForDataRow dfdr)
        {
            SensorNameStateIdentify(ref dfdr);
            string keyss = dfdr.StartBit.ToString() + "_" + dfdr.TT.ToString();
            if (Sensor_State.ContainsKey(keyss))
            {
                if ((Sensor_State[keyss] != dfdr.State) || ((Sensor_Ident[keyss] != dfdr.Identifier) && (dfdr.Identifier != 0)))
                {
                    if (dfdr.cBounce > POINTS_MAX_BOUNDS)
                    {
                        // A direct switch between identifiers writes two rows with the same time:
                        // first a state 0 row for the old identifier if it was present, then a
                        // state 1 row for the new one.
                        if ((Sensor_Ident[keyss] != dfdr.Identifier) && (dfdr.Identifier != 0))
                        {
                            UInt16 curIdent = dfdr.Identifier;
                            if (Sensor_State[keyss] == 1)
                            {
                                dfdr.Identifier = Sensor_Ident[keyss];
                                // Resolves the name and base id of the old identifier again before
                                // writing its closing row.
                                SensorNameStateIdentify(ref dfdr);
                                dfdr.State = 0;
                                AddRow(ref dfdr);
                            }
                            dfdr.State = 1;
                            dfdr.Identifier = curIdent;
                            Sensor_Ident[keyss] = dfdr.Identifier;
                            SensorNameStateIdentify(ref dfdr);
                            Sensor_State[keyss] = dfdr.State;
                            AddRow(ref dfdr);
                        }
                        else
                        {
                            if (Sensor_State[keyss] != dfdr.State)
                            {
                                Sensor_State[keyss] = dfdr.State;
                                AddRow(ref dfdr);
                            }
                            else
                            {
                                dfdr.cBounce = 0;
                            }
                        }
                    }
                    else
                    {
                        dfdr.cBounce++;
                    }
                }
                else
                {
                    if (dfdr.timeEvent == _End)
                    {
                        AddRow(ref dfdr);
                    }
                    else
                    {
                        dfdr.cBounce = 0;
                    }
                }
            }
            else
            {
                // The first record of a key seeds both dictionaries together, so later lookups by
                // key in Sensor_Ident find an entry.
                Sensor_Ident.Add(keyss, dfdr.Identifier);
                Sensor_State.Add(keyss, dfdr.State);
                AddRow(ref dfdr);
            }
        }
        /// <summary>
        /// Hook for subclasses to set State, SensorInBase and SensorName from Identifier; the base
        /// leaves them unchanged.
        /// </summary>
        protected virtual void SensorNameStateIdentify(ref DataForDataRow dfdr)
        {
        }

        // ограничивает число неопознанных сигналов
        protected void LimitUnknownId(ref DataForDataRow dfdr)
        {
            // An identifier already in the list keeps its rows after the limit is reached, while a
            // new one beyond the limit becomes "no sensor". Example: with 10 unknown ids recorded,
            // identifier 57 not among them is zeroed with State 0.
            if (!_UnknownId.Contains(-dfdr.Identifier) && _UnknownId.Count >= MAX_UNKNOWN_ID)
            {
                if (!_UnknownIdMessageShown)
                {
                    string caption = Properties.Resources.Restriction + ":" + RepSensor.MAX_UNKNOWN_ID;
                    XtraMessageBox.Show(Properties.Resources.ExceedLimit, caption);
                    _UnknownIdMessageShown = true;
                }
                dfdr.Identifier = 0;
                dfdr.SensorInBase = 0;
                dfdr.SensorName = "";
                dfdr.State = 0;
            }
            else
            {
                // Unknown identifiers are reported as present with a negative base id, e.g.
                // identifier 57 gives SensorInBase -57 and the name ID_57.
                dfdr.State = 1;
                dfdr.SensorInBase = -dfdr.Identifier;
                dfdr.SensorName = "ID_" + dfdr.Identifier.ToString();
            }
        }

        /// <summary>
        /// Creates the columns even when no vehicle qualifies. The progress maximum is the number
        /// of whole days plus one, and the current value is the count of analysed days.
        /// </summary>
        public virtual DataTable GetReport()
        {
            dtReport = new DataTable();
            ChangeStatusEvent(Properties.Resources.CreateReportsFields);
            CreateReportColumns();
            ChangeStatusEvent(Properties.Resources.SensorPresenceTest);

            if (GetMobitelsStartLength())
            {
                DataForDataRow dfdr = new DataForDataRow(_Start);

                ChangeStatusEvent(Properties.Resources.DataSelect);
                MadeData delEven = new MadeData(EnvokenGetData);
                DateTime Start = _Start;
                ChangeProgressBar(_End.Subtract(_Start).Days + 1);
                int ii = 0;
                // Fetching runs asynchronously one day ahead: while day N is analysed, day N+1 is
                // already loading. Each window ends one minute before midnight, or at the report end
                // if that comes first.
                IAsyncResult ar = delEven.BeginInvoke(_TT, Start, (Start.AddDays(1).AddMinutes(-1) < _End ? Start.AddDays(1).AddMinutes(-1) : _End), null, null);

                // Example: _Start 01.03 00:00 and _End 03.03 12:00 give the windows 01.03
                // 00:00–23:59, 02.03 00:00–23:59 and 03.03 00:00–12:00; the loop stops when Start
                // reaches 04.03.
                while (_End.Subtract(Start).TotalMinutes > 0)
                {
                    ii++;
                    while (!ar.IsCompleted)
                    {
                        Application.DoEvents();
                    }
                    // EndInvoke returns the loaded day, and the next fetch starts before analysis
                    // so the two overlap.
                    DataTable dtdrv = delEven.EndInvoke(ar);
                    Start = Start.AddDays(1);
                    ar = delEven.BeginInvoke(_TT, Start, (Start.AddDays(1).AddMinutes(-1) < _End ? Start.AddDays(1).AddMinutes(-1) : _End), null, null);

                    // Start has already been advanced, hence AddDays(-1) for the day shown.
                    ChangeStatusEvent(Properties.Resources.Analiz + " " + Start.AddDays(-1).ToString("dd.MM.yyyy"));

                    AnalizData(dtdrv, ref dfdr);
                    ChangeProgressBar(ii);
                }
                // The closing rows are dated at the report end, or at the current time when the
                // end lies in the future.
                if ((System.DateTime.Now.Subtract(_End)).TotalSeconds > 0)
                {
                    dfdr.timeEvent = _End;
                }
                else
                {
                    dfdr.timeEvent = System.DateTime.Now;
                }
                dfdr.StopMove = 0;
                // Every vehicle gets a closing row: the vehicle of the last record with that
                // record's values, each other one with its own start bit and its last reported
                // state and identifier.
                DataForDataRow last = dfdr;
                foreach (KeyValuePair<int, TTStartLen> kvp in TT_SLs)
                {
                    if (kvp.Key == last.TT)
                    {
                        AddRow(ref last);
                        continue;
                    }
                    string keyss = kvp.Value.StartBit.ToString() + "_" + kvp.Key.ToString();
                    dfdr.TT = kvp.Key;
                    dfdr.StartBit = kvp.Value.StartBit;
                    dfdr.Identifier = 0;
                    // A vehicle whose last state is 1 repeats its stored identifier, or
                    // _identSensor when none is stored; other vehicles get identifier 0.
                    if (Sensor_State.ContainsKey(keyss) && Sensor_State[keyss] == 1)
                        dfdr.Identifier = Sensor_Ident.ContainsKey(keyss) ? Sensor_Ident[keyss] : _identSensor;
                    SensorNameStateIdentify(ref dfdr);
                    AddRow(ref dfdr);
                }
            }
            ChangeProgressBar(-1);
            return dtReport;
        }

        public delegate DataTable MadeData(int TT, System.DateTime DatStart, System.DateTime DatEnd);
    }
}
