using System;
using System.Collections;
using System.Data;

namespace Kernel
{
    /// <summary>
    /// Типизированный набор данных реестра архивов: таблица Archives и расшифровки ArcDetail
    /// (Archives.ID -> ArcDetail.Archives_ID).
    /// </summary>
    public class ShareDataSet : System.Data.DataSet
    {
        private ArchivesDataTable _archives;
        private ArcDetailDataTable _arcDetail;

        public ShareDataSet()
        {
            DataSetName = "ShareDataSet";
            _archives = new ArchivesDataTable();
            _arcDetail = new ArcDetailDataTable();
            // Both tables must belong to the data set before the relation between their columns is
            // added.
            Tables.Add(_archives);
            Tables.Add(_arcDetail);
            // Вложенная связь: WriteXml таблицы Archives с иерархией пишет и её расшифровки.
            DataRelation relation = new DataRelation("Archives_ArcDetail",
                _archives.IDColumn, _arcDetail.Archives_IDColumn);
            relation.Nested = true;
            // Adding the relation also creates a unique constraint on Archives.ID and a foreign
            // key on ArcDetail.Archives_ID. A detail row whose Archives_ID is not null and matches
            // no archive is rejected on add. Deleting an archive cascades to its details.
            Relations.Add(relation);
        }

        public ArchivesDataTable Archives
        {
            get { return _archives; }
        }

        public ArcDetailDataTable ArcDetail
        {
            get { return _arcDetail; }
        }

        /// <summary>
        /// Таблица архивов
        /// </summary>
        public class ArchivesDataTable : DataTable, IEnumerable
        {
            public ArchivesDataTable() : base("Archives")
            {
                DataColumn id = Columns.Add("ID", typeof(int));
                // New rows get ids 1, 2, 3 and so on from the table's own counter, unless a value
                // is set explicitly.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AllowDBNull = false;
                id.Unique = true;
                Columns.Add("Name", typeof(string));
                Columns.Add("CreatedDateTime", typeof(DateTime));
                Columns.Add("StartDateTime", typeof(DateTime));
                Columns.Add("FinishDateTime", typeof(DateTime));
                // Lost and Restored default to 0 so their typed getters work on new rows. Name and
                // the dates have no default, and their getters throw on DBNull.
                Columns.Add("Lost", typeof(short)).DefaultValue = (short)0;
                Columns.Add("Restored", typeof(short)).DefaultValue = (short)0;
                PrimaryKey = new[] { id };
            }

            public DataColumn IDColumn { get { return Columns["ID"]; } }
            public DataColumn FinishDateTimeColumn { get { return Columns["FinishDateTime"]; } }
            public DataColumn LostColumn { get { return Columns["Lost"]; } }
            public DataColumn RestoredColumn { get { return Columns["Restored"]; } }

            public ArchivesRow NewArchivesRow()
            {
                // The cast holds because NewRow builds rows through NewRowFromBuilder below.
                return (ArchivesRow)NewRow();
            }

            public void AddArchivesRow(ArchivesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Enumerates the DataRow objects of Rows, each an ArchivesRow.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ArchivesRow(builder);
            }

            /// <summary>
            /// Row arrays created for this table, such as the results of GetChildRows, are typed
            /// from this value.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ArchivesRow);
            }
        }

        /// <summary>
        /// Таблица расшифровок архивов (периоды данных по телетрекам)
        /// </summary>
        public class ArcDetailDataTable : DataTable, IEnumerable
        {
            public ArcDetailDataTable() : base("ArcDetail")
            {
                Columns.Add("Archives_ID", typeof(int));
                Columns.Add("Mobitel_ID", typeof(int));
                Columns.Add("StartDateTime", typeof(DateTime));
                Columns.Add("FinishDateTime", typeof(DateTime));
            }

            public DataColumn Archives_IDColumn { get { return Columns["Archives_ID"]; } }

            public ArcDetailRow NewArcDetailRow()
            {
                return (ArcDetailRow)NewRow();
            }

            public void AddArcDetailRow(ArcDetailRow row)
            {
                Rows.Add(row);
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ArcDetailRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ArcDetailRow);
            }
        }

        public class ArchivesRow : DataRow
        {
            internal ArchivesRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
            public string Name { get { return (string)this["Name"]; } set { this["Name"] = value; } }
            public DateTime CreatedDateTime { get { return (DateTime)this["CreatedDateTime"]; } set { this["CreatedDateTime"] = value; } }
            public DateTime StartDateTime { get { return (DateTime)this["StartDateTime"]; } set { this["StartDateTime"] = value; } }
            public DateTime FinishDateTime { get { return (DateTime)this["FinishDateTime"]; } set { this["FinishDateTime"] = value; } }
            public short Lost { get { return (short)this["Lost"]; } set { this["Lost"] = value; } }
            public short Restored { get { return (short)this["Restored"]; } set { this["Restored"] = value; } }

            public ArcDetailRow[] GetArcDetailRows()
            {
                // The cast to ArcDetailRow[] works because the child table reports ArcDetailRow as
                // its row type. An archive without details gives an empty array.
                return (ArcDetailRow[])GetChildRows(Table.ChildRelations["Archives_ArcDetail"]);
            }
        }

        public class ArcDetailRow : DataRow
        {
            internal ArcDetailRow(DataRowBuilder builder) : base(builder) { }

            public int Archives_ID { get { return (int)this["Archives_ID"]; } set { this["Archives_ID"] = value; } }
            public int Mobitel_ID { get { return (int)this["Mobitel_ID"]; } set { this["Mobitel_ID"] = value; } }
            public DateTime StartDateTime { get { return (DateTime)this["StartDateTime"]; } set { this["StartDateTime"] = value; } }
            public DateTime FinishDateTime { get { return (DateTime)this["FinishDateTime"]; } set { this["FinishDateTime"] = value; } }
        }
    }
}
