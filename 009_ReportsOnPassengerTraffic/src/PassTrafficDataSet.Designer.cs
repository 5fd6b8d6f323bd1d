// Typed DataSet PassTrafficDataSet (the designer file was not in the copy): the tables and columns its algorithms and tabs use,
// in the typed-DataSet style of LocalCache.cymerioDataSet.
using System;
using System.Data;

namespace ReportsOnPassengerTraffic
{
    [Serializable]
    public partial class PassTrafficDataSet : DataSet
    {
        private PassTrafficDailyDataTable tablePassTrafficDaily;

        public PassTrafficDataSet()
        {
            DataSetName = "PassTrafficDataSet";
            tablePassTrafficDaily = new PassTrafficDailyDataTable();
            Tables.Add(tablePassTrafficDaily);
        }

        public PassTrafficDailyDataTable PassTrafficDaily { get { return tablePassTrafficDaily; } }

        public delegate void PassTrafficDailyRowChangeEventHandler(object sender, DataRowChangeEventArgs e);

        public partial class PassTrafficDailyDataTable : DataTable, System.Collections.IEnumerable
        {
            private DataColumn columnMobitel_id;
            private DataColumn columnStartTime;
            private DataColumn columnFinishTime;
            private DataColumn columnDuration;
            private DataColumn columnDistance;
            private DataColumn columnPassCount;

            public PassTrafficDailyDataTable()
            {
                TableName = "PassTrafficDaily";
                columnMobitel_id = new DataColumn("Mobitel_id", typeof(int));
                Columns.Add(columnMobitel_id);
                columnStartTime = new DataColumn("StartTime", typeof(DateTime));
                Columns.Add(columnStartTime);
                columnFinishTime = new DataColumn("FinishTime", typeof(DateTime));
                Columns.Add(columnFinishTime);
                columnDuration = new DataColumn("Duration", typeof(TimeSpan));
                Columns.Add(columnDuration);
                columnDistance = new DataColumn("Distance", typeof(float));
                Columns.Add(columnDistance);
                columnPassCount = new DataColumn("PassCount", typeof(uint));
                Columns.Add(columnPassCount);
            }

            public DataColumn Mobitel_idColumn { get { return columnMobitel_id; } }
            public DataColumn StartTimeColumn { get { return columnStartTime; } }
            public DataColumn FinishTimeColumn { get { return columnFinishTime; } }
            public DataColumn DurationColumn { get { return columnDuration; } }
            public DataColumn DistanceColumn { get { return columnDistance; } }
            public DataColumn PassCountColumn { get { return columnPassCount; } }

            public int Count { get { return Rows.Count; } }

            public System.Collections.IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }

            public PassTrafficDailyRow this[int index] { get { return (PassTrafficDailyRow)Rows[index]; } }

            public PassTrafficDailyRow NewPassTrafficDailyRow() { return (PassTrafficDailyRow)NewRow(); }

            public void AddPassTrafficDailyRow(PassTrafficDailyRow row) { Rows.Add(row); }

            public void RemovePassTrafficDailyRow(PassTrafficDailyRow row) { Rows.Remove(row); }

            protected override DataTable CreateInstance() { return new PassTrafficDailyDataTable(); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PassTrafficDailyRow(builder); }

            protected override Type GetRowType() { return typeof(PassTrafficDailyRow); }
        }

        public partial class PassTrafficDailyRow : DataRow
        {
            private readonly PassTrafficDailyDataTable tablePassTrafficDaily;

            internal PassTrafficDailyRow(DataRowBuilder rb) : base(rb)
            {
                tablePassTrafficDaily = (PassTrafficDailyDataTable)Table;
            }

            public int Mobitel_id
            {
                get
                {
                    try { return (int)this[tablePassTrafficDaily.Mobitel_idColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Mobitel_id' in table 'PassTrafficDaily' is DBNull.", e); }
                }
                set { this[tablePassTrafficDaily.Mobitel_idColumn] = value; }
            }

            public bool IsMobitel_idNull() { return IsNull(tablePassTrafficDaily.Mobitel_idColumn); }

            public void SetMobitel_idNull() { this[tablePassTrafficDaily.Mobitel_idColumn] = Convert.DBNull; }

            public DateTime StartTime
            {
                get
                {
                    try { return (DateTime)this[tablePassTrafficDaily.StartTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'StartTime' in table 'PassTrafficDaily' is DBNull.", e); }
                }
                set { this[tablePassTrafficDaily.StartTimeColumn] = value; }
            }

            public bool IsStartTimeNull() { return IsNull(tablePassTrafficDaily.StartTimeColumn); }

            public void SetStartTimeNull() { this[tablePassTrafficDaily.StartTimeColumn] = Convert.DBNull; }

            public DateTime FinishTime
            {
                get
                {
                    try { return (DateTime)this[tablePassTrafficDaily.FinishTimeColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FinishTime' in table 'PassTrafficDaily' is DBNull.", e); }
                }
                set { this[tablePassTrafficDaily.FinishTimeColumn] = value; }
            }

            public bool IsFinishTimeNull() { return IsNull(tablePassTrafficDaily.FinishTimeColumn); }

            public void SetFinishTimeNull() { this[tablePassTrafficDaily.FinishTimeColumn] = Convert.DBNull; }

            public TimeSpan Duration
            {
                get
                {
                    try { return (TimeSpan)this[tablePassTrafficDaily.DurationColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Duration' in table 'PassTrafficDaily' is DBNull.", e); }
                }
                set { this[tablePassTrafficDaily.DurationColumn] = value; }
            }

            public bool IsDurationNull() { return IsNull(tablePassTrafficDaily.DurationColumn); }

            public void SetDurationNull() { this[tablePassTrafficDaily.DurationColumn] = Convert.DBNull; }

            public float Distance
            {
                get
                {
                    try { return (float)this[tablePassTrafficDaily.DistanceColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Distance' in table 'PassTrafficDaily' is DBNull.", e); }
                }
                set { this[tablePassTrafficDaily.DistanceColumn] = value; }
            }

            public bool IsDistanceNull() { return IsNull(tablePassTrafficDaily.DistanceColumn); }

            public void SetDistanceNull() { this[tablePassTrafficDaily.DistanceColumn] = Convert.DBNull; }

            public uint PassCount
            {
                get
                {
                    try { return (uint)this[tablePassTrafficDaily.PassCountColumn]; }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PassCount' in table 'PassTrafficDaily' is DBNull.", e); }
                }
                set { this[tablePassTrafficDaily.PassCountColumn] = value; }
            }

            public bool IsPassCountNull() { return IsNull(tablePassTrafficDaily.PassCountColumn); }

            public void SetPassCountNull() { this[tablePassTrafficDaily.PassCountColumn] = Convert.DBNull; }

        }
    }
}
