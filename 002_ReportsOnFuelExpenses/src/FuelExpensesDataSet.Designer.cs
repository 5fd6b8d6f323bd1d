// Typed DataSet FuelExpensesDataSet (the designer file was not in the copy): the tables and columns its algorithms and tabs use,
// in the typed-DataSet style of LocalCache.cymerioDataSet.
using System;
using System.Data;

namespace ReportsOnFuelExpenses
{
    [Serializable]
    public partial class FuelExpensesDataSet : DataSet
    {
        private FuelExpensesDUT_DayDataTable tableFuelExpensesDUT_Day;
        private FuelExpensesDUT_TotalDataTable tableFuelExpensesDUT_Total;
        private FuelExpensesDRT_TotalDataTable tableFuelExpensesDRT_Total;
        private KilometrageControlFuelDUTDataTable tableKilometrageControlFuelDUT;

        public FuelExpensesDataSet()
        {
            DataSetName = "FuelExpensesDataSet";
            tableFuelExpensesDUT_Day = new FuelExpensesDUT_DayDataTable();
            Tables.Add(tableFuelExpensesDUT_Day);
            tableFuelExpensesDUT_Total = new FuelExpensesDUT_TotalDataTable();
            Tables.Add(tableFuelExpensesDUT_Total);
            tableFuelExpensesDRT_Total = new FuelExpensesDRT_TotalDataTable();
            Tables.Add(tableFuelExpensesDRT_Total);
            tableKilometrageControlFuelDUT = new KilometrageControlFuelDUTDataTable();
            Tables.Add(tableKilometrageControlFuelDUT);
        }

        public FuelExpensesDUT_DayDataTable FuelExpensesDUT_Day { get { return tableFuelExpensesDUT_Day; } }

        public FuelExpensesDUT_TotalDataTable FuelExpensesDUT_Total { get { return tableFuelExpensesDUT_Total; } }

        public FuelExpensesDRT_TotalDataTable FuelExpensesDRT_Total { get { return tableFuelExpensesDRT_Total; } }

        public KilometrageControlFuelDUTDataTable KilometrageControlFuelDUT { get { return tableKilometrageControlFuelDUT; } }

        public delegate void FuelExpensesDUT_DayRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class FuelExpensesDUT_DayDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnId;
            private DataColumn columnMobitel_Id;
            private DataColumn columnInitialTime;
            private DataColumn columnFinalTime;
            private DataColumn columnDistance;
            private DataColumn columnIntervalMove;
            private DataColumn columnIntervalWork;
            private DataColumn columnIntervalStop;
            private DataColumn columnTimeWithEngineOn;
            private DataColumn columnFuelBegin;
            private DataColumn columnFuelEnd;
            private DataColumn columnTotalFuelAdd;
            private DataColumn columnTotalFuelSub;
            private DataColumn columnTotalFuelUse;
            private DataColumn columnFuelUseMiddleInMotion;
            private DataColumn columnidleFuelRate;
            private DataColumn columnInitialPointId;
            private DataColumn columnFinalPointId;

            public FuelExpensesDUT_DayDataTable()
            {
                TableName = "FuelExpensesDUT_Day";
                columnId = new DataColumn("Id", typeof(int));
                columnId.AutoIncrement = true;
                columnId.AutoIncrementSeed = 1;
                Columns.Add(columnId);
                columnMobitel_Id = new DataColumn("Mobitel_Id", typeof(int));
                Columns.Add(columnMobitel_Id);
                columnInitialTime = new DataColumn("InitialTime", typeof(DateTime));
                Columns.Add(columnInitialTime);
                columnFinalTime = new DataColumn("FinalTime", typeof(DateTime));
                Columns.Add(columnFinalTime);
                columnDistance = new DataColumn("Distance", typeof(double));
                Columns.Add(columnDistance);
                columnIntervalMove = new DataColumn("IntervalMove", typeof(string));
                Columns.Add(columnIntervalMove);
                columnIntervalWork = new DataColumn("IntervalWork", typeof(string));
                Columns.Add(columnIntervalWork);
                columnIntervalStop = new DataColumn("IntervalStop", typeof(string));
                Columns.Add(columnIntervalStop);
                columnTimeWithEngineOn = new DataColumn("TimeWithEngineOn", typeof(string));
                Columns.Add(columnTimeWithEngineOn);
                columnFuelBegin = new DataColumn("FuelBegin", typeof(double));
                Columns.Add(columnFuelBegin);
                columnFuelEnd = new DataColumn("FuelEnd", typeof(double));
                Columns.Add(columnFuelEnd);
                columnTotalFuelAdd = new DataColumn("TotalFuelAdd", typeof(double));
                Columns.Add(columnTotalFuelAdd);
                columnTotalFuelSub = new DataColumn("TotalFuelSub", typeof(double));
                Columns.Add(columnTotalFuelSub);
                columnTotalFuelUse = new DataColumn("TotalFuelUse", typeof(double));
                Columns.Add(columnTotalFuelUse);
                columnFuelUseMiddleInMotion = new DataColumn("FuelUseMiddleInMotion", typeof(double));
                Columns.Add(columnFuelUseMiddleInMotion);
                columnidleFuelRate = new DataColumn("idleFuelRate", typeof(double));
                Columns.Add(columnidleFuelRate);
                columnInitialPointId = new DataColumn("InitialPointId", typeof(long));
                Columns.Add(columnInitialPointId);
                columnFinalPointId = new DataColumn("FinalPointId", typeof(long));
                Columns.Add(columnFinalPointId);
            }

            public DataColumn IdColumn { get { return columnId; } }
            public DataColumn Mobitel_IdColumn { get { return columnMobitel_Id; } }
            public DataColumn InitialTimeColumn { get { return columnInitialTime; } }
            public DataColumn FinalTimeColumn { get { return columnFinalTime; } }
            public DataColumn DistanceColumn { get { return columnDistance; } }
            public DataColumn IntervalMoveColumn { get { return columnIntervalMove; } }
            public DataColumn IntervalWorkColumn { get { return columnIntervalWork; } }
            public DataColumn IntervalStopColumn { get { return columnIntervalStop; } }
            public DataColumn TimeWithEngineOnColumn { get { return columnTimeWithEngineOn; } }
            public DataColumn FuelBeginColumn { get { return columnFuelBegin; } }
            public DataColumn FuelEndColumn { get { return columnFuelEnd; } }
            public DataColumn TotalFuelAddColumn { get { return columnTotalFuelAdd; } }
            public DataColumn TotalFuelSubColumn { get { return columnTotalFuelSub; } }
            public DataColumn TotalFuelUseColumn { get { return columnTotalFuelUse; } }
            public DataColumn FuelUseMiddleInMotionColumn { get { return columnFuelUseMiddleInMotion; } }
            public DataColumn idleFuelRateColumn { get { return columnidleFuelRate; } }
            public DataColumn InitialPointIdColumn { get { return columnInitialPointId; } }
            public DataColumn FinalPointIdColumn { get { return columnFinalPointId; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public FuelExpensesDUT_DayRow this[int index] { get { return (FuelExpensesDUT_DayRow)Rows[index]; } }

            public FuelExpensesDUT_DayRow NewFuelExpensesDUT_DayRow() { return (FuelExpensesDUT_DayRow)NewRow(); }

            public void AddFuelExpensesDUT_DayRow(FuelExpensesDUT_DayRow row) { Rows.Add(row); }

            public void RemoveFuelExpensesDUT_DayRow(FuelExpensesDUT_DayRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new FuelExpensesDUT_DayDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FuelExpensesDUT_DayRow(builder); }

            protected override Type GetRowType() { return typeof(FuelExpensesDUT_DayRow); }
        }

        public partial class FuelExpensesDUT_DayRow : DataRow
        {
            private readonly FuelExpensesDUT_DayDataTable tableFuelExpensesDUT_Day;

            internal FuelExpensesDUT_DayRow(DataRowBuilder rb) : base(rb)
            {
                tableFuelExpensesDUT_Day = (FuelExpensesDUT_DayDataTable)Table;
            }

            public int Id
            {
                get
                {
                    try { return (int)this[tableFuelExpensesDUT_Day.IdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Id' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.IdColumn] = value; }
            }

            public bool IsIdNull() { return IsNull(tableFuelExpensesDUT_Day.IdColumn); }

            public void SetIdNull() { this[tableFuelExpensesDUT_Day.IdColumn] = Convert.DBNull; }

            public int Mobitel_Id
            {
                get
                {
                    try { return (int)this[tableFuelExpensesDUT_Day.Mobitel_IdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_Id' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.Mobitel_IdColumn] = value; }
            }

            public bool IsMobitel_IdNull() { return IsNull(tableFuelExpensesDUT_Day.Mobitel_IdColumn); }

            public void SetMobitel_IdNull() { this[tableFuelExpensesDUT_Day.Mobitel_IdColumn] = Convert.DBNull; }

            public DateTime InitialTime
            {
                get
                {
                    try { return (DateTime)this[tableFuelExpensesDUT_Day.InitialTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'InitialTime' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.InitialTimeColumn] = value; }
            }

            public bool IsInitialTimeNull() { return IsNull(tableFuelExpensesDUT_Day.InitialTimeColumn); }

            public void SetInitialTimeNull() { this[tableFuelExpensesDUT_Day.InitialTimeColumn] = Convert.DBNull; }

            public DateTime FinalTime
            {
                get
                {
                    try { return (DateTime)this[tableFuelExpensesDUT_Day.FinalTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FinalTime' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.FinalTimeColumn] = value; }
            }

            public bool IsFinalTimeNull() { return IsNull(tableFuelExpensesDUT_Day.FinalTimeColumn); }

            public void SetFinalTimeNull() { this[tableFuelExpensesDUT_Day.FinalTimeColumn] = Convert.DBNull; }

            public double Distance
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.DistanceColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Distance' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.DistanceColumn] = value; }
            }

            public bool IsDistanceNull() { return IsNull(tableFuelExpensesDUT_Day.DistanceColumn); }

            public void SetDistanceNull() { this[tableFuelExpensesDUT_Day.DistanceColumn] = Convert.DBNull; }

            public string IntervalMove
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDUT_Day.IntervalMoveColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IntervalMove' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.IntervalMoveColumn] = value; }
            }

            public bool IsIntervalMoveNull() { return IsNull(tableFuelExpensesDUT_Day.IntervalMoveColumn); }

            public void SetIntervalMoveNull() { this[tableFuelExpensesDUT_Day.IntervalMoveColumn] = Convert.DBNull; }

            public string IntervalWork
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDUT_Day.IntervalWorkColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IntervalWork' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.IntervalWorkColumn] = value; }
            }

            public bool IsIntervalWorkNull() { return IsNull(tableFuelExpensesDUT_Day.IntervalWorkColumn); }

            public void SetIntervalWorkNull() { this[tableFuelExpensesDUT_Day.IntervalWorkColumn] = Convert.DBNull; }

            public string IntervalStop
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDUT_Day.IntervalStopColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IntervalStop' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.IntervalStopColumn] = value; }
            }

            public bool IsIntervalStopNull() { return IsNull(tableFuelExpensesDUT_Day.IntervalStopColumn); }

            public void SetIntervalStopNull() { this[tableFuelExpensesDUT_Day.IntervalStopColumn] = Convert.DBNull; }

            public string TimeWithEngineOn
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDUT_Day.TimeWithEngineOnColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeWithEngineOn' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.TimeWithEngineOnColumn] = value; }
            }

            public bool IsTimeWithEngineOnNull() { return IsNull(tableFuelExpensesDUT_Day.TimeWithEngineOnColumn); }

            public void SetTimeWithEngineOnNull() { this[tableFuelExpensesDUT_Day.TimeWithEngineOnColumn] = Convert.DBNull; }

            public double FuelBegin
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.FuelBeginColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelBegin' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.FuelBeginColumn] = value; }
            }

            public bool IsFuelBeginNull() { return IsNull(tableFuelExpensesDUT_Day.FuelBeginColumn); }

            public void SetFuelBeginNull() { this[tableFuelExpensesDUT_Day.FuelBeginColumn] = Convert.DBNull; }

            public double FuelEnd
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.FuelEndColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelEnd' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.FuelEndColumn] = value; }
            }

            public bool IsFuelEndNull() { return IsNull(tableFuelExpensesDUT_Day.FuelEndColumn); }

            public void SetFuelEndNull() { this[tableFuelExpensesDUT_Day.FuelEndColumn] = Convert.DBNull; }

            public double TotalFuelAdd
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.TotalFuelAddColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelAdd' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.TotalFuelAddColumn] = value; }
            }

            public bool IsTotalFuelAddNull() { return IsNull(tableFuelExpensesDUT_Day.TotalFuelAddColumn); }

            public void SetTotalFuelAddNull() { this[tableFuelExpensesDUT_Day.TotalFuelAddColumn] = Convert.DBNull; }

            public double TotalFuelSub
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.TotalFuelSubColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelSub' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.TotalFuelSubColumn] = value; }
            }

            public bool IsTotalFuelSubNull() { return IsNull(tableFuelExpensesDUT_Day.TotalFuelSubColumn); }

            public void SetTotalFuelSubNull() { this[tableFuelExpensesDUT_Day.TotalFuelSubColumn] = Convert.DBNull; }

            public double TotalFuelUse
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.TotalFuelUseColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelUse' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.TotalFuelUseColumn] = value; }
            }

            public bool IsTotalFuelUseNull() { return IsNull(tableFuelExpensesDUT_Day.TotalFuelUseColumn); }

            public void SetTotalFuelUseNull() { this[tableFuelExpensesDUT_Day.TotalFuelUseColumn] = Convert.DBNull; }

            public double FuelUseMiddleInMotion
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.FuelUseMiddleInMotionColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelUseMiddleInMotion' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.FuelUseMiddleInMotionColumn] = value; }
            }

            public bool IsFuelUseMiddleInMotionNull() { return IsNull(tableFuelExpensesDUT_Day.FuelUseMiddleInMotionColumn); }

            public void SetFuelUseMiddleInMotionNull() { this[tableFuelExpensesDUT_Day.FuelUseMiddleInMotionColumn] = Convert.DBNull; }

            public double idleFuelRate
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Day.idleFuelRateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'idleFuelRate' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.idleFuelRateColumn] = value; }
            }

            public bool IsidleFuelRateNull() { return IsNull(tableFuelExpensesDUT_Day.idleFuelRateColumn); }

            public void SetidleFuelRateNull() { this[tableFuelExpensesDUT_Day.idleFuelRateColumn] = Convert.DBNull; }

            public long InitialPointId
            {
                get
                {
                    try { return (long)this[tableFuelExpensesDUT_Day.InitialPointIdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'InitialPointId' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.InitialPointIdColumn] = value; }
            }

            public bool IsInitialPointIdNull() { return IsNull(tableFuelExpensesDUT_Day.InitialPointIdColumn); }

            public void SetInitialPointIdNull() { this[tableFuelExpensesDUT_Day.InitialPointIdColumn] = Convert.DBNull; }

            public long FinalPointId
            {
                get
                {
                    try { return (long)this[tableFuelExpensesDUT_Day.FinalPointIdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FinalPointId' in table 'FuelExpensesDUT_Day' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Day.FinalPointIdColumn] = value; }
            }

            public bool IsFinalPointIdNull() { return IsNull(tableFuelExpensesDUT_Day.FinalPointIdColumn); }

            public void SetFinalPointIdNull() { this[tableFuelExpensesDUT_Day.FinalPointIdColumn] = Convert.DBNull; }

        }

        public delegate void FuelExpensesDUT_TotalRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class FuelExpensesDUT_TotalDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnMobitel_ID;
            private DataColumn columnNameCar;
            private DataColumn columnFIO;
            private DataColumn columnTravel;
            private DataColumn columnFuelBegin;
            private DataColumn columnFuelEnd;
            private DataColumn columnTotalFuelAdd;
            private DataColumn columnTotalFuelSub;
            private DataColumn columnTotalFuelUse;
            private DataColumn columnFuelUseAvg;
            private DataColumn columnFuelAddCount;
            private DataColumn columnFuelSubCount;
            private DataColumn columnTimeMotion;
            private DataColumn columnTimeStopWithEngineOff;
            private DataColumn columnTimeStopWithEngineOn;
            private DataColumn columnLitrePerHour;
            private DataColumn columnMaxSpeed;

            public FuelExpensesDUT_TotalDataTable()
            {
                TableName = "FuelExpensesDUT_Total";
                columnMobitel_ID = new DataColumn("Mobitel_ID", typeof(int));
                Columns.Add(columnMobitel_ID);
                columnNameCar = new DataColumn("NameCar", typeof(string));
                Columns.Add(columnNameCar);
                columnFIO = new DataColumn("FIO", typeof(string));
                Columns.Add(columnFIO);
                columnTravel = new DataColumn("Travel", typeof(float));
                Columns.Add(columnTravel);
                columnFuelBegin = new DataColumn("FuelBegin", typeof(double));
                Columns.Add(columnFuelBegin);
                columnFuelEnd = new DataColumn("FuelEnd", typeof(double));
                Columns.Add(columnFuelEnd);
                columnTotalFuelAdd = new DataColumn("TotalFuelAdd", typeof(double));
                Columns.Add(columnTotalFuelAdd);
                columnTotalFuelSub = new DataColumn("TotalFuelSub", typeof(double));
                Columns.Add(columnTotalFuelSub);
                columnTotalFuelUse = new DataColumn("TotalFuelUse", typeof(double));
                Columns.Add(columnTotalFuelUse);
                columnFuelUseAvg = new DataColumn("FuelUseAvg", typeof(double));
                Columns.Add(columnFuelUseAvg);
                columnFuelAddCount = new DataColumn("FuelAddCount", typeof(int));
                Columns.Add(columnFuelAddCount);
                columnFuelSubCount = new DataColumn("FuelSubCount", typeof(int));
                Columns.Add(columnFuelSubCount);
                columnTimeMotion = new DataColumn("TimeMotion", typeof(TimeSpan));
                Columns.Add(columnTimeMotion);
                columnTimeStopWithEngineOff = new DataColumn("TimeStopWithEngineOff", typeof(TimeSpan));
                Columns.Add(columnTimeStopWithEngineOff);
                columnTimeStopWithEngineOn = new DataColumn("TimeStopWithEngineOn", typeof(TimeSpan));
                Columns.Add(columnTimeStopWithEngineOn);
                columnLitrePerHour = new DataColumn("LitrePerHour", typeof(float));
                Columns.Add(columnLitrePerHour);
                columnMaxSpeed = new DataColumn("MaxSpeed", typeof(float));
                Columns.Add(columnMaxSpeed);
            }

            public DataColumn Mobitel_IDColumn { get { return columnMobitel_ID; } }
            public DataColumn NameCarColumn { get { return columnNameCar; } }
            public DataColumn FIOColumn { get { return columnFIO; } }
            public DataColumn TravelColumn { get { return columnTravel; } }
            public DataColumn FuelBeginColumn { get { return columnFuelBegin; } }
            public DataColumn FuelEndColumn { get { return columnFuelEnd; } }
            public DataColumn TotalFuelAddColumn { get { return columnTotalFuelAdd; } }
            public DataColumn TotalFuelSubColumn { get { return columnTotalFuelSub; } }
            public DataColumn TotalFuelUseColumn { get { return columnTotalFuelUse; } }
            public DataColumn FuelUseAvgColumn { get { return columnFuelUseAvg; } }
            public DataColumn FuelAddCountColumn { get { return columnFuelAddCount; } }
            public DataColumn FuelSubCountColumn { get { return columnFuelSubCount; } }
            public DataColumn TimeMotionColumn { get { return columnTimeMotion; } }
            public DataColumn TimeStopWithEngineOffColumn { get { return columnTimeStopWithEngineOff; } }
            public DataColumn TimeStopWithEngineOnColumn { get { return columnTimeStopWithEngineOn; } }
            public DataColumn LitrePerHourColumn { get { return columnLitrePerHour; } }
            public DataColumn MaxSpeedColumn { get { return columnMaxSpeed; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public FuelExpensesDUT_TotalRow this[int index] { get { return (FuelExpensesDUT_TotalRow)Rows[index]; } }

            public FuelExpensesDUT_TotalRow NewFuelExpensesDUT_TotalRow() { return (FuelExpensesDUT_TotalRow)NewRow(); }

            public void AddFuelExpensesDUT_TotalRow(FuelExpensesDUT_TotalRow row) { Rows.Add(row); }

            public void RemoveFuelExpensesDUT_TotalRow(FuelExpensesDUT_TotalRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new FuelExpensesDUT_TotalDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FuelExpensesDUT_TotalRow(builder); }

            protected override Type GetRowType() { return typeof(FuelExpensesDUT_TotalRow); }
        }

        public partial class FuelExpensesDUT_TotalRow : DataRow
        {
            private readonly FuelExpensesDUT_TotalDataTable tableFuelExpensesDUT_Total;

            internal FuelExpensesDUT_TotalRow(DataRowBuilder rb) : base(rb)
            {
                tableFuelExpensesDUT_Total = (FuelExpensesDUT_TotalDataTable)Table;
            }

            public int Mobitel_ID
            {
                get
                {
                    try { return (int)this[tableFuelExpensesDUT_Total.Mobitel_IDColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_ID' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.Mobitel_IDColumn] = value; }
            }

            public bool IsMobitel_IDNull() { return IsNull(tableFuelExpensesDUT_Total.Mobitel_IDColumn); }

            public void SetMobitel_IDNull() { this[tableFuelExpensesDUT_Total.Mobitel_IDColumn] = Convert.DBNull; }

            public string NameCar
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDUT_Total.NameCarColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCar' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.NameCarColumn] = value; }
            }

            public bool IsNameCarNull() { return IsNull(tableFuelExpensesDUT_Total.NameCarColumn); }

            public void SetNameCarNull() { this[tableFuelExpensesDUT_Total.NameCarColumn] = Convert.DBNull; }

            public string FIO
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDUT_Total.FIOColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FIO' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.FIOColumn] = value; }
            }

            public bool IsFIONull() { return IsNull(tableFuelExpensesDUT_Total.FIOColumn); }

            public void SetFIONull() { this[tableFuelExpensesDUT_Total.FIOColumn] = Convert.DBNull; }

            public float Travel
            {
                get
                {
                    try { return (float)this[tableFuelExpensesDUT_Total.TravelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Travel' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TravelColumn] = value; }
            }

            public bool IsTravelNull() { return IsNull(tableFuelExpensesDUT_Total.TravelColumn); }

            public void SetTravelNull() { this[tableFuelExpensesDUT_Total.TravelColumn] = Convert.DBNull; }

            public double FuelBegin
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Total.FuelBeginColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelBegin' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.FuelBeginColumn] = value; }
            }

            public bool IsFuelBeginNull() { return IsNull(tableFuelExpensesDUT_Total.FuelBeginColumn); }

            public void SetFuelBeginNull() { this[tableFuelExpensesDUT_Total.FuelBeginColumn] = Convert.DBNull; }

            public double FuelEnd
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Total.FuelEndColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelEnd' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.FuelEndColumn] = value; }
            }

            public bool IsFuelEndNull() { return IsNull(tableFuelExpensesDUT_Total.FuelEndColumn); }

            public void SetFuelEndNull() { this[tableFuelExpensesDUT_Total.FuelEndColumn] = Convert.DBNull; }

            public double TotalFuelAdd
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Total.TotalFuelAddColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelAdd' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TotalFuelAddColumn] = value; }
            }

            public bool IsTotalFuelAddNull() { return IsNull(tableFuelExpensesDUT_Total.TotalFuelAddColumn); }

            public void SetTotalFuelAddNull() { this[tableFuelExpensesDUT_Total.TotalFuelAddColumn] = Convert.DBNull; }

            public double TotalFuelSub
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Total.TotalFuelSubColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelSub' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TotalFuelSubColumn] = value; }
            }

            public bool IsTotalFuelSubNull() { return IsNull(tableFuelExpensesDUT_Total.TotalFuelSubColumn); }

            public void SetTotalFuelSubNull() { this[tableFuelExpensesDUT_Total.TotalFuelSubColumn] = Convert.DBNull; }

            public double TotalFuelUse
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Total.TotalFuelUseColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelUse' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TotalFuelUseColumn] = value; }
            }

            public bool IsTotalFuelUseNull() { return IsNull(tableFuelExpensesDUT_Total.TotalFuelUseColumn); }

            public void SetTotalFuelUseNull() { this[tableFuelExpensesDUT_Total.TotalFuelUseColumn] = Convert.DBNull; }

            public double FuelUseAvg
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDUT_Total.FuelUseAvgColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelUseAvg' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.FuelUseAvgColumn] = value; }
            }

            public bool IsFuelUseAvgNull() { return IsNull(tableFuelExpensesDUT_Total.FuelUseAvgColumn); }

            public void SetFuelUseAvgNull() { this[tableFuelExpensesDUT_Total.FuelUseAvgColumn] = Convert.DBNull; }

            public int FuelAddCount
            {
                get
                {
                    try { return (int)this[tableFuelExpensesDUT_Total.FuelAddCountColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelAddCount' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.FuelAddCountColumn] = value; }
            }

            public bool IsFuelAddCountNull() { return IsNull(tableFuelExpensesDUT_Total.FuelAddCountColumn); }

            public void SetFuelAddCountNull() { this[tableFuelExpensesDUT_Total.FuelAddCountColumn] = Convert.DBNull; }

            public int FuelSubCount
            {
                get
                {
                    try { return (int)this[tableFuelExpensesDUT_Total.FuelSubCountColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelSubCount' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.FuelSubCountColumn] = value; }
            }

            public bool IsFuelSubCountNull() { return IsNull(tableFuelExpensesDUT_Total.FuelSubCountColumn); }

            public void SetFuelSubCountNull() { this[tableFuelExpensesDUT_Total.FuelSubCountColumn] = Convert.DBNull; }

            public TimeSpan TimeMotion
            {
                get
                {
                    try { return (TimeSpan)this[tableFuelExpensesDUT_Total.TimeMotionColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeMotion' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TimeMotionColumn] = value; }
            }

            public bool IsTimeMotionNull() { return IsNull(tableFuelExpensesDUT_Total.TimeMotionColumn); }

            public void SetTimeMotionNull() { this[tableFuelExpensesDUT_Total.TimeMotionColumn] = Convert.DBNull; }

            public TimeSpan TimeStopWithEngineOff
            {
                get
                {
                    try { return (TimeSpan)this[tableFuelExpensesDUT_Total.TimeStopWithEngineOffColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeStopWithEngineOff' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TimeStopWithEngineOffColumn] = value; }
            }

            public bool IsTimeStopWithEngineOffNull() { return IsNull(tableFuelExpensesDUT_Total.TimeStopWithEngineOffColumn); }

            public void SetTimeStopWithEngineOffNull() { this[tableFuelExpensesDUT_Total.TimeStopWithEngineOffColumn] = Convert.DBNull; }

            public TimeSpan TimeStopWithEngineOn
            {
                get
                {
                    try { return (TimeSpan)this[tableFuelExpensesDUT_Total.TimeStopWithEngineOnColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeStopWithEngineOn' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.TimeStopWithEngineOnColumn] = value; }
            }

            public bool IsTimeStopWithEngineOnNull() { return IsNull(tableFuelExpensesDUT_Total.TimeStopWithEngineOnColumn); }

            public void SetTimeStopWithEngineOnNull() { this[tableFuelExpensesDUT_Total.TimeStopWithEngineOnColumn] = Convert.DBNull; }

            public float LitrePerHour
            {
                get
                {
                    try { return (float)this[tableFuelExpensesDUT_Total.LitrePerHourColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'LitrePerHour' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.LitrePerHourColumn] = value; }
            }

            public bool IsLitrePerHourNull() { return IsNull(tableFuelExpensesDUT_Total.LitrePerHourColumn); }

            public void SetLitrePerHourNull() { this[tableFuelExpensesDUT_Total.LitrePerHourColumn] = Convert.DBNull; }

            public float MaxSpeed
            {
                get
                {
                    try { return (float)this[tableFuelExpensesDUT_Total.MaxSpeedColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MaxSpeed' in table 'FuelExpensesDUT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDUT_Total.MaxSpeedColumn] = value; }
            }

            public bool IsMaxSpeedNull() { return IsNull(tableFuelExpensesDUT_Total.MaxSpeedColumn); }

            public void SetMaxSpeedNull() { this[tableFuelExpensesDUT_Total.MaxSpeedColumn] = Convert.DBNull; }

        }

        public delegate void FuelExpensesDRT_TotalRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class FuelExpensesDRT_TotalDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnMobitel_ID;
            private DataColumn columnNameCar;
            private DataColumn columnFIO;
            private DataColumn columnTimeMoving;
            private DataColumn columnTravel;
            private DataColumn columnTimeStopWithEngineOn;
            private DataColumn columnFuelUseInMotion;
            private DataColumn columnFuelMiddleInMotion;
            private DataColumn columnFuelUseOnStop;
            private DataColumn columnFuelMiddleOnStop;
            private DataColumn columnTotalFuelUse;
            private DataColumn columnTotalMiddleFuelUseOneTime;

            public FuelExpensesDRT_TotalDataTable()
            {
                TableName = "FuelExpensesDRT_Total";
                columnMobitel_ID = new DataColumn("Mobitel_ID", typeof(int));
                Columns.Add(columnMobitel_ID);
                columnNameCar = new DataColumn("NameCar", typeof(string));
                Columns.Add(columnNameCar);
                columnFIO = new DataColumn("FIO", typeof(string));
                Columns.Add(columnFIO);
                columnTimeMoving = new DataColumn("TimeMoving", typeof(float));
                Columns.Add(columnTimeMoving);
                columnTravel = new DataColumn("Travel", typeof(float));
                Columns.Add(columnTravel);
                columnTimeStopWithEngineOn = new DataColumn("TimeStopWithEngineOn", typeof(float));
                Columns.Add(columnTimeStopWithEngineOn);
                columnFuelUseInMotion = new DataColumn("FuelUseInMotion", typeof(double));
                Columns.Add(columnFuelUseInMotion);
                columnFuelMiddleInMotion = new DataColumn("FuelMiddleInMotion", typeof(double));
                Columns.Add(columnFuelMiddleInMotion);
                columnFuelUseOnStop = new DataColumn("FuelUseOnStop", typeof(double));
                Columns.Add(columnFuelUseOnStop);
                columnFuelMiddleOnStop = new DataColumn("FuelMiddleOnStop", typeof(double));
                Columns.Add(columnFuelMiddleOnStop);
                columnTotalFuelUse = new DataColumn("TotalFuelUse", typeof(double));
                Columns.Add(columnTotalFuelUse);
                columnTotalMiddleFuelUseOneTime = new DataColumn("TotalMiddleFuelUseOneTime", typeof(double));
                Columns.Add(columnTotalMiddleFuelUseOneTime);
            }

            public DataColumn Mobitel_IDColumn { get { return columnMobitel_ID; } }
            public DataColumn NameCarColumn { get { return columnNameCar; } }
            public DataColumn FIOColumn { get { return columnFIO; } }
            public DataColumn TimeMovingColumn { get { return columnTimeMoving; } }
            public DataColumn TravelColumn { get { return columnTravel; } }
            public DataColumn TimeStopWithEngineOnColumn { get { return columnTimeStopWithEngineOn; } }
            public DataColumn FuelUseInMotionColumn { get { return columnFuelUseInMotion; } }
            public DataColumn FuelMiddleInMotionColumn { get { return columnFuelMiddleInMotion; } }
            public DataColumn FuelUseOnStopColumn { get { return columnFuelUseOnStop; } }
            public DataColumn FuelMiddleOnStopColumn { get { return columnFuelMiddleOnStop; } }
            public DataColumn TotalFuelUseColumn { get { return columnTotalFuelUse; } }
            public DataColumn TotalMiddleFuelUseOneTimeColumn { get { return columnTotalMiddleFuelUseOneTime; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public FuelExpensesDRT_TotalRow this[int index] { get { return (FuelExpensesDRT_TotalRow)Rows[index]; } }

            public FuelExpensesDRT_TotalRow NewFuelExpensesDRT_TotalRow() { return (FuelExpensesDRT_TotalRow)NewRow(); }

            public void AddFuelExpensesDRT_TotalRow(FuelExpensesDRT_TotalRow row) { Rows.Add(row); }

            public void RemoveFuelExpensesDRT_TotalRow(FuelExpensesDRT_TotalRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new FuelExpensesDRT_TotalDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FuelExpensesDRT_TotalRow(builder); }

            protected override Type GetRowType() { return typeof(FuelExpensesDRT_TotalRow); }
        }

        public partial class FuelExpensesDRT_TotalRow : DataRow
        {
            private readonly FuelExpensesDRT_TotalDataTable tableFuelExpensesDRT_Total;

            internal FuelExpensesDRT_TotalRow(DataRowBuilder rb) : base(rb)
            {
                tableFuelExpensesDRT_Total = (FuelExpensesDRT_TotalDataTable)Table;
            }

            public int Mobitel_ID
            {
                get
                {
                    try { return (int)this[tableFuelExpensesDRT_Total.Mobitel_IDColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_ID' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.Mobitel_IDColumn] = value; }
            }

            public bool IsMobitel_IDNull() { return IsNull(tableFuelExpensesDRT_Total.Mobitel_IDColumn); }

            public void SetMobitel_IDNull() { this[tableFuelExpensesDRT_Total.Mobitel_IDColumn] = Convert.DBNull; }

            public string NameCar
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDRT_Total.NameCarColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NameCar' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.NameCarColumn] = value; }
            }

            public bool IsNameCarNull() { return IsNull(tableFuelExpensesDRT_Total.NameCarColumn); }

            public void SetNameCarNull() { this[tableFuelExpensesDRT_Total.NameCarColumn] = Convert.DBNull; }

            public string FIO
            {
                get
                {
                    try { return (string)this[tableFuelExpensesDRT_Total.FIOColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FIO' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.FIOColumn] = value; }
            }

            public bool IsFIONull() { return IsNull(tableFuelExpensesDRT_Total.FIOColumn); }

            public void SetFIONull() { this[tableFuelExpensesDRT_Total.FIOColumn] = Convert.DBNull; }

            public float TimeMoving
            {
                get
                {
                    try { return (float)this[tableFuelExpensesDRT_Total.TimeMovingColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeMoving' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.TimeMovingColumn] = value; }
            }

            public bool IsTimeMovingNull() { return IsNull(tableFuelExpensesDRT_Total.TimeMovingColumn); }

            public void SetTimeMovingNull() { this[tableFuelExpensesDRT_Total.TimeMovingColumn] = Convert.DBNull; }

            public float Travel
            {
                get
                {
                    try { return (float)this[tableFuelExpensesDRT_Total.TravelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Travel' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.TravelColumn] = value; }
            }

            public bool IsTravelNull() { return IsNull(tableFuelExpensesDRT_Total.TravelColumn); }

            public void SetTravelNull() { this[tableFuelExpensesDRT_Total.TravelColumn] = Convert.DBNull; }

            public float TimeStopWithEngineOn
            {
                get
                {
                    try { return (float)this[tableFuelExpensesDRT_Total.TimeStopWithEngineOnColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeStopWithEngineOn' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.TimeStopWithEngineOnColumn] = value; }
            }

            public bool IsTimeStopWithEngineOnNull() { return IsNull(tableFuelExpensesDRT_Total.TimeStopWithEngineOnColumn); }

            public void SetTimeStopWithEngineOnNull() { this[tableFuelExpensesDRT_Total.TimeStopWithEngineOnColumn] = Convert.DBNull; }

            public double FuelUseInMotion
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDRT_Total.FuelUseInMotionColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelUseInMotion' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.FuelUseInMotionColumn] = value; }
            }

            public bool IsFuelUseInMotionNull() { return IsNull(tableFuelExpensesDRT_Total.FuelUseInMotionColumn); }

            public void SetFuelUseInMotionNull() { this[tableFuelExpensesDRT_Total.FuelUseInMotionColumn] = Convert.DBNull; }

            public double FuelMiddleInMotion
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDRT_Total.FuelMiddleInMotionColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelMiddleInMotion' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.FuelMiddleInMotionColumn] = value; }
            }

            public bool IsFuelMiddleInMotionNull() { return IsNull(tableFuelExpensesDRT_Total.FuelMiddleInMotionColumn); }

            public void SetFuelMiddleInMotionNull() { this[tableFuelExpensesDRT_Total.FuelMiddleInMotionColumn] = Convert.DBNull; }

            public double FuelUseOnStop
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDRT_Total.FuelUseOnStopColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelUseOnStop' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.FuelUseOnStopColumn] = value; }
            }

            public bool IsFuelUseOnStopNull() { return IsNull(tableFuelExpensesDRT_Total.FuelUseOnStopColumn); }

            public void SetFuelUseOnStopNull() { this[tableFuelExpensesDRT_Total.FuelUseOnStopColumn] = Convert.DBNull; }

            public double FuelMiddleOnStop
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDRT_Total.FuelMiddleOnStopColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelMiddleOnStop' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.FuelMiddleOnStopColumn] = value; }
            }

            public bool IsFuelMiddleOnStopNull() { return IsNull(tableFuelExpensesDRT_Total.FuelMiddleOnStopColumn); }

            public void SetFuelMiddleOnStopNull() { this[tableFuelExpensesDRT_Total.FuelMiddleOnStopColumn] = Convert.DBNull; }

            public double TotalFuelUse
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDRT_Total.TotalFuelUseColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelUse' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.TotalFuelUseColumn] = value; }
            }

            public bool IsTotalFuelUseNull() { return IsNull(tableFuelExpensesDRT_Total.TotalFuelUseColumn); }

            public void SetTotalFuelUseNull() { this[tableFuelExpensesDRT_Total.TotalFuelUseColumn] = Convert.DBNull; }

            public double TotalMiddleFuelUseOneTime
            {
                get
                {
                    try { return (double)this[tableFuelExpensesDRT_Total.TotalMiddleFuelUseOneTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalMiddleFuelUseOneTime' in table 'FuelExpensesDRT_Total' is DBNull.", e); }
                }
                set { this[tableFuelExpensesDRT_Total.TotalMiddleFuelUseOneTimeColumn] = value; }
            }

            public bool IsTotalMiddleFuelUseOneTimeNull() { return IsNull(tableFuelExpensesDRT_Total.TotalMiddleFuelUseOneTimeColumn); }

            public void SetTotalMiddleFuelUseOneTimeNull() { this[tableFuelExpensesDRT_Total.TotalMiddleFuelUseOneTimeColumn] = Convert.DBNull; }

        }

        public delegate void KilometrageControlFuelDUTRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class KilometrageControlFuelDUTDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnId;
            private DataColumn columnMobitelId;
            private DataColumn columnState;
            private DataColumn columnLocation;
            private DataColumn columnInitialTime;
            private DataColumn columnFinalTime;
            private DataColumn columnDateTime;
            private DataColumn columnInterval;
            private DataColumn columnDistance;
            private DataColumn columnLatitude;
            private DataColumn columnLongitude;
            private DataColumn columnInitialPointId;
            private DataColumn columnFinalPointId;
            private DataColumn columnNormalFuel100;
            private DataColumn columnFuelAvgNormal;
            private DataColumn columnFuelBegin;
            private DataColumn columnFuelEnd;
            private DataColumn columnTotalFuelUse;
            private DataColumn columnFuelUseAvg;
            private DataColumn columnDeviationFuel;
            private DataColumn columnTypeAlgorythm;

            public KilometrageControlFuelDUTDataTable()
            {
                TableName = "KilometrageControlFuelDUT";
                columnId = new DataColumn("Id", typeof(int));
                Columns.Add(columnId);
                columnMobitelId = new DataColumn("MobitelId", typeof(int));
                Columns.Add(columnMobitelId);
                columnState = new DataColumn("State", typeof(string));
                Columns.Add(columnState);
                columnLocation = new DataColumn("Location", typeof(string));
                Columns.Add(columnLocation);
                columnInitialTime = new DataColumn("InitialTime", typeof(DateTime));
                Columns.Add(columnInitialTime);
                columnFinalTime = new DataColumn("FinalTime", typeof(DateTime));
                Columns.Add(columnFinalTime);
                columnDateTime = new DataColumn("DateTime", typeof(DateTime));
                Columns.Add(columnDateTime);
                columnInterval = new DataColumn("Interval", typeof(TimeSpan));
                Columns.Add(columnInterval);
                columnDistance = new DataColumn("Distance", typeof(double));
                Columns.Add(columnDistance);
                columnLatitude = new DataColumn("Latitude", typeof(double));
                Columns.Add(columnLatitude);
                columnLongitude = new DataColumn("Longitude", typeof(double));
                Columns.Add(columnLongitude);
                columnInitialPointId = new DataColumn("InitialPointId", typeof(long));
                Columns.Add(columnInitialPointId);
                columnFinalPointId = new DataColumn("FinalPointId", typeof(long));
                Columns.Add(columnFinalPointId);
                columnNormalFuel100 = new DataColumn("NormalFuel100", typeof(double));
                Columns.Add(columnNormalFuel100);
                columnFuelAvgNormal = new DataColumn("FuelAvgNormal", typeof(double));
                Columns.Add(columnFuelAvgNormal);
                columnFuelBegin = new DataColumn("FuelBegin", typeof(double));
                Columns.Add(columnFuelBegin);
                columnFuelEnd = new DataColumn("FuelEnd", typeof(double));
                Columns.Add(columnFuelEnd);
                columnTotalFuelUse = new DataColumn("TotalFuelUse", typeof(double));
                Columns.Add(columnTotalFuelUse);
                columnFuelUseAvg = new DataColumn("FuelUseAvg", typeof(double));
                Columns.Add(columnFuelUseAvg);
                columnDeviationFuel = new DataColumn("DeviationFuel", typeof(double));
                Columns.Add(columnDeviationFuel);
                columnTypeAlgorythm = new DataColumn("TypeAlgorythm", typeof(int));
                Columns.Add(columnTypeAlgorythm);
            }

            public DataColumn IdColumn { get { return columnId; } }
            public DataColumn MobitelIdColumn { get { return columnMobitelId; } }
            public DataColumn StateColumn { get { return columnState; } }
            public DataColumn LocationColumn { get { return columnLocation; } }
            public DataColumn InitialTimeColumn { get { return columnInitialTime; } }
            public DataColumn FinalTimeColumn { get { return columnFinalTime; } }
            public DataColumn DateTimeColumn { get { return columnDateTime; } }
            public DataColumn IntervalColumn { get { return columnInterval; } }
            public DataColumn DistanceColumn { get { return columnDistance; } }
            public DataColumn LatitudeColumn { get { return columnLatitude; } }
            public DataColumn LongitudeColumn { get { return columnLongitude; } }
            public DataColumn InitialPointIdColumn { get { return columnInitialPointId; } }
            public DataColumn FinalPointIdColumn { get { return columnFinalPointId; } }
            public DataColumn NormalFuel100Column { get { return columnNormalFuel100; } }
            public DataColumn FuelAvgNormalColumn { get { return columnFuelAvgNormal; } }
            public DataColumn FuelBeginColumn { get { return columnFuelBegin; } }
            public DataColumn FuelEndColumn { get { return columnFuelEnd; } }
            public DataColumn TotalFuelUseColumn { get { return columnTotalFuelUse; } }
            public DataColumn FuelUseAvgColumn { get { return columnFuelUseAvg; } }
            public DataColumn DeviationFuelColumn { get { return columnDeviationFuel; } }
            public DataColumn TypeAlgorythmColumn { get { return columnTypeAlgorythm; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public KilometrageControlFuelDUTRow this[int index] { get { return (KilometrageControlFuelDUTRow)Rows[index]; } }

            public KilometrageControlFuelDUTRow NewKilometrageControlFuelDUTRow() { return (KilometrageControlFuelDUTRow)NewRow(); }

            public void AddKilometrageControlFuelDUTRow(KilometrageControlFuelDUTRow row) { Rows.Add(row); }

            public void RemoveKilometrageControlFuelDUTRow(KilometrageControlFuelDUTRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new KilometrageControlFuelDUTDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KilometrageControlFuelDUTRow(builder); }

            protected override Type GetRowType() { return typeof(KilometrageControlFuelDUTRow); }
        }

        public partial class KilometrageControlFuelDUTRow : DataRow
        {
            private readonly KilometrageControlFuelDUTDataTable tableKilometrageControlFuelDUT;

            internal KilometrageControlFuelDUTRow(DataRowBuilder rb) : base(rb)
            {
                tableKilometrageControlFuelDUT = (KilometrageControlFuelDUTDataTable)Table;
            }

            public int Id
            {
                get
                {
                    try { return (int)this[tableKilometrageControlFuelDUT.IdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Id' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.IdColumn] = value; }
            }

            public bool IsIdNull() { return IsNull(tableKilometrageControlFuelDUT.IdColumn); }

            public void SetIdNull() { this[tableKilometrageControlFuelDUT.IdColumn] = Convert.DBNull; }

            public int MobitelId
            {
                get
                {
                    try { return (int)this[tableKilometrageControlFuelDUT.MobitelIdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MobitelId' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.MobitelIdColumn] = value; }
            }

            public bool IsMobitelIdNull() { return IsNull(tableKilometrageControlFuelDUT.MobitelIdColumn); }

            public void SetMobitelIdNull() { this[tableKilometrageControlFuelDUT.MobitelIdColumn] = Convert.DBNull; }

            public string State
            {
                get
                {
                    try { return (string)this[tableKilometrageControlFuelDUT.StateColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'State' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.StateColumn] = value; }
            }

            public bool IsStateNull() { return IsNull(tableKilometrageControlFuelDUT.StateColumn); }

            public void SetStateNull() { this[tableKilometrageControlFuelDUT.StateColumn] = Convert.DBNull; }

            public string Location
            {
                get
                {
                    try { return (string)this[tableKilometrageControlFuelDUT.LocationColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Location' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.LocationColumn] = value; }
            }

            public bool IsLocationNull() { return IsNull(tableKilometrageControlFuelDUT.LocationColumn); }

            public void SetLocationNull() { this[tableKilometrageControlFuelDUT.LocationColumn] = Convert.DBNull; }

            public DateTime InitialTime
            {
                get
                {
                    try { return (DateTime)this[tableKilometrageControlFuelDUT.InitialTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'InitialTime' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.InitialTimeColumn] = value; }
            }

            public bool IsInitialTimeNull() { return IsNull(tableKilometrageControlFuelDUT.InitialTimeColumn); }

            public void SetInitialTimeNull() { this[tableKilometrageControlFuelDUT.InitialTimeColumn] = Convert.DBNull; }

            public DateTime FinalTime
            {
                get
                {
                    try { return (DateTime)this[tableKilometrageControlFuelDUT.FinalTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FinalTime' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.FinalTimeColumn] = value; }
            }

            public bool IsFinalTimeNull() { return IsNull(tableKilometrageControlFuelDUT.FinalTimeColumn); }

            public void SetFinalTimeNull() { this[tableKilometrageControlFuelDUT.FinalTimeColumn] = Convert.DBNull; }

            public DateTime DateTime
            {
                get
                {
                    try { return (DateTime)this[tableKilometrageControlFuelDUT.DateTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'DateTime' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.DateTimeColumn] = value; }
            }

            public bool IsDateTimeNull() { return IsNull(tableKilometrageControlFuelDUT.DateTimeColumn); }

            public void SetDateTimeNull() { this[tableKilometrageControlFuelDUT.DateTimeColumn] = Convert.DBNull; }

            public TimeSpan Interval
            {
                get
                {
                    try { return (TimeSpan)this[tableKilometrageControlFuelDUT.IntervalColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Interval' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.IntervalColumn] = value; }
            }

            public bool IsIntervalNull() { return IsNull(tableKilometrageControlFuelDUT.IntervalColumn); }

            public void SetIntervalNull() { this[tableKilometrageControlFuelDUT.IntervalColumn] = Convert.DBNull; }

            public double Distance
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.DistanceColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Distance' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.DistanceColumn] = value; }
            }

            public bool IsDistanceNull() { return IsNull(tableKilometrageControlFuelDUT.DistanceColumn); }

            public void SetDistanceNull() { this[tableKilometrageControlFuelDUT.DistanceColumn] = Convert.DBNull; }

            public double Latitude
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.LatitudeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Latitude' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.LatitudeColumn] = value; }
            }

            public bool IsLatitudeNull() { return IsNull(tableKilometrageControlFuelDUT.LatitudeColumn); }

            public void SetLatitudeNull() { this[tableKilometrageControlFuelDUT.LatitudeColumn] = Convert.DBNull; }

            public double Longitude
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.LongitudeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Longitude' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.LongitudeColumn] = value; }
            }

            public bool IsLongitudeNull() { return IsNull(tableKilometrageControlFuelDUT.LongitudeColumn); }

            public void SetLongitudeNull() { this[tableKilometrageControlFuelDUT.LongitudeColumn] = Convert.DBNull; }

            public long InitialPointId
            {
                get
                {
                    try { return (long)this[tableKilometrageControlFuelDUT.InitialPointIdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'InitialPointId' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.InitialPointIdColumn] = value; }
            }

            public bool IsInitialPointIdNull() { return IsNull(tableKilometrageControlFuelDUT.InitialPointIdColumn); }

            public void SetInitialPointIdNull() { this[tableKilometrageControlFuelDUT.InitialPointIdColumn] = Convert.DBNull; }

            public long FinalPointId
            {
                get
                {
                    try { return (long)this[tableKilometrageControlFuelDUT.FinalPointIdColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FinalPointId' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.FinalPointIdColumn] = value; }
            }

            public bool IsFinalPointIdNull() { return IsNull(tableKilometrageControlFuelDUT.FinalPointIdColumn); }

            public void SetFinalPointIdNull() { this[tableKilometrageControlFuelDUT.FinalPointIdColumn] = Convert.DBNull; }

            public double NormalFuel100
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.NormalFuel100Column]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NormalFuel100' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.NormalFuel100Column] = value; }
            }

            public bool IsNormalFuel100Null() { return IsNull(tableKilometrageControlFuelDUT.NormalFuel100Column); }

            public void SetNormalFuel100Null() { this[tableKilometrageControlFuelDUT.NormalFuel100Column] = Convert.DBNull; }

            public double FuelAvgNormal
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.FuelAvgNormalColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelAvgNormal' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.FuelAvgNormalColumn] = value; }
            }

            public bool IsFuelAvgNormalNull() { return IsNull(tableKilometrageControlFuelDUT.FuelAvgNormalColumn); }

            public void SetFuelAvgNormalNull() { this[tableKilometrageControlFuelDUT.FuelAvgNormalColumn] = Convert.DBNull; }

            public double FuelBegin
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.FuelBeginColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelBegin' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.FuelBeginColumn] = value; }
            }

            public bool IsFuelBeginNull() { return IsNull(tableKilometrageControlFuelDUT.FuelBeginColumn); }

            public void SetFuelBeginNull() { this[tableKilometrageControlFuelDUT.FuelBeginColumn] = Convert.DBNull; }

            public double FuelEnd
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.FuelEndColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelEnd' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.FuelEndColumn] = value; }
            }

            public bool IsFuelEndNull() { return IsNull(tableKilometrageControlFuelDUT.FuelEndColumn); }

            public void SetFuelEndNull() { this[tableKilometrageControlFuelDUT.FuelEndColumn] = Convert.DBNull; }

            public double TotalFuelUse
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.TotalFuelUseColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TotalFuelUse' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.TotalFuelUseColumn] = value; }
            }

            public bool IsTotalFuelUseNull() { return IsNull(tableKilometrageControlFuelDUT.TotalFuelUseColumn); }

            public void SetTotalFuelUseNull() { this[tableKilometrageControlFuelDUT.TotalFuelUseColumn] = Convert.DBNull; }

            public double FuelUseAvg
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.FuelUseAvgColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FuelUseAvg' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.FuelUseAvgColumn] = value; }
            }

            public bool IsFuelUseAvgNull() { return IsNull(tableKilometrageControlFuelDUT.FuelUseAvgColumn); }

            public void SetFuelUseAvgNull() { this[tableKilometrageControlFuelDUT.FuelUseAvgColumn] = Convert.DBNull; }

            public double DeviationFuel
            {
                get
                {
                    try { return (double)this[tableKilometrageControlFuelDUT.DeviationFuelColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'DeviationFuel' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.DeviationFuelColumn] = value; }
            }

            public bool IsDeviationFuelNull() { return IsNull(tableKilometrageControlFuelDUT.DeviationFuelColumn); }

            public void SetDeviationFuelNull() { this[tableKilometrageControlFuelDUT.DeviationFuelColumn] = Convert.DBNull; }

            public int TypeAlgorythm
            {
                get
                {
                    try { return (int)this[tableKilometrageControlFuelDUT.TypeAlgorythmColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TypeAlgorythm' in table 'KilometrageControlFuelDUT' is DBNull.", e); }
                }
                set { this[tableKilometrageControlFuelDUT.TypeAlgorythmColumn] = value; }
            }

            public bool IsTypeAlgorythmNull() { return IsNull(tableKilometrageControlFuelDUT.TypeAlgorythmColumn); }

            public void SetTypeAlgorythmNull() { this[tableKilometrageControlFuelDUT.TypeAlgorythmColumn] = Convert.DBNull; }

        }
    }
}
