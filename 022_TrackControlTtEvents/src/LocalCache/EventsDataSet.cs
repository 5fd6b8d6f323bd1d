/*
 * Holds two hand-built typed tables in one DataSet. Event lists event types keyed by their mask,
 * with a flag for analysis, and EventLog holds the events found. Each table overrides row
 * creation, so NewRow, Rows.Find and enumeration yield typed rows with property accessors.
 * EventsDataSetCreator keeps a single instance, so the selection form and the log panel work on
 * the same tables.
 */
namespace TrackControl.TtEvents.LocalCache
{
    using System;
    using System.Collections;
    using System.Data;

    /// <summary>
    /// Типы событий телетрека (маска, описание, анализировать ли) и журнал найденных событий
    /// </summary>
    public class EventsDataSet : DataSet
    {
        public EventsDataSet()
        {
            DataSetName = "EventsDataSet";
            Event = new EventDataTable();
            EventLog = new EventLogDataTable();
            Tables.Add(Event);
            Tables.Add(EventLog);
        }

        public EventDataTable Event { get; private set; }

        public EventLogDataTable EventLog { get; private set; }

        public class EventDataTable : DataTable, IEnumerable
        {
            public EventDataTable()
                : base("Event")
            {
                // The mask is the primary key, so FindByMask can look rows up, and adding a second
                // row with the same mask throws a ConstraintException.
                DataColumn mask = Columns.Add("Mask", typeof(uint));
                Columns.Add("Description", typeof(string));
                Columns.Add("AnalysisEnable", typeof(bool));
                PrimaryKey = new[] { mask };
            }

            public EventRow AddEventRow(uint mask, string description, bool analysisEnable)
            {
                // NewRow returns an EventRow only because NewRowFromBuilder is overridden below.
                // The row stays detached until Rows.Add.
                EventRow row = (EventRow)NewRow();
                row.Mask = mask;
                row.Description = description;
                row.AnalysisEnable = analysisEnable;
                Rows.Add(row);
                return row;
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public EventRow FindByMask(uint mask)
            {
                // Rows.Find returns null for an unknown mask and the cast keeps it null, so
                // callers must check the result.
                return (EventRow)Rows.Find(mask);
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new EventDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(EventRow);
            }

            /// <summary>
            /// Without this override the table would build plain DataRow objects, and every cast to
            /// EventRow in this table would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EventRow(builder);
            }
        }

        public class EventRow : DataRow
        {
            internal EventRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public uint Mask
            {
                // The getters cast the stored value directly, so reading a cell that was never set
                // (DBNull) throws InvalidCastException. AddEventRow sets all three columns.
                get { return (uint)this["Mask"]; }
                set { this["Mask"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public bool AnalysisEnable
            {
                get { return (bool)this["AnalysisEnable"]; }
                set { this["AnalysisEnable"] = value; }
            }
        }

        public class EventLogDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// There is no primary key here, so the same event can be logged more than once. The
            /// Vehicle column has no typed property in EventLogRow and is reached only by its name,
            /// as the panel's grid does.
            /// </summary>
            public EventLogDataTable()
                : base("EventLog")
            {
                Columns.Add("DataGpsId", typeof(long));
                Columns.Add("MobitelId", typeof(int));
                Columns.Add("Time", typeof(DateTime));
                Columns.Add("EventMask", typeof(uint));
                Columns.Add("Description", typeof(string));
                Columns.Add("Vehicle", typeof(string));
            }

            /// <summary>
            /// The new row is detached and joins the table only through AddEventLogRow. Any columns
            /// left unset stay DBNull.
            /// </summary>
            public EventLogRow NewEventLogRow()
            {
                return (EventLogRow)NewRow();
            }

            public void AddEventLogRow(EventLogRow row)
            {
                Rows.Add(row);
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override DataTable CreateInstance()
            {
                return new EventLogDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(EventLogRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EventLogRow(builder);
            }
        }

        public class EventLogRow : DataRow
        {
            internal EventLogRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public long DataGpsId
            {
                get { return (long)this["DataGpsId"]; }
                set { this["DataGpsId"] = value; }
            }

            public int MobitelId
            {
                get { return (int)this["MobitelId"]; }
                set { this["MobitelId"] = value; }
            }

            public DateTime Time
            {
                get { return (DateTime)this["Time"]; }
                set { this["Time"] = value; }
            }

            public uint EventMask
            {
                get { return (uint)this["EventMask"]; }
                set { this["EventMask"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }
        }
    }

    /// <summary>
    /// Один набор типов событий и журнала на все окна программы
    /// </summary>
    public static class EventsDataSetCreator
    {
        private static EventsDataSet _dataSet;

        /// <summary>
        /// The first call creates the data set, and every later call returns that same object, so
        /// all windows share the event types and the log.
        /// </summary>
        public static EventsDataSet GetDataSet()
        {
            if (_dataSet == null)
                _dataSet = new EventsDataSet();
            return _dataSet;
        }
    }
}
