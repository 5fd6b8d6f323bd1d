// Typed DataSet CheckZonesDataSet (the designer file was not in the copy): the tables and columns its algorithms and tabs use,
// in the typed-DataSet style of LocalCache.cymerioDataSet.
using System;
using System.Data;

namespace ReportsOnCheckZones
{
    [Serializable]
    public partial class CheckZonesDataSet : DataSet
    {
        private CZ_DetailedDataTable tableCZ_Detailed;
        private FuelCZ_DUT_SymetecDataTable tableFuelCZ_DUT_Symetec;
        private FuelCZ_DRT_SymetecDataTable tableFuelCZ_DRT_Symetec;

        public CheckZonesDataSet()
        {
            DataSetName = "CheckZonesDataSet";
            tableCZ_Detailed = new CZ_DetailedDataTable();
            Tables.Add(tableCZ_Detailed);
            tableFuelCZ_DUT_Symetec = new FuelCZ_DUT_SymetecDataTable();
            Tables.Add(tableFuelCZ_DUT_Symetec);
            tableFuelCZ_DRT_Symetec = new FuelCZ_DRT_SymetecDataTable();
            Tables.Add(tableFuelCZ_DRT_Symetec);
        }

        public CZ_DetailedDataTable CZ_Detailed { get { return tableCZ_Detailed; } }

        public FuelCZ_DUT_SymetecDataTable FuelCZ_DUT_Symetec { get { return tableFuelCZ_DUT_Symetec; } }

        public FuelCZ_DRT_SymetecDataTable FuelCZ_DRT_Symetec { get { return tableFuelCZ_DRT_Symetec; } }

        public delegate void CZ_DetailedRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class CZ_DetailedDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnMobitel_ID;
            private DataColumn columnNameCZ1;
            private DataColumn columnNameCZ2;
            private DataColumn columnCrossTimeCZ1;
            private DataColumn columnCrossTimeCZ2;
            private DataColumn columnTravelTime;
            private DataColumn columnMotionTravelTime;
            private DataColumn columnParkingTime;
            private DataColumn columnTravel;
            private DataColumn columnAverageSpeed;
            private DataColumn columnMaxSpeed;
            private DataColumn columnZonesID;
            private DataColumn columnTransport;

            public CZ_DetailedDataTable()
            {
                TableName = "CZ_Detailed";
                columnMobitel_ID = new DataColumn("Mobitel_ID", typeof(int));
                Columns.Add(columnMobitel_ID);
                columnNameCZ1 = new DataColumn("NameCZ1", typeof(string));
                Columns.Add(columnNameCZ1);
                columnNameCZ2 = new DataColumn("NameCZ2", typeof(string));
                Columns.Add(columnNameCZ2);
                columnCrossTimeCZ1 = new DataColumn("CrossTimeCZ1", typeof(DateTime));
                Columns.Add(columnCrossTimeCZ1);
                columnCrossTimeCZ2 = new DataColumn("CrossTimeCZ2", typeof(DateTime));
                Columns.Add(columnCrossTimeCZ2);
                columnTravelTime = new DataColumn("TravelTime", typeof(TimeSpan));
                Columns.Add(columnTravelTime);
                columnMotionTravelTime = new DataColumn("MotionTravelTime", typeof(TimeSpan));
                Columns.Add(columnMotionTravelTime);
                columnParkingTime = new DataColumn("ParkingTime", typeof(TimeSpan));
                Columns.Add(columnParkingTime);
                columnTravel = new DataColumn("Travel", typeof(float));
                Columns.Add(columnTravel);
                columnAverageSpeed = new DataColumn("AverageSpeed", typeof(float));
                Columns.Add(columnAverageSpeed);
                columnMaxSpeed = new DataColumn("MaxSpeed", typeof(float));
                Columns.Add(columnMaxSpeed);
                columnZonesID = new DataColumn("ZonesID", typeof(int));
                Columns.Add(columnZonesID);
                columnTransport = new DataColumn("Transport", typeof(string));
                Columns.Add(columnTransport);
            }

            public DataColumn Mobitel_IDColumn { get { return columnMobitel_ID; } }
            public DataColumn NameCZ1Column { get { return columnNameCZ1; } }
            public DataColumn NameCZ2Column { get { return columnNameCZ2; } }
            public DataColumn CrossTimeCZ1Column { get { return columnCrossTimeCZ1; } }
            public DataColumn CrossTimeCZ2Column { get { return columnCrossTimeCZ2; } }
            public DataColumn TravelTimeColumn { get { return columnTravelTime; } }
            public DataColumn MotionTravelTimeColumn { get { return columnMotionTravelTime; } }
            public DataColumn ParkingTimeColumn { get { return columnParkingTime; } }
            public DataColumn TravelColumn { get { return columnTravel; } }
            public DataColumn AverageSpeedColumn { get { return columnAverageSpeed; } }
            public DataColumn MaxSpeedColumn { get { return columnMaxSpeed; } }
            public DataColumn ZonesIDColumn { get { return columnZonesID; } }
            public DataColumn TransportColumn { get { return columnTransport; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public CZ_DetailedRow this[int index] { get { return (CZ_DetailedRow)Rows[index]; } }

            public CZ_DetailedRow NewCZ_DetailedRow() { return (CZ_DetailedRow)NewRow(); }

            public void AddCZ_DetailedRow(CZ_DetailedRow row) { Rows.Add(row); }

            public void RemoveCZ_DetailedRow(CZ_DetailedRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new CZ_DetailedDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CZ_DetailedRow(builder); }

            protected override Type GetRowType() { return typeof(CZ_DetailedRow); }
        }

        public partial class CZ_DetailedRow : DataRow
        {
            private readonly CZ_DetailedDataTable tableCZ_Detailed;

            internal CZ_DetailedRow(DataRowBuilder rb) : base(rb)
            {
                tableCZ_Detailed = (CZ_DetailedDataTable)Table;
            }

            public int Mobitel_ID
            {
                get
                {
                    try { return (int)this[tableCZ_Detailed.Mobitel_IDColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_ID' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.Mobitel_IDColumn] = value; }
            }

            public bool IsMobitel_IDNull() { return IsNull(tableCZ_Detailed.Mobitel_IDColumn); }

            public void SetMobitel_IDNull() { this[tableCZ_Detailed.Mobitel_IDColumn] = Convert.DBNull; }

            public string NameCZ1
            {
                get
                {
                    try { return (string)this[tableCZ_Detailed.NameCZ1Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCZ1' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.NameCZ1Column] = value; }
            }

            public bool IsNameCZ1Null() { return IsNull(tableCZ_Detailed.NameCZ1Column); }

            public void SetNameCZ1Null() { this[tableCZ_Detailed.NameCZ1Column] = Convert.DBNull; }

            public string NameCZ2
            {
                get
                {
                    try { return (string)this[tableCZ_Detailed.NameCZ2Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCZ2' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.NameCZ2Column] = value; }
            }

            public bool IsNameCZ2Null() { return IsNull(tableCZ_Detailed.NameCZ2Column); }

            public void SetNameCZ2Null() { this[tableCZ_Detailed.NameCZ2Column] = Convert.DBNull; }

            public DateTime CrossTimeCZ1
            {
                get
                {
                    try { return (DateTime)this[tableCZ_Detailed.CrossTimeCZ1Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CrossTimeCZ1' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.CrossTimeCZ1Column] = value; }
            }

            public bool IsCrossTimeCZ1Null() { return IsNull(tableCZ_Detailed.CrossTimeCZ1Column); }

            public void SetCrossTimeCZ1Null() { this[tableCZ_Detailed.CrossTimeCZ1Column] = Convert.DBNull; }

            public DateTime CrossTimeCZ2
            {
                get
                {
                    try { return (DateTime)this[tableCZ_Detailed.CrossTimeCZ2Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CrossTimeCZ2' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.CrossTimeCZ2Column] = value; }
            }

            public bool IsCrossTimeCZ2Null() { return IsNull(tableCZ_Detailed.CrossTimeCZ2Column); }

            public void SetCrossTimeCZ2Null() { this[tableCZ_Detailed.CrossTimeCZ2Column] = Convert.DBNull; }

            public TimeSpan TravelTime
            {
                get
                {
                    try { return (TimeSpan)this[tableCZ_Detailed.TravelTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TravelTime' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.TravelTimeColumn] = value; }
            }

            public bool IsTravelTimeNull() { return IsNull(tableCZ_Detailed.TravelTimeColumn); }

            public void SetTravelTimeNull() { this[tableCZ_Detailed.TravelTimeColumn] = Convert.DBNull; }

            public TimeSpan MotionTravelTime
            {
                get
                {
                    try { return (TimeSpan)this[tableCZ_Detailed.MotionTravelTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MotionTravelTime' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.MotionTravelTimeColumn] = value; }
            }

            public bool IsMotionTravelTimeNull() { return IsNull(tableCZ_Detailed.MotionTravelTimeColumn); }

            public void SetMotionTravelTimeNull() { this[tableCZ_Detailed.MotionTravelTimeColumn] = Convert.DBNull; }

            public TimeSpan ParkingTime
            {
                get
                {
                    try { return (TimeSpan)this[tableCZ_Detailed.ParkingTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ParkingTime' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.ParkingTimeColumn] = value; }
            }

            public bool IsParkingTimeNull() { return IsNull(tableCZ_Detailed.ParkingTimeColumn); }

            public void SetParkingTimeNull() { this[tableCZ_Detailed.ParkingTimeColumn] = Convert.DBNull; }

            public float Travel
            {
                get
                {
                    try { return (float)this[tableCZ_Detailed.TravelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Travel' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.TravelColumn] = value; }
            }

            public bool IsTravelNull() { return IsNull(tableCZ_Detailed.TravelColumn); }

            public void SetTravelNull() { this[tableCZ_Detailed.TravelColumn] = Convert.DBNull; }

            public float AverageSpeed
            {
                get
                {
                    try { return (float)this[tableCZ_Detailed.AverageSpeedColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AverageSpeed' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.AverageSpeedColumn] = value; }
            }

            public bool IsAverageSpeedNull() { return IsNull(tableCZ_Detailed.AverageSpeedColumn); }

            public void SetAverageSpeedNull() { this[tableCZ_Detailed.AverageSpeedColumn] = Convert.DBNull; }

            public float MaxSpeed
            {
                get
                {
                    try { return (float)this[tableCZ_Detailed.MaxSpeedColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MaxSpeed' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.MaxSpeedColumn] = value; }
            }

            public bool IsMaxSpeedNull() { return IsNull(tableCZ_Detailed.MaxSpeedColumn); }

            public void SetMaxSpeedNull() { this[tableCZ_Detailed.MaxSpeedColumn] = Convert.DBNull; }

            public int ZonesID
            {
                get
                {
                    try { return (int)this[tableCZ_Detailed.ZonesIDColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ZonesID' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.ZonesIDColumn] = value; }
            }

            public bool IsZonesIDNull() { return IsNull(tableCZ_Detailed.ZonesIDColumn); }

            public void SetZonesIDNull() { this[tableCZ_Detailed.ZonesIDColumn] = Convert.DBNull; }

            public string Transport
            {
                get
                {
                    try { return (string)this[tableCZ_Detailed.TransportColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Transport' in table 'CZ_Detailed' is DBNull.", e); }
                }
                set { this[tableCZ_Detailed.TransportColumn] = value; }
            }

            public bool IsTransportNull() { return IsNull(tableCZ_Detailed.TransportColumn); }

            public void SetTransportNull() { this[tableCZ_Detailed.TransportColumn] = Convert.DBNull; }

        }

        public delegate void FuelCZ_DUT_SymetecRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class FuelCZ_DUT_SymetecDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnMobitel_ID;
            private DataColumn columnNameCZ1;
            private DataColumn columnNameCZ2;
            private DataColumn columnCrossTimeCZ1;
            private DataColumn columnCrossTimeCZ2;
            private DataColumn columnTravelTime;
            private DataColumn columnMotionTravelTime;
            private DataColumn columnTravel;
            private DataColumn columnAverageSpeed;
            private DataColumn columnBeginFuelLevel;
            private DataColumn columnEndFuelLevel;
            private DataColumn columnTotalFueling;
            private DataColumn columnTotalFuelDischarge;
            private DataColumn columnTotalFuelRate;

            public FuelCZ_DUT_SymetecDataTable()
            {
                TableName = "FuelCZ_DUT_Symetec";
                columnMobitel_ID = new DataColumn("Mobitel_ID", typeof(int));
                Columns.Add(columnMobitel_ID);
                columnNameCZ1 = new DataColumn("NameCZ1", typeof(string));
                Columns.Add(columnNameCZ1);
                columnNameCZ2 = new DataColumn("NameCZ2", typeof(string));
                Columns.Add(columnNameCZ2);
                columnCrossTimeCZ1 = new DataColumn("CrossTimeCZ1", typeof(DateTime));
                Columns.Add(columnCrossTimeCZ1);
                columnCrossTimeCZ2 = new DataColumn("CrossTimeCZ2", typeof(DateTime));
                Columns.Add(columnCrossTimeCZ2);
                columnTravelTime = new DataColumn("TravelTime", typeof(float));
                Columns.Add(columnTravelTime);
                columnMotionTravelTime = new DataColumn("MotionTravelTime", typeof(float));
                Columns.Add(columnMotionTravelTime);
                columnTravel = new DataColumn("Travel", typeof(float));
                Columns.Add(columnTravel);
                columnAverageSpeed = new DataColumn("AverageSpeed", typeof(float));
                Columns.Add(columnAverageSpeed);
                columnBeginFuelLevel = new DataColumn("BeginFuelLevel", typeof(float));
                Columns.Add(columnBeginFuelLevel);
                columnEndFuelLevel = new DataColumn("EndFuelLevel", typeof(float));
                Columns.Add(columnEndFuelLevel);
                columnTotalFueling = new DataColumn("TotalFueling", typeof(float));
                Columns.Add(columnTotalFueling);
                columnTotalFuelDischarge = new DataColumn("TotalFuelDischarge", typeof(float));
                Columns.Add(columnTotalFuelDischarge);
                columnTotalFuelRate = new DataColumn("TotalFuelRate", typeof(float));
                Columns.Add(columnTotalFuelRate);
            }

            public DataColumn Mobitel_IDColumn { get { return columnMobitel_ID; } }
            public DataColumn NameCZ1Column { get { return columnNameCZ1; } }
            public DataColumn NameCZ2Column { get { return columnNameCZ2; } }
            public DataColumn CrossTimeCZ1Column { get { return columnCrossTimeCZ1; } }
            public DataColumn CrossTimeCZ2Column { get { return columnCrossTimeCZ2; } }
            public DataColumn TravelTimeColumn { get { return columnTravelTime; } }
            public DataColumn MotionTravelTimeColumn { get { return columnMotionTravelTime; } }
            public DataColumn TravelColumn { get { return columnTravel; } }
            public DataColumn AverageSpeedColumn { get { return columnAverageSpeed; } }
            public DataColumn BeginFuelLevelColumn { get { return columnBeginFuelLevel; } }
            public DataColumn EndFuelLevelColumn { get { return columnEndFuelLevel; } }
            public DataColumn TotalFuelingColumn { get { return columnTotalFueling; } }
            public DataColumn TotalFuelDischargeColumn { get { return columnTotalFuelDischarge; } }
            public DataColumn TotalFuelRateColumn { get { return columnTotalFuelRate; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public FuelCZ_DUT_SymetecRow this[int index] { get { return (FuelCZ_DUT_SymetecRow)Rows[index]; } }

            public FuelCZ_DUT_SymetecRow NewFuelCZ_DUT_SymetecRow() { return (FuelCZ_DUT_SymetecRow)NewRow(); }

            public void AddFuelCZ_DUT_SymetecRow(FuelCZ_DUT_SymetecRow row) { Rows.Add(row); }

            public void RemoveFuelCZ_DUT_SymetecRow(FuelCZ_DUT_SymetecRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new FuelCZ_DUT_SymetecDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FuelCZ_DUT_SymetecRow(builder); }

            protected override Type GetRowType() { return typeof(FuelCZ_DUT_SymetecRow); }
        }

        public partial class FuelCZ_DUT_SymetecRow : DataRow
        {
            private readonly FuelCZ_DUT_SymetecDataTable tableFuelCZ_DUT_Symetec;

            internal FuelCZ_DUT_SymetecRow(DataRowBuilder rb) : base(rb)
            {
                tableFuelCZ_DUT_Symetec = (FuelCZ_DUT_SymetecDataTable)Table;
            }

            public int Mobitel_ID
            {
                get
                {
                    try { return (int)this[tableFuelCZ_DUT_Symetec.Mobitel_IDColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_ID' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.Mobitel_IDColumn] = value; }
            }

            public bool IsMobitel_IDNull() { return IsNull(tableFuelCZ_DUT_Symetec.Mobitel_IDColumn); }

            public void SetMobitel_IDNull() { this[tableFuelCZ_DUT_Symetec.Mobitel_IDColumn] = Convert.DBNull; }

            public string NameCZ1
            {
                get
                {
                    try { return (string)this[tableFuelCZ_DUT_Symetec.NameCZ1Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCZ1' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.NameCZ1Column] = value; }
            }

            public bool IsNameCZ1Null() { return IsNull(tableFuelCZ_DUT_Symetec.NameCZ1Column); }

            public void SetNameCZ1Null() { this[tableFuelCZ_DUT_Symetec.NameCZ1Column] = Convert.DBNull; }

            public string NameCZ2
            {
                get
                {
                    try { return (string)this[tableFuelCZ_DUT_Symetec.NameCZ2Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCZ2' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.NameCZ2Column] = value; }
            }

            public bool IsNameCZ2Null() { return IsNull(tableFuelCZ_DUT_Symetec.NameCZ2Column); }

            public void SetNameCZ2Null() { this[tableFuelCZ_DUT_Symetec.NameCZ2Column] = Convert.DBNull; }

            public DateTime CrossTimeCZ1
            {
                get
                {
                    try { return (DateTime)this[tableFuelCZ_DUT_Symetec.CrossTimeCZ1Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CrossTimeCZ1' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.CrossTimeCZ1Column] = value; }
            }

            public bool IsCrossTimeCZ1Null() { return IsNull(tableFuelCZ_DUT_Symetec.CrossTimeCZ1Column); }

            public void SetCrossTimeCZ1Null() { this[tableFuelCZ_DUT_Symetec.CrossTimeCZ1Column] = Convert.DBNull; }

            public DateTime CrossTimeCZ2
            {
                get
                {
                    try { return (DateTime)this[tableFuelCZ_DUT_Symetec.CrossTimeCZ2Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CrossTimeCZ2' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.CrossTimeCZ2Column] = value; }
            }

            public bool IsCrossTimeCZ2Null() { return IsNull(tableFuelCZ_DUT_Symetec.CrossTimeCZ2Column); }

            public void SetCrossTimeCZ2Null() { this[tableFuelCZ_DUT_Symetec.CrossTimeCZ2Column] = Convert.DBNull; }

            public float TravelTime
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.TravelTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TravelTime' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.TravelTimeColumn] = value; }
            }

            public bool IsTravelTimeNull() { return IsNull(tableFuelCZ_DUT_Symetec.TravelTimeColumn); }

            public void SetTravelTimeNull() { this[tableFuelCZ_DUT_Symetec.TravelTimeColumn] = Convert.DBNull; }

            public float MotionTravelTime
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.MotionTravelTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MotionTravelTime' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.MotionTravelTimeColumn] = value; }
            }

            public bool IsMotionTravelTimeNull() { return IsNull(tableFuelCZ_DUT_Symetec.MotionTravelTimeColumn); }

            public void SetMotionTravelTimeNull() { this[tableFuelCZ_DUT_Symetec.MotionTravelTimeColumn] = Convert.DBNull; }

            public float Travel
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.TravelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Travel' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.TravelColumn] = value; }
            }

            public bool IsTravelNull() { return IsNull(tableFuelCZ_DUT_Symetec.TravelColumn); }

            public void SetTravelNull() { this[tableFuelCZ_DUT_Symetec.TravelColumn] = Convert.DBNull; }

            public float AverageSpeed
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.AverageSpeedColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AverageSpeed' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.AverageSpeedColumn] = value; }
            }

            public bool IsAverageSpeedNull() { return IsNull(tableFuelCZ_DUT_Symetec.AverageSpeedColumn); }

            public void SetAverageSpeedNull() { this[tableFuelCZ_DUT_Symetec.AverageSpeedColumn] = Convert.DBNull; }

            public float BeginFuelLevel
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.BeginFuelLevelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'BeginFuelLevel' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.BeginFuelLevelColumn] = value; }
            }

            public bool IsBeginFuelLevelNull() { return IsNull(tableFuelCZ_DUT_Symetec.BeginFuelLevelColumn); }

            public void SetBeginFuelLevelNull() { this[tableFuelCZ_DUT_Symetec.BeginFuelLevelColumn] = Convert.DBNull; }

            public float EndFuelLevel
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.EndFuelLevelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'EndFuelLevel' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.EndFuelLevelColumn] = value; }
            }

            public bool IsEndFuelLevelNull() { return IsNull(tableFuelCZ_DUT_Symetec.EndFuelLevelColumn); }

            public void SetEndFuelLevelNull() { this[tableFuelCZ_DUT_Symetec.EndFuelLevelColumn] = Convert.DBNull; }

            public float TotalFueling
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.TotalFuelingColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFueling' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.TotalFuelingColumn] = value; }
            }

            public bool IsTotalFuelingNull() { return IsNull(tableFuelCZ_DUT_Symetec.TotalFuelingColumn); }

            public void SetTotalFuelingNull() { this[tableFuelCZ_DUT_Symetec.TotalFuelingColumn] = Convert.DBNull; }

            public float TotalFuelDischarge
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.TotalFuelDischargeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelDischarge' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.TotalFuelDischargeColumn] = value; }
            }

            public bool IsTotalFuelDischargeNull() { return IsNull(tableFuelCZ_DUT_Symetec.TotalFuelDischargeColumn); }

            public void SetTotalFuelDischargeNull() { this[tableFuelCZ_DUT_Symetec.TotalFuelDischargeColumn] = Convert.DBNull; }

            public float TotalFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DUT_Symetec.TotalFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelRate' in table 'FuelCZ_DUT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DUT_Symetec.TotalFuelRateColumn] = value; }
            }

            public bool IsTotalFuelRateNull() { return IsNull(tableFuelCZ_DUT_Symetec.TotalFuelRateColumn); }

            public void SetTotalFuelRateNull() { this[tableFuelCZ_DUT_Symetec.TotalFuelRateColumn] = Convert.DBNull; }

        }

        public delegate void FuelCZ_DRT_SymetecRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class FuelCZ_DRT_SymetecDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnMobitel_ID;
            private DataColumn columnNameCZ1;
            private DataColumn columnNameCZ2;
            private DataColumn columnCrossTimeCZ1;
            private DataColumn columnCrossTimeCZ2;
            private DataColumn columnTravelTime;
            private DataColumn columnTravel;
            private DataColumn columnAverageSpeed;
            private DataColumn columnMotionFuelRate;
            private DataColumn columnMotionAverageFuelRate;
            private DataColumn columnParkingFuelRate;
            private DataColumn columnParkingAverageFuelRate;
            private DataColumn columnAverageFuelRate;
            private DataColumn columnParkingTimeWithEngineOn;
            private DataColumn columnTotalFuelRate;

            public FuelCZ_DRT_SymetecDataTable()
            {
                TableName = "FuelCZ_DRT_Symetec";
                columnMobitel_ID = new DataColumn("Mobitel_ID", typeof(int));
                Columns.Add(columnMobitel_ID);
                columnNameCZ1 = new DataColumn("NameCZ1", typeof(string));
                Columns.Add(columnNameCZ1);
                columnNameCZ2 = new DataColumn("NameCZ2", typeof(string));
                Columns.Add(columnNameCZ2);
                columnCrossTimeCZ1 = new DataColumn("CrossTimeCZ1", typeof(DateTime));
                Columns.Add(columnCrossTimeCZ1);
                columnCrossTimeCZ2 = new DataColumn("CrossTimeCZ2", typeof(DateTime));
                Columns.Add(columnCrossTimeCZ2);
                columnTravelTime = new DataColumn("TravelTime", typeof(float));
                Columns.Add(columnTravelTime);
                columnTravel = new DataColumn("Travel", typeof(float));
                Columns.Add(columnTravel);
                columnAverageSpeed = new DataColumn("AverageSpeed", typeof(float));
                Columns.Add(columnAverageSpeed);
                columnMotionFuelRate = new DataColumn("MotionFuelRate", typeof(float));
                Columns.Add(columnMotionFuelRate);
                columnMotionAverageFuelRate = new DataColumn("MotionAverageFuelRate", typeof(float));
                Columns.Add(columnMotionAverageFuelRate);
                columnParkingFuelRate = new DataColumn("ParkingFuelRate", typeof(float));
                Columns.Add(columnParkingFuelRate);
                columnParkingAverageFuelRate = new DataColumn("ParkingAverageFuelRate", typeof(float));
                Columns.Add(columnParkingAverageFuelRate);
                columnAverageFuelRate = new DataColumn("AverageFuelRate", typeof(float));
                Columns.Add(columnAverageFuelRate);
                columnParkingTimeWithEngineOn = new DataColumn("ParkingTimeWithEngineOn", typeof(float));
                Columns.Add(columnParkingTimeWithEngineOn);
                columnTotalFuelRate = new DataColumn("TotalFuelRate", typeof(float));
                Columns.Add(columnTotalFuelRate);
            }

            public DataColumn Mobitel_IDColumn { get { return columnMobitel_ID; } }
            public DataColumn NameCZ1Column { get { return columnNameCZ1; } }
            public DataColumn NameCZ2Column { get { return columnNameCZ2; } }
            public DataColumn CrossTimeCZ1Column { get { return columnCrossTimeCZ1; } }
            public DataColumn CrossTimeCZ2Column { get { return columnCrossTimeCZ2; } }
            public DataColumn TravelTimeColumn { get { return columnTravelTime; } }
            public DataColumn TravelColumn { get { return columnTravel; } }
            public DataColumn AverageSpeedColumn { get { return columnAverageSpeed; } }
            public DataColumn MotionFuelRateColumn { get { return columnMotionFuelRate; } }
            public DataColumn MotionAverageFuelRateColumn { get { return columnMotionAverageFuelRate; } }
            public DataColumn ParkingFuelRateColumn { get { return columnParkingFuelRate; } }
            public DataColumn ParkingAverageFuelRateColumn { get { return columnParkingAverageFuelRate; } }
            public DataColumn AverageFuelRateColumn { get { return columnAverageFuelRate; } }
            public DataColumn ParkingTimeWithEngineOnColumn { get { return columnParkingTimeWithEngineOn; } }
            public DataColumn TotalFuelRateColumn { get { return columnTotalFuelRate; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public FuelCZ_DRT_SymetecRow this[int index] { get { return (FuelCZ_DRT_SymetecRow)Rows[index]; } }

            public FuelCZ_DRT_SymetecRow NewFuelCZ_DRT_SymetecRow() { return (FuelCZ_DRT_SymetecRow)NewRow(); }

            public void AddFuelCZ_DRT_SymetecRow(FuelCZ_DRT_SymetecRow row) { Rows.Add(row); }

            public void RemoveFuelCZ_DRT_SymetecRow(FuelCZ_DRT_SymetecRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new FuelCZ_DRT_SymetecDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FuelCZ_DRT_SymetecRow(builder); }

            protected override Type GetRowType() { return typeof(FuelCZ_DRT_SymetecRow); }
        }

        public partial class FuelCZ_DRT_SymetecRow : DataRow
        {
            private readonly FuelCZ_DRT_SymetecDataTable tableFuelCZ_DRT_Symetec;

            internal FuelCZ_DRT_SymetecRow(DataRowBuilder rb) : base(rb)
            {
                tableFuelCZ_DRT_Symetec = (FuelCZ_DRT_SymetecDataTable)Table;
            }

            public int Mobitel_ID
            {
                get
                {
                    try { return (int)this[tableFuelCZ_DRT_Symetec.Mobitel_IDColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_ID' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.Mobitel_IDColumn] = value; }
            }

            public bool IsMobitel_IDNull() { return IsNull(tableFuelCZ_DRT_Symetec.Mobitel_IDColumn); }

            public void SetMobitel_IDNull() { this[tableFuelCZ_DRT_Symetec.Mobitel_IDColumn] = Convert.DBNull; }

            public string NameCZ1
            {
                get
                {
                    try { return (string)this[tableFuelCZ_DRT_Symetec.NameCZ1Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCZ1' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.NameCZ1Column] = value; }
            }

            public bool IsNameCZ1Null() { return IsNull(tableFuelCZ_DRT_Symetec.NameCZ1Column); }

            public void SetNameCZ1Null() { this[tableFuelCZ_DRT_Symetec.NameCZ1Column] = Convert.DBNull; }

            public string NameCZ2
            {
                get
                {
                    try { return (string)this[tableFuelCZ_DRT_Symetec.NameCZ2Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCZ2' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.NameCZ2Column] = value; }
            }

            public bool IsNameCZ2Null() { return IsNull(tableFuelCZ_DRT_Symetec.NameCZ2Column); }

            public void SetNameCZ2Null() { this[tableFuelCZ_DRT_Symetec.NameCZ2Column] = Convert.DBNull; }

            public DateTime CrossTimeCZ1
            {
                get
                {
                    try { return (DateTime)this[tableFuelCZ_DRT_Symetec.CrossTimeCZ1Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CrossTimeCZ1' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.CrossTimeCZ1Column] = value; }
            }

            public bool IsCrossTimeCZ1Null() { return IsNull(tableFuelCZ_DRT_Symetec.CrossTimeCZ1Column); }

            public void SetCrossTimeCZ1Null() { this[tableFuelCZ_DRT_Symetec.CrossTimeCZ1Column] = Convert.DBNull; }

            public DateTime CrossTimeCZ2
            {
                get
                {
                    try { return (DateTime)this[tableFuelCZ_DRT_Symetec.CrossTimeCZ2Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CrossTimeCZ2' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.CrossTimeCZ2Column] = value; }
            }

            public bool IsCrossTimeCZ2Null() { return IsNull(tableFuelCZ_DRT_Symetec.CrossTimeCZ2Column); }

            public void SetCrossTimeCZ2Null() { this[tableFuelCZ_DRT_Symetec.CrossTimeCZ2Column] = Convert.DBNull; }

            public float TravelTime
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.TravelTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TravelTime' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.TravelTimeColumn] = value; }
            }

            public bool IsTravelTimeNull() { return IsNull(tableFuelCZ_DRT_Symetec.TravelTimeColumn); }

            public void SetTravelTimeNull() { this[tableFuelCZ_DRT_Symetec.TravelTimeColumn] = Convert.DBNull; }

            public float Travel
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.TravelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Travel' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.TravelColumn] = value; }
            }

            public bool IsTravelNull() { return IsNull(tableFuelCZ_DRT_Symetec.TravelColumn); }

            public void SetTravelNull() { this[tableFuelCZ_DRT_Symetec.TravelColumn] = Convert.DBNull; }

            public float AverageSpeed
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.AverageSpeedColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AverageSpeed' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.AverageSpeedColumn] = value; }
            }

            public bool IsAverageSpeedNull() { return IsNull(tableFuelCZ_DRT_Symetec.AverageSpeedColumn); }

            public void SetAverageSpeedNull() { this[tableFuelCZ_DRT_Symetec.AverageSpeedColumn] = Convert.DBNull; }

            public float MotionFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.MotionFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MotionFuelRate' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.MotionFuelRateColumn] = value; }
            }

            public bool IsMotionFuelRateNull() { return IsNull(tableFuelCZ_DRT_Symetec.MotionFuelRateColumn); }

            public void SetMotionFuelRateNull() { this[tableFuelCZ_DRT_Symetec.MotionFuelRateColumn] = Convert.DBNull; }

            public float MotionAverageFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.MotionAverageFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MotionAverageFuelRate' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.MotionAverageFuelRateColumn] = value; }
            }

            public bool IsMotionAverageFuelRateNull() { return IsNull(tableFuelCZ_DRT_Symetec.MotionAverageFuelRateColumn); }

            public void SetMotionAverageFuelRateNull() { this[tableFuelCZ_DRT_Symetec.MotionAverageFuelRateColumn] = Convert.DBNull; }

            public float ParkingFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.ParkingFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ParkingFuelRate' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.ParkingFuelRateColumn] = value; }
            }

            public bool IsParkingFuelRateNull() { return IsNull(tableFuelCZ_DRT_Symetec.ParkingFuelRateColumn); }

            public void SetParkingFuelRateNull() { this[tableFuelCZ_DRT_Symetec.ParkingFuelRateColumn] = Convert.DBNull; }

            public float ParkingAverageFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.ParkingAverageFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ParkingAverageFuelRate' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.ParkingAverageFuelRateColumn] = value; }
            }

            public bool IsParkingAverageFuelRateNull() { return IsNull(tableFuelCZ_DRT_Symetec.ParkingAverageFuelRateColumn); }

            public void SetParkingAverageFuelRateNull() { this[tableFuelCZ_DRT_Symetec.ParkingAverageFuelRateColumn] = Convert.DBNull; }

            public float AverageFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.AverageFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AverageFuelRate' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.AverageFuelRateColumn] = value; }
            }

            public bool IsAverageFuelRateNull() { return IsNull(tableFuelCZ_DRT_Symetec.AverageFuelRateColumn); }

            public void SetAverageFuelRateNull() { this[tableFuelCZ_DRT_Symetec.AverageFuelRateColumn] = Convert.DBNull; }

            public float ParkingTimeWithEngineOn
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.ParkingTimeWithEngineOnColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ParkingTimeWithEngineOn' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.ParkingTimeWithEngineOnColumn] = value; }
            }

            public bool IsParkingTimeWithEngineOnNull() { return IsNull(tableFuelCZ_DRT_Symetec.ParkingTimeWithEngineOnColumn); }

            public void SetParkingTimeWithEngineOnNull() { this[tableFuelCZ_DRT_Symetec.ParkingTimeWithEngineOnColumn] = Convert.DBNull; }

            public float TotalFuelRate
            {
                get
                {
                    try { return (float)this[tableFuelCZ_DRT_Symetec.TotalFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelRate' in table 'FuelCZ_DRT_Symetec' is DBNull.", e); }
                }
                set { this[tableFuelCZ_DRT_Symetec.TotalFuelRateColumn] = value; }
            }

            public bool IsTotalFuelRateNull() { return IsNull(tableFuelCZ_DRT_Symetec.TotalFuelRateColumn); }

            public void SetTotalFuelRateNull() { this[tableFuelCZ_DRT_Symetec.TotalFuelRateColumn] = Convert.DBNull; }

        }
    }
}
