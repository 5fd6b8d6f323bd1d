/*
 * Reads and writes rows of the State table (Id, MinValue, MaxValue, Title, SensorId) between a
 * MySQL database and the typed StateDataTable of cymerioDataSet. The connection, the adapter and
 * the select command are each built on first access, and the Connection setter passes a new
 * connection to every command that has already been built. Fill and GetData run the single SELECT.
 * The table-based Update overloads let the adapter choose the INSERT, UPDATE or DELETE command for
 * each row state, while Insert, Delete and the nine-argument Update run one command straight from
 * argument values. UPDATE and DELETE match every original column value, so a row changed in the
 * database since it was read is not touched.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Data.Common;
using LocalCache.cymerioDataSetTableAdapters;
namespace LocalCache.cymerioDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class StateTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of Adapter; InitAdapter gives it insert, update and delete
        /// commands, but its SelectCommand is set only by Fill and GetData.
        /// </summary>
        private MySqlDataAdapter _adapter;
        
        /// <summary>
        /// Null until Connection is first read or a caller assigns one.
        /// </summary>
        private MySqlConnection _connection;
        /// <summary>
        /// Holds the select commands; index 0 is the only entry, and Fill and GetData use it.
        /// </summary>
        private MySqlCommand[] _commandCollection;
        private bool _clearBeforeFill;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StateTableAdapter() {
            // Fill empties the table by default, so repeated fills replace rows instead of
            // appending copies of them.
            ClearBeforeFill = true;
        }
        /// <summary>
        /// The first read calls InitAdapter, which itself reads Connection, so a connection exists
        /// before any command is wired to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private MySqlDataAdapter Adapter {
            get {
                if ((_adapter == null)) {
                    this.InitAdapter();
                }
                return _adapter;
            }
        }
        /// <summary>
        /// Typed as dynamic but always backed by a MySqlConnection; the getter creates a bare
        /// connection on first read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dynamic Connection {
            get {
                if ((_connection == null)) {
                    this.InitConnection();
                }
                return _connection;
            }
            set {
                // The field is assigned before Adapter is touched. If the adapter has not been
                // built yet, reading Adapter below runs InitAdapter, which reads this field and so
                // already wires in the new connection. A value that is not a MySqlConnection fails
                // here with an InvalidCastException.
                _connection = (MySqlConnection)value;
                if ((Adapter.InsertCommand != null)) {
                    Adapter.InsertCommand.Connection = this._connection;
                }
                if ((Adapter.DeleteCommand != null)) {
                    Adapter.DeleteCommand.Connection = this._connection;
                }
                if ((Adapter.UpdateCommand != null)) {
                    Adapter.UpdateCommand.Connection = this._connection;
                }
                // The select commands get the same connection, so filling and editing share one
                // connection. Reading CommandCollection may first build it, and that build also
                // picks up the new field.
                for (int i = 0; (i < CommandCollection.Length); i = (i + 1)) {
                    if ((CommandCollection[i] != null)) {
                        CommandCollection[i].Connection = this._connection;
                    }
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MySqlCommand[] CommandCollection {
            get {
                if ((_commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return _commandCollection;
            }
        }
        /// <summary>
        /// Only Fill reads this flag; GetData always starts from a new empty table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return _clearBeforeFill;
            }
            set {
                _clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new MySqlDataAdapter();
            // Results that the adapter names "Table" during a fill land in the State table, and
            // each column maps to the column of the same name.
            System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "State";
            tableMapping.ColumnMappings.Add("Id", "Id");
            tableMapping.ColumnMappings.Add("MinValue", "MinValue");
            tableMapping.ColumnMappings.Add("MaxValue", "MaxValue");
            tableMapping.ColumnMappings.Add("Title", "Title");
            tableMapping.ColumnMappings.Add("SensorId", "SensorId");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new MySqlCommand();
            this._adapter.DeleteCommand.Connection = (MySqlConnection)this.Connection;
            // Optimistic concurrency: the row is deleted only if Id and every other column still
            // hold the values the row had when it was loaded. If another writer changed any of
            // them, zero rows are affected.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM `State` WHERE ((`Id` = @Original_Id) AND (`MinValue` = @Original_MinV" +
                "alue) AND (`MaxValue` = @Original_MaxValue) AND (`Title` = @Original_Title) AND " +
                "((@IsNull_SensorId = 1 AND `SensorId` IS NULL) OR (`SensorId` = @Original_Sensor" +
                "Id)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // Parameters are added in a fixed order, and Delete below fills them by position 0 to
            // 5. Reordering these adds would put values into the wrong placeholders.
            MySqlParameter parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_Id";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Id";
            // Original version: during an adapter Update the value is taken from the row as it was
            // loaded, not from its current edit.
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);

            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_MinValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MinValue";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);

            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_MaxValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MaxValue";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);

            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);

            parameter = new MySqlParameter();
            parameter.ParameterName = "@IsNull_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            // With SourceColumnNullMapping the adapter sends 1 when the original SensorId is null
            // and 0 otherwise. For example, an original null gives 1 and the `SensorId IS NULL`
            // branch matches, because `SensorId = NULL` is never true in SQL. An original 7 gives
            // 0, so only `SensorId = 7` can match.
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);

            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);

            this._adapter.InsertCommand = new MySqlCommand();
            this._adapter.InsertCommand.Connection = (MySqlConnection)this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO `State` (`MinValue`, `MaxValue`, `Title`, `SensorId`) VALUES (@MinVa" +
                "lue, @MaxValue, @Title, @SensorId); SELECT * FROM `State` WHERE Id = LAST_INSERT_" +
                "ID()";
            this._adapter.InsertCommand.CommandType = System.Data.CommandType.Text;
            // During an adapter Update, the first row returned by that SELECT is copied into the
            // DataRow, so the new Id and any database-side values reach the in-memory table.
            this._adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
            // Insert parameters use the current row version, the default, and Insert below fills
            // them by position 0 to 3.
            parameter = new MySqlParameter();
            parameter.ParameterName = "@MinValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MinValue";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@MaxValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MaxValue";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            this._adapter.UpdateCommand = new MySqlCommand();
            this._adapter.UpdateCommand.Connection = (MySqlConnection)this.Connection;
            // Sets the new values, but only where every original value still matches, with the
            // same null handling for SensorId as the DELETE.
            this._adapter.UpdateCommand.CommandText = @"UPDATE `State` SET `MinValue` = @MinValue, `MaxValue` = @MaxValue, `Title` = @Title, `SensorId` = @SensorId WHERE ((`Id` = @Original_Id) AND (`MinValue` = @Original_MinValue) AND (`MaxValue` = @Original_MaxValue) AND (`Title` = @Original_Title) AND ((@IsNull_SensorId = 1 AND `SensorId` IS NULL) OR (`SensorId` = @Original_SensorId)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Indices 0 to 3 carry the new values and 4 to 9 the original ones, in the same order
            // as the delete parameters. The nine-argument Update fills them by position.
            parameter = new MySqlParameter();
            parameter.ParameterName = "@MinValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MinValue";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@MaxValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MaxValue";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_Id";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Id";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_MinValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MinValue";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_MaxValue";
            parameter.DbType = global::System.Data.DbType.Double;
            parameter.MySqlDbType = MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "MaxValue";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@Original_Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();
            parameter.ParameterName = "@IsNull_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new MySqlParameter();

            parameter.ParameterName = "@Original_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);

        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {

            // Created without a connection string, so callers have to configure it or assign a
            // connection through Connection before any command runs.
            this._connection = new MySqlConnection();
            
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Holds exactly one command, the plain SELECT of all five State columns with no
            // filter.
            this._commandCollection = new MySqlCommand[1];
            this._commandCollection[0] = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._commandCollection[0].Connection = (MySqlConnection)this.Connection;
            this._commandCollection[0].CommandText = "SELECT `Id`, `MinValue`, `MaxValue`, `Title`, `SensorId` FROM `State`";
            this._commandCollection[0].CommandType = System.Data.CommandType.Text;
        }
        /// <summary>
        /// Loads every State row into the given table, after emptying it when ClearBeforeFill is
        /// set, and returns the number of rows added. SelectCommand is assigned on each call
        /// because the adapter is built without one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(cymerioDataSet.StateDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        /// <summary>
        /// Returns a new table holding every State row; ClearBeforeFill does not matter here
        /// because the table starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual cymerioDataSet.StateDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            cymerioDataSet.StateDataTable dataTable = new cymerioDataSet.StateDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        /// <summary>
        /// The adapter runs INSERT, UPDATE or DELETE for each added, modified or deleted row and
        /// returns how many rows succeeded. When a concurrency-checked UPDATE or DELETE affects
        /// zero rows, the adapter throws DBConcurrencyException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(cymerioDataSet.StateDataTable dataTable) {

            return this.Adapter.Update(dataTable);
        }
        /// <summary>
        /// Sends only the changes of the State table in the given dataset; its other tables are
        /// ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(cymerioDataSet dataSet) {

            return this.Adapter.Update(dataSet, "State");
        }
        /// <summary>
        /// Wraps the single row in an array so that it goes through the same adapter path as the
        /// array overload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(System.Data.DataRow dataRow) {

            return this.Adapter.Update(new System.Data.DataRow[] {
                        dataRow});
        }
        /// <summary>
        /// The rows may be in any state; unchanged rows produce no command.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        /// <summary>
        /// Deletes by the original values passed in rather than by a DataRow. It returns the number
        /// of rows removed, which is 0 when the stored row no longer matches all of them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Id, double Original_MinValue, double Original_MaxValue, string Original_Title, System.Nullable<int> Original_SensorId) {
            ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Id));
            ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((double)(Original_MinValue));
            ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((double)(Original_MaxValue));
            // A null Title is rejected before any database work, since `Title = NULL` could never
            // match in the WHERE clause.
            if ((Original_Title == null)) {
                throw new global::System.ArgumentNullException("Original_Title");
            }
            else {
                ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_Title));
            }
            // Does by hand what SourceColumnNullMapping does in an adapter Update: a value gives
            // flag 0 and compares by equality, while null gives flag 1 with DBNull so the IS NULL
            // branch matches.
            if ((Original_SensorId.HasValue == true)) {
                ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(0));
                ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((int)(Original_SensorId.Value));
            }
            else {
                ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(1));
                ((MySqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            // The state is recorded before opening, so the finally block can restore it. A
            // connection the caller already opened stays open afterwards.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // The connection is closed only if it was closed on entry. An exception from
                // ExecuteNonQuery still closes a connection that this method opened.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Inserts one row from argument values and returns the affected row count, not the new Id;
        /// the result of the trailing SELECT is not read here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(double MinValue, double MaxValue, string Title, System.Nullable<int> SensorId) {
            ((MySqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((double)(MinValue));
            ((MySqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((double)(MaxValue));
            if ((Title == null)) {
                throw new global::System.ArgumentNullException("Title");
            }
            else {
                ((MySqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(Title));
            }
            // A null SensorId is stored as SQL NULL through DBNull, because a null object value
            // would not be sent as a database null.
            if ((SensorId.HasValue == true)) {
                ((MySqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(SensorId.Value));
            }
            else {
                ((MySqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                // The SELECT part of the command produces no affected rows, so the count reflects
                // the INSERT.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
        /// <summary>
        /// Updates one row directly: the first four arguments are the new values and the last five
        /// identify the row by its original values. It returns 0 when another writer has changed
        /// that row since it was read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(double MinValue, double MaxValue, string Title, System.Nullable<int> SensorId, int Original_Id, double Original_MinValue, 
                double Original_MaxValue, string Original_Title, System.Nullable<int> Original_SensorId) {
            ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((double)(MinValue));
            ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((double)(MaxValue));
            if ((Title == null)) {
                throw new global::System.ArgumentNullException("Title");
            }
            else {
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((string)(Title));
            }
            if ((SensorId.HasValue == true)) {
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(SensorId.Value));
            }
            else {
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((int)(Original_Id));
            ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((double)(Original_MinValue));
            ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((double)(Original_MaxValue));
            // A null original title is rejected, since the equality test on Title could never
            // match a NULL stored title.
            if ((Original_Title == null)) {
                throw new global::System.ArgumentNullException("Original_Title");
            }
            else {
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(Original_Title));
            }
            // Same null flag as in Delete: parameter 8 selects the IS NULL branch when the
            // original SensorId is null, and otherwise parameter 9 is compared by equality.
            if ((Original_SensorId.HasValue == true)) {
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((object)(0));
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((int)(Original_SensorId.Value));
            }
            else {
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((object)(1));
                ((MySqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            // Uses the same open-if-needed handling as Delete and Insert, so calling code that
            // keeps its own connection open is not disturbed.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // The connection is closed only when this method opened it, matching the state
                // recorded before the command ran.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
    
}
