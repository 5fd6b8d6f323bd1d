/*
 * Moves rows of the MySQL `Transition` table between the database and a typed
 * cymerioDataSet.TransitionDataTable. It does this in bulk through a MySqlDataAdapter and one row
 * at a time through commands whose parameters it fills by hand. The adapter, the connection and
 * the single SELECT command are each built on first access, and every command is bound to the one
 * connection the class holds, so assigning Connection re-points them all. Fill and GetData load
 * rows with the SELECT, and the Update overloads that take tables, rows or a data set let the
 * adapter pick the INSERT, UPDATE or DELETE built in InitAdapter. Insert, Delete and the
 * value-taking Update set the parameters of those same commands by position and run them directly.
 * Updates and deletes only touch a row whose every column still equals the value first read, so an
 * affected count of zero means the row changed or is gone.
 */
#pragma warning disable 1591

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
    public class TransitionTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built by InitAdapter on the first read of Adapter. It holds the table mapping and the
        /// DELETE, INSERT and UPDATE commands, and it receives the SELECT command each time Fill or
        /// GetData runs.
        /// </summary>
        private global::MySql.Data.MySqlClient.MySqlDataAdapter _adapter;
        
        /// <summary>
        /// The one connection every command is bound to. InitConnection creates it empty unless a
        /// caller assigns one through Connection first.
        /// </summary>
        private global::MySql.Data.MySqlClient.MySqlConnection _connection;
        
        /// <summary>
        /// Holds only the SELECT, at index 0; Fill and GetData install it as the adapter's
        /// SelectCommand before each load.
        /// </summary>
        private global::MySql.Data.MySqlClient.MySqlCommand[] _commandCollection;

        /// <summary>
        /// Backing field for ClearBeforeFill; the constructor sets it to true, so Fill clears the
        /// target table unless a caller turns this off.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Sets only ClearBeforeFill. No connection, adapter or command exists until a member first
        /// reads Connection, Adapter or CommandCollection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public TransitionTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// The first read runs InitAdapter, which reads Connection and so may create the connection
        /// too. Every later read returns the same adapter. Parameter values set by one Delete,
        /// Insert or Update call therefore stay on the shared commands until the next call
        /// overwrites them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::MySql.Data.MySqlClient.MySqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Declared dynamic, so callers get the connection without a static type. The getter
        /// creates an empty connection on first read, and the setter casts its value, so it accepts
        /// only a MySqlConnection or null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dynamic Connection {
            get {
                // Creation happens only while the field is null; an assigned connection is
                // returned as it is.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is set before Adapter and CommandCollection are read below. If either
                // is still unbuilt, its Init method reads Connection and so binds its new commands
                // to this connection rather than creating an empty one. A value that is not a
                // MySqlConnection makes this cast throw before the field changes.
                this._connection = (global::MySql.Data.MySqlClient.MySqlConnection)value;
                // Each adapter command is re-bound on its own. The SelectCommand needs no separate
                // step because it is CommandCollection[0], which the loop below handles.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = this._connection;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = this._connection;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = this._connection;
                }
                // Walks the command array, which holds only the SELECT here, and re-binds each
                // non-null entry, so Fill and GetData also run on the new connection.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::MySql.Data.MySqlClient.MySqlCommand)(this.CommandCollection[i])).Connection = this._connection;
                    }
                }
            }
        }
        
        /// <summary>
        /// The first read runs InitCommandCollection, which binds the SELECT to the current
        /// Connection; later reads return the same array.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::MySql.Data.MySqlClient.MySqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// When true, Fill empties the target table first, so the table ends with exactly the rows
        /// the SELECT returned. When false, existing rows stay and fetched rows are added to them,
        /// or refresh rows with the same key if the table defines a primary key. GetData is
        /// unaffected because it always fills a new table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the adapter once: a mapping from the result set to the Transition DataTable, then
        /// DELETE, INSERT and UPDATE commands whose parameters are added in a fixed order. Delete,
        /// Insert and the value-taking Update address these parameters by index. Adding, removing
        /// or reordering a parameter here therefore shifts every index after it, and those methods
        /// must be changed to match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::MySql.Data.MySqlClient.MySqlDataAdapter();
            // "Table" is the name the adapter gives the first result set of a query, so this
            // mapping routes fetched columns into the Transition DataTable. Each column keeps the
            // same name on both sides, so the mapping renames nothing.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Transition";
            tableMapping.ColumnMappings.Add("Id", "Id");
            tableMapping.ColumnMappings.Add("InitialStateId", "InitialStateId");
            tableMapping.ColumnMappings.Add("FinalStateId", "FinalStateId");
            tableMapping.ColumnMappings.Add("Title", "Title");
            tableMapping.ColumnMappings.Add("SensorId", "SensorId");
            tableMapping.ColumnMappings.Add("IconName", "IconName");
            tableMapping.ColumnMappings.Add("SoundName", "SoundName");
            tableMapping.ColumnMappings.Add("Enabled", "Enabled");
            tableMapping.ColumnMappings.Add("ViewInReport", "ViewInReport");
            // Registered before any command is built; Fill and the table- and row-based Update
            // calls use it to match result and DataTable columns.
            this._adapter.TableMappings.Add(tableMapping);
            // Reading Connection here creates the connection if none exists yet, so all three
            // commands share it.
            this._adapter.DeleteCommand = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._adapter.DeleteCommand.Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            // A row is deleted only if its Id and all eight other columns still hold the values
            // first loaded. The three nullable Id columns use ((@IsNull_X = 1 AND X IS NULL) OR X
            // = @Original_X). An original SensorId of null gives flag 1 and NULL, so only the IS
            // NULL branch can match, since X = NULL is never true. An original of 4 gives flag 0,
            // so only X = 4 matches. Title, IconName, SoundName, Enabled and ViewInReport use
            // plain '=', so a NULL stored in any of them never matches.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM `Transition` WHERE ((`Id` = @Original_Id) AND ((@IsNull_InitialStateId = 1 AND `InitialStateId` IS NULL) OR (`InitialStateId` = @Original_InitialStateId)) AND ((@IsNull_FinalStateId = 1 AND `FinalStateId` IS NULL) OR (`FinalStateId` = @Original_FinalStateId)) AND (`Title` = @Original_Title) AND ((@IsNull_SensorId = 1 AND `SensorId` IS NULL) OR (`SensorId` = @Original_SensorId)) AND (`IconName` = @Original_IconName) AND (`SoundName` = @Original_SoundName) AND (`Enabled` = @Original_Enabled) AND (`ViewInReport` = @Original_ViewInReport))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // DELETE parameter order, which Delete() relies on: 0 Original_Id; 1-2 flag and value
            // for InitialStateId; 3-4 for FinalStateId; 5 Title; 6-7 flag and value for SensorId;
            // 8 IconName; 9 SoundName; 10 Enabled; 11 ViewInReport.
            global::MySql.Data.MySqlClient.MySqlParameter parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_Id";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Id";
            // Original makes the adapter take the value as first loaded or last accepted, not the
            // edited one. The WHERE clause therefore compares against what the database held when
            // the row was read.
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IsNull_InitialStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "InitialStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            // With SourceColumnNullMapping set, the adapter fills this flag itself when Update
            // runs. It sets 1 if the row's original InitialStateId is null and 0 otherwise; Delete
            // and the value-taking Update set the same flag by hand.
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_InitialStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "InitialStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IsNull_FinalStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FinalStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_FinalStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FinalStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IsNull_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_IconName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "IconName";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_SoundName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SoundName";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            // Enabled and ViewInReport travel as single bytes. The public methods take byte for
            // them, and the WHERE compares them by plain equality.
            parameter.ParameterName = "@Original_Enabled";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Enabled";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_ViewInReport";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ViewInReport";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            // The INSERT column list leaves out Id, so the database assigns it.
            this._adapter.InsertCommand = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._adapter.InsertCommand.Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            // The trailing SELECT reads the new row back with LAST_INSERT_ID(), the Id just
            // generated on this connection. This works because both statements run in one command
            // on one connection.
            this._adapter.InsertCommand.CommandText = "INSERT INTO `Transition` (`InitialStateId`, `FinalStateId`, `Title`, `SensorId`, " +
                "`IconName`, `SoundName`, `Enabled`, `ViewInReport`) VALUES (@InitialStateId, @Fi" +
                "nalStateId, @Title, @SensorId, @IconName, @SoundName, @Enabled, @ViewInReport);" +
                " SELECT * FROM Transition where Id = LAST_INSERT_ID()";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // FirstReturnedRecord makes the adapter copy the columns of that read-back row into
            // the DataRow during Update. An inserted row therefore gains its server-assigned Id
            // and any other values the database set.
            this._adapter.InsertCommand.UpdatedRowSource = global::System.Data.UpdateRowSource.FirstReturnedRecord;
            // INSERT parameter order, which Insert() relies on: 0 InitialStateId, 1 FinalStateId,
            // 2 Title, 3 SensorId, 4 IconName, 5 SoundName, 6 Enabled, 7 ViewInReport. There are
            // no IsNull flags, because a null here is simply written as NULL.
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@InitialStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "InitialStateId";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@FinalStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FinalStateId";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IconName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "IconName";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@SoundName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SoundName";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Enabled";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Enabled";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@ViewInReport";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ViewInReport";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.InsertCommand.Parameters.Add(parameter);
            // Same shape as the DELETE. SET writes eight new values, and the WHERE repeats the
            // full original-value test, so an update of a row changed or removed since it was read
            // affects no row.
            this._adapter.UpdateCommand = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._adapter.UpdateCommand.Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE `Transition` SET `InitialStateId` = @InitialStateId, `FinalStateId` = @FinalStateId, `Title` = @Title, `SensorId` = @SensorId, `IconName` = @IconName, `SoundName` = @SoundName, `Enabled` = @Enabled, `ViewInReport` = @ViewInReport WHERE ((`Id` = @Original_Id) AND ((@IsNull_InitialStateId = 1 AND `InitialStateId` IS NULL) OR (`InitialStateId` = @Original_InitialStateId)) AND ((@IsNull_FinalStateId = 1 AND `FinalStateId` IS NULL) OR (`FinalStateId` = @Original_FinalStateId)) AND (`Title` = @Original_Title) AND ((@IsNull_SensorId = 1 AND `SensorId` IS NULL) OR (`SensorId` = @Original_SensorId)) AND (`IconName` = @Original_IconName) AND (`SoundName` = @Original_SoundName) AND (`Enabled` = @Original_Enabled) AND (`ViewInReport` = @Original_ViewInReport))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // UPDATE parameter order, which the value-taking Update() relies on. Indexes 0-7 hold
            // the new values in SET order: InitialStateId, FinalStateId, Title, SensorId,
            // IconName, SoundName, Enabled, ViewInReport. Index 8 is Original_Id, and 9-19 repeat
            // the DELETE's block from 1-11, each shifted by 8.
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@InitialStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "InitialStateId";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@FinalStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FinalStateId";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IconName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "IconName";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@SoundName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SoundName";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Enabled";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Enabled";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@ViewInReport";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ViewInReport";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // From here on every parameter takes the Original row version and feeds only the WHERE
            // clause.
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_Id";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Id";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            // Flag parameters are Int32 holding 0 or 1; the SQL only tests them for equality with
            // 1.
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IsNull_InitialStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "InitialStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_InitialStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "InitialStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IsNull_FinalStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FinalStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_FinalStateId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FinalStateId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_Title";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Title";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@IsNull_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            parameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_SensorId";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SensorId";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_IconName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "IconName";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_SoundName";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.VarChar;
            parameter.IsNullable = true;
            parameter.SourceColumn = "SoundName";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_Enabled";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Enabled";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "@Original_ViewInReport";
            parameter.DbType = global::System.Data.DbType.SByte;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Byte;
            parameter.IsNullable = true;
            parameter.SourceColumn = "ViewInReport";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
        }
        
        /// <summary>
        /// Creates the connection without setting a connection string. One must be supplied on the
        /// returned object, or a configured connection assigned through Connection, before any
        /// command opens it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::MySql.Data.MySqlClient.MySqlConnection();
        }
        
        /// <summary>
        /// Builds the only loading query. It names all nine columns so the result lines up with the
        /// mapping in InitAdapter, and it has no WHERE, so every row of the table is read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::MySql.Data.MySqlClient.MySqlCommand[1];
            this._commandCollection[0] = new global::MySql.Data.MySqlClient.MySqlCommand();
            // Reading Connection here may create the connection. The Connection setter also
            // re-binds this command later.
            this._commandCollection[0].Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            this._commandCollection[0].CommandText = "SELECT `Id`, `InitialStateId`, `FinalStateId`, `Title`, `SensorId`, `IconName`, `" +
                "SoundName`, `Enabled`, `ViewInReport` FROM `Transition`";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads every Transition row into the caller's table and returns the count the adapter
        /// reports as added or refreshed. ClearBeforeFill decides whether existing rows are dropped
        /// first. With it true, a table holding 3 rows and a database holding 5 ends with the 5
        /// fetched rows, and 5 is returned. If the connection is closed, the adapter opens it for
        /// the load and closes it afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(cymerioDataSet.TransitionDataTable dataTable) {
            // Installed on every call because InitAdapter never sets a SelectCommand; it is the
            // same command object each time.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Clearing happens before the query runs, so if the query then fails the table is
                // left empty.
                dataTable.Clear();
            }
            // With ClearBeforeFill true, the table starts empty, so this count equals the number
            // of rows the SELECT returned.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Runs the same query as Fill but loads into a fresh table that the caller then owns.
        /// ClearBeforeFill plays no part, and the row count is not returned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual cymerioDataSet.TransitionDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A new, empty typed table on each call, so no table the caller already holds is
            // touched.
            cymerioDataSet.TransitionDataTable dataTable = new cymerioDataSet.TransitionDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// The adapter walks the table's changed rows and runs INSERT for added rows, UPDATE for
        /// modified rows and DELETE for deleted rows, taking parameter values from each row. It
        /// returns the number of rows the database reported affected. By default, an UPDATE or
        /// DELETE that affects zero rows because the originals no longer match makes the adapter
        /// throw DBConcurrencyException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(cymerioDataSet.TransitionDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Writes back the pending changes of the data set's Transition table through the same
        /// three commands, with the same concurrency rule.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(cymerioDataSet dataSet) {
            // The table is picked by the name "Transition", which must match the DataTable's name
            // in the data set.
            return this.Adapter.Update(dataSet, "Transition");
        }
        
        /// <summary>
        /// Wraps the single row in an array and sends it through the adapter; the row's state
        /// decides which command runs, and an unchanged row runs none.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Writes only the rows passed in, each through the command its row state selects; the
        /// return value counts affected rows across all of them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Deletes a row by its full set of original values, not by Id alone, filling the DELETE
        /// parameters by index and running the command without any DataTable. For example,
        /// Delete(7, null, 3, "T", 2, "i", "s", 1, 0) sets index 0 to 7, 1 to 1 and 2 to NULL, 3 to
        /// 0 and 4 to 3, 5 to "T", 6 to 0 and 7 to 2, then "i", "s", 1 and 0 at 8-11. It returns
        /// the number of rows matched, 0 when any value differs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Id, global::System.Nullable<int> Original_InitialStateId, global::System.Nullable<int> Original_FinalStateId, string Original_Title, global::System.Nullable<int> Original_SensorId, string Original_IconName, string Original_SoundName, byte Original_Enabled, byte Original_ViewInReport) {
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Id));
            // A null original takes the flag-1 branch so the SQL tests IS NULL; a value takes flag
            // 0 so the SQL compares for equality.
            if ((Original_InitialStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((object)(0));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((int)(Original_InitialStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((object)(1));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            if ((Original_FinalStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(0));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((int)(Original_FinalStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(1));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            // Title, IconName and SoundName have no null branch in the SQL, so a null here throws
            // ArgumentNullException before the command runs. Parameters set earlier in this call
            // keep their new values on the shared command, and the next call sets every index
            // again.
            if ((Original_Title == null)) {
                throw new global::System.ArgumentNullException("Original_Title");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((string)(Original_Title));
            }
            // Same flag-and-value pair as above, here at indexes 6 and 7 for SensorId.
            if ((Original_SensorId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((int)(Original_SensorId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((Original_IconName == null)) {
                throw new global::System.ArgumentNullException("Original_IconName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((string)(Original_IconName));
            }
            if ((Original_SoundName == null)) {
                throw new global::System.ArgumentNullException("Original_SoundName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_SoundName));
            }
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((byte)(Original_Enabled));
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((byte)(Original_ViewInReport));
            // The state is read before opening so that the finally block can restore it. A
            // connection the caller already opened stays open, and one opened here is closed again
            // even if ExecuteNonQuery throws.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // Tests the Open bit rather than the whole state, so a connection that is open while
            // also executing or fetching is not opened a second time.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // Closes only when the connection started exactly Closed; any other earlier state
                // leaves the connection as it is.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
        
        /// <summary>
        /// Adds one row directly, filling the eight INSERT parameters by index. Nullable ints
        /// become NULL when they have no value, while Title, IconName and SoundName must not be
        /// null. ExecuteNonQuery does not hand back the read-back row, so the new Id is not
        /// returned; the result is the count the provider reports for the statement batch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(global::System.Nullable<int> InitialStateId, global::System.Nullable<int> FinalStateId, string Title, global::System.Nullable<int> SensorId, string IconName, string SoundName, byte Enabled, byte ViewInReport) {
            // No IsNull flag is needed here; a missing value is written as NULL into the new row.
            if ((InitialStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(InitialStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = global::System.DBNull.Value;
            }
            if ((FinalStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((int)(FinalStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            // A null string throws here; parameters 0 and 1 already hold this call's values by
            // then.
            if ((Title == null)) {
                throw new global::System.ArgumentNullException("Title");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(Title));
            }
            if ((SensorId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((int)(SensorId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            if ((IconName == null)) {
                throw new global::System.ArgumentNullException("IconName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(IconName));
            }
            if ((SoundName == null)) {
                throw new global::System.ArgumentNullException("SoundName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(SoundName));
            }
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((byte)(Enabled));
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((byte)(ViewInReport));
            // Same open-if-needed, close-only-if-opened-here handling as in Delete.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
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
        /// Updates one row directly. The first seven arguments are the new values, and the rest are
        /// the originals that must still match for the row to change. Parameters 0-6 take the new
        /// values, 8 takes Original_Id, and 9-19 repeat the DELETE's flag-and-value scheme on the
        /// originals. It returns the rows affected, 0 when the row was changed or removed since it
        /// was read; unlike the table-based Update, that case raises no exception.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(global::System.Nullable<int> InitialStateId, global::System.Nullable<int> FinalStateId, string Title, global::System.Nullable<int> SensorId, string IconName, string SoundName, byte Enabled, int Original_Id, global::System.Nullable<int> Original_InitialStateId, global::System.Nullable<int> Original_FinalStateId, string Original_Title, global::System.Nullable<int> Original_SensorId, string Original_IconName, string Original_SoundName, byte Original_Enabled, byte Original_ViewInReport) {
            // A missing new value writes NULL into the column, because the SET clause takes the
            // parameter as given.
            if ((InitialStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(InitialStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = global::System.DBNull.Value;
            }
            if ((FinalStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((int)(FinalStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            // Checked in argument order, so a null Title throws with parameters 0 and 1 already
            // set for this call.
            if ((Title == null)) {
                throw new global::System.ArgumentNullException("Title");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((string)(Title));
            }
            if ((SensorId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((int)(SensorId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            if ((IconName == null)) {
                throw new global::System.ArgumentNullException("IconName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(IconName));
            }
            if ((SoundName == null)) {
                throw new global::System.ArgumentNullException("SoundName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(SoundName));
            }
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((byte)(Enabled));
            // This overload takes no new ViewInReport value, so the column keeps its original value.
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((byte)(Original_ViewInReport));
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((int)(Original_Id));
            // Same flag pairs as in Delete, shifted by 8: 9-10 for InitialStateId, 11-12 for
            // FinalStateId and 14-15 for SensorId.
            if ((Original_InitialStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((object)(0));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((int)(Original_InitialStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((object)(1));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            if ((Original_FinalStateId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((object)(0));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((int)(Original_FinalStateId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((object)(1));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            // A null original string throws here, after all the new values are set. This does not
            // leak into later calls, because each call sets all twenty indexes again.
            if ((Original_Title == null)) {
                throw new global::System.ArgumentNullException("Original_Title");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((string)(Original_Title));
            }
            if ((Original_SensorId.HasValue == true)) {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((object)(0));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((int)(Original_SensorId.Value));
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((object)(1));
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = global::System.DBNull.Value;
            }
            if ((Original_IconName == null)) {
                throw new global::System.ArgumentNullException("Original_IconName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Original_IconName));
            }
            if ((Original_SoundName == null)) {
                throw new global::System.ArgumentNullException("Original_SoundName");
            }
            else {
                ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((string)(Original_SoundName));
            }
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((byte)(Original_Enabled));
            ((global::MySql.Data.MySqlClient.MySqlParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((byte)(Original_ViewInReport));
            // Captured before opening so that the finally block closes only a connection this call
            // opened.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                // Runs the UPDATE with every parameter set by this call; the shared command keeps
                // those values afterwards.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                // A connection the caller opened before the call is left open for them to close.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
