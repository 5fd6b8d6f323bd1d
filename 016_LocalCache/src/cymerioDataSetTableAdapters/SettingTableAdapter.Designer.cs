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
    public class SettingTableAdapter : global::System.ComponentModel.Component {
        
        private global::MySql.Data.MySqlClient.MySqlDataAdapter _adapter;
        
        private global::MySql.Data.MySqlClient.MySqlConnection _connection;

        private MySql.Data.MySqlClient.MySqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public SettingTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        ///Сведения алгоритма заправки. с пользовательски устанавливаемыми параметрами. Например (TimeBreak; RotationMain, RotationAdd...)
        ///</summary>
        private global::MySql.Data.MySqlClient.MySqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        public dynamic Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = (global::MySql.Data.MySqlClient.MySqlConnection)value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = this._connection;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = this._connection;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = this._connection;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::MySql.Data.MySqlClient.MySqlCommand)(this.CommandCollection[i])).Connection = this._connection;
                    }
                }
            }
        }
        
        protected MySql.Data.MySqlClient.MySqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        private void InitAdapter() {
            this._adapter = new global::MySql.Data.MySqlClient.MySqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "setting";
            tableMapping.ColumnMappings.Add("id", "id");
            tableMapping.ColumnMappings.Add("TimeBreak", "TimeBreak");
            tableMapping.ColumnMappings.Add("RotationMain", "RotationMain");
            tableMapping.ColumnMappings.Add("RotationAdd", "RotationAdd");
            tableMapping.ColumnMappings.Add("FuelingEdge", "FuelingEdge");
            tableMapping.ColumnMappings.Add("band", "band");
            tableMapping.ColumnMappings.Add("FuelingDischarge", "FuelingDischarge");
            tableMapping.ColumnMappings.Add("idleRunningMain", "idleRunningMain");
            tableMapping.ColumnMappings.Add("idleRunningAdd", "idleRunningAdd");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("Desc", "Desc");
            tableMapping.ColumnMappings.Add("accelMax", "accelMax");
            tableMapping.ColumnMappings.Add("breakMax", "breakMax");
            tableMapping.ColumnMappings.Add("speedMax", "speedMax");
            tableMapping.ColumnMappings.Add("AvgFuelRatePerHour", "AvgFuelRatePerHour");
            tableMapping.ColumnMappings.Add("FuelApproximationTime", "FuelApproximationTime");
            tableMapping.ColumnMappings.Add("TimeGetFuelAfterStop", "TimeGetFuelAfterStop");
            tableMapping.ColumnMappings.Add("TimeGetFuelBeforeMotion", "TimeGetFuelBeforeMotion");
            tableMapping.ColumnMappings.Add("CzMinCrossingPairTime", "CzMinCrossingPairTime");
            tableMapping.ColumnMappings.Add("FuelerRadiusFinds", "FuelerRadiusFinds");
            tableMapping.ColumnMappings.Add("FuelerMaxTimeStop", "FuelerMaxTimeStop");
            tableMapping.ColumnMappings.Add("FuelerMinFuelrate", "FuelerMinFuelrate");
            tableMapping.ColumnMappings.Add("FuelerCountInMotion", "FuelerCountInMotion");
            tableMapping.ColumnMappings.Add("FuelrateWithDischarge", "FuelrateWithDischarge");
            tableMapping.ColumnMappings.Add("FuelingMinMaxAlgorithm", "FuelingMinMaxAlgorithm");
            this._adapter.TableMappings.Add(tableMapping);
            this._adapter.DeleteCommand = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._adapter.DeleteCommand.Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM setting WHERE (id = ?id)";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            global::MySql.Data.MySqlClient.MySqlParameter parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?id";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "id";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(parameter);
            this._adapter.InsertCommand = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._adapter.InsertCommand.Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            this._adapter.InsertCommand.CommandText = @"INSERT INTO `setting` (`band`, `FuelingDischarge`, `idleRunningMain`, `idleRunningAdd`, `FuelingEdge`, 
           `RotationAdd`, `RotationMain`, `TimeBreak`, `Name`, `Desc`, `accelMax`, `breakMax`, `speedMax`,
           `AvgFuelRatePerHour`,`FuelApproximationTime`,`TimeGetFuelAfterStop`,`TimeGetFuelBeforeMotion`, 
           `CzMinCrossingPairTime`, `FuelerRadiusFinds`, `FuelerMaxTimeStop`, `FuelerMinFuelrate`,
            `FuelerCountInMotion`, `FuelrateWithDischarge`, `FuelingMinMaxAlgorithm`) 
          VALUES (?band, ?FuelingDischarge, ?idleRunningMain, ?idleRunningAdd, ?FuelingEdge, 
            ?RotationAdd, ?RotationMain, ?TimeBreak, ?Name, ?Desc, ?accelMax, ?breakMax, ?speedMax, 
            ?AvgFuelRatePerHour, ?FuelApproximationTime, ?TimeGetFuelAfterStop, ?TimeGetFuelBeforeMotion,
            ?CzMinCrossingPairTime, ?FuelerRadiusFinds, ?FuelerMaxTimeStop, ?FuelerMinFuelrate,
            ?FuelerCountInMotion, ?FuelrateWithDischarge, ?FuelingMinMaxAlgorithm)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?band";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "band";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelingDischarge";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelingDischarge";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?idleRunningMain";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "idleRunningMain";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?idleRunningAdd";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "idleRunningAdd";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelingEdge";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelingEdge";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?RotationAdd";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "RotationAdd";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?RotationMain";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "RotationMain";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?TimeBreak";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TimeBreak";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?Name";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.String;
            parameter.Size = 20;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Name";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?Desc";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.String;
            parameter.Size = 80;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Desc";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?accelMax";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "accelMax";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?breakMax";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "breakMax";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?speedMax";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "speedMax";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?AvgFuelRatePerHour";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "AvgFuelRatePerHour";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelApproximationTime";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelApproximationTime";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?TimeGetFuelAfterStop";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TimeGetFuelAfterStop";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?TimeGetFuelBeforeMotion";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TimeGetFuelBeforeMotion";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?CzMinCrossingPairTime";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CzMinCrossingPairTime";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelerRadiusFinds";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerRadiusFinds";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelerMaxTimeStop";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerMaxTimeStop";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelerMinFuelrate";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerMinFuelrate";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelerCountInMotion";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerCountInMotion";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelrateWithDischarge";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelrateWithDischarge";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?FuelingMinMaxAlgorithm";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelingMinMaxAlgorithm";
            this._adapter.InsertCommand.Parameters.Add(parameter);
            this._adapter.UpdateCommand = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._adapter.UpdateCommand.Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE setting
          SET  TimeBreak = ?p1, RotationMain = ?p2, RotationAdd = ?p3, FuelingEdge = ?p4, band = ?p5, 
            FuelingDischarge = ?p6, accelMax = ?p7, breakMax = ?p8, speedMax = ?p9, 
            idleRunningMain = ?p10, idleRunningAdd = ?p11, Name = ?p12, `Desc` = ?p13, 
            AvgFuelRatePerHour = ?p14, FuelApproximationTime = ?p15, TimeGetFuelAfterStop = ?p16, 
            TimeGetFuelBeforeMotion = ?p17, CzMinCrossingPairTime = ?p18,
            FuelerRadiusFinds = ?p19, FuelerMaxTimeStop = ?p20, FuelerMinFuelrate = ?p21,
            FuelerCountInMotion = ?p22, FuelrateWithDischarge = ?p23, FuelingMinMaxAlgorithm = ?p24
          WHERE (id = ?id)";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p1";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TimeBreak";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p2";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "RotationMain";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p3";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "RotationAdd";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p4";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelingEdge";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p5";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "band";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p6";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelingDischarge";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p7";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "accelMax";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p8";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "breakMax";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p9";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "speedMax";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p10";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "idleRunningMain";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p11";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "idleRunningAdd";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p12";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.String;
            parameter.Size = 20;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Name";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p13";
            parameter.DbType = global::System.Data.DbType.String;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.String;
            parameter.Size = 80;
            parameter.IsNullable = true;
            parameter.SourceColumn = "Desc";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p14";
            parameter.DbType = global::System.Data.DbType.Decimal;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Double;
            parameter.IsNullable = true;
            parameter.SourceColumn = "AvgFuelRatePerHour";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p15";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelApproximationTime";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p16";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TimeGetFuelAfterStop";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p17";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "TimeGetFuelBeforeMotion";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p18";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "CzMinCrossingPairTime";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p19";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerRadiusFinds";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p20";
            parameter.DbType = global::System.Data.DbType.Object;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Time;
            parameter.Size = 1024;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerMaxTimeStop";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p21";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerMinFuelrate";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p22";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelerCountInMotion";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p23";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelrateWithDischarge";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?p24";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "FuelingMinMaxAlgorithm";
            this._adapter.UpdateCommand.Parameters.Add(parameter);
            parameter = new global::MySql.Data.MySqlClient.MySqlParameter();
            parameter.ParameterName = "?id";
            parameter.DbType = global::System.Data.DbType.Int32;
            parameter.MySqlDbType = MySql.Data.MySqlClient.MySqlDbType.Int32;
            parameter.IsNullable = true;
            parameter.SourceColumn = "id";
            parameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(parameter);
        }
        private void InitConnection() {
            this._connection = new global::MySql.Data.MySqlClient.MySqlConnection();
        }
        
        private void InitCommandCollection() {
            this._commandCollection = new global::MySql.Data.MySqlClient.MySqlCommand[1];
            this._commandCollection[0] = new global::MySql.Data.MySqlClient.MySqlCommand();
            this._commandCollection[0].Connection = (global::MySql.Data.MySqlClient.MySqlConnection)this.Connection;
            this._commandCollection[0].CommandText = @"SELECT band, FuelingDischarge, idleRunningMain, idleRunningAdd, FuelingEdge, 
  RotationAdd, RotationMain, TimeBreak, id, Name, `Desc`, accelMax, 
  breakMax, speedMax, AvgFuelRatePerHour, FuelApproximationTime, TimeGetFuelAfterStop, 
  TimeGetFuelBeforeMotion, CzMinCrossingPairTime, 
  FuelerRadiusFinds, FuelerMaxTimeStop, FuelerMinFuelrate, 
  FuelerCountInMotion, FuelrateWithDischarge, FuelingMinMaxAlgorithm 
FROM setting";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(cymerioDataSet.settingDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual cymerioDataSet.settingDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            cymerioDataSet.settingDataTable dataTable = new cymerioDataSet.settingDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(cymerioDataSet.settingDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(cymerioDataSet dataSet) {
            return this.Adapter.Update(dataSet, "setting");
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int id) {
            this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(id));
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
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(global::System.Nullable<int> band, global::System.Nullable<int> FuelingDischarge, global::System.Nullable<int> idleRunningMain, global::System.Nullable<int> idleRunningAdd, global::System.Nullable<int> FuelingEdge, global::System.Nullable<int> RotationAdd, global::System.Nullable<int> RotationMain, object TimeBreak, string Name, string Desc, global::System.Nullable<decimal> accelMax, global::System.Nullable<decimal> breakMax, global::System.Nullable<decimal> speedMax, global::System.Nullable<decimal> AvgFuelRatePerHour, object FuelApproximationTime, object TimeGetFuelAfterStop, object TimeGetFuelBeforeMotion, object CzMinCrossingPairTime, global::System.Nullable<int> FuelerRadiusFinds, object FuelerMaxTimeStop, global::System.Nullable<int> FuelerMinFuelrate, global::System.Nullable<int> FuelerCountInMotion, global::System.Nullable<int> FuelrateWithDischarge, global::System.Nullable<int> FuelingMinMaxAlgorithm) {
            if ((band.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[0].Value = ((int)(band.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((FuelingDischarge.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((int)(FuelingDischarge.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((idleRunningMain.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((int)(idleRunningMain.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((idleRunningAdd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((int)(idleRunningAdd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((FuelingEdge.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((int)(FuelingEdge.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((RotationAdd.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((int)(RotationAdd.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((RotationMain.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((int)(RotationMain.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((TimeBreak == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((object)(TimeBreak));
            }
            if ((Name == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(Name));
            }
            if ((Desc == null)) {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((string)(Desc));
            }
            if ((accelMax.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((decimal)(accelMax.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((breakMax.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((decimal)(breakMax.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((speedMax.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((decimal)(speedMax.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            if ((AvgFuelRatePerHour.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((decimal)(AvgFuelRatePerHour.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((FuelApproximationTime == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((object)(FuelApproximationTime));
            }
            if ((TimeGetFuelAfterStop == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((object)(TimeGetFuelAfterStop));
            }
            if ((TimeGetFuelBeforeMotion == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((object)(TimeGetFuelBeforeMotion));
            }
            if ((CzMinCrossingPairTime == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((object)(CzMinCrossingPairTime));
            }
            if ((FuelerRadiusFinds.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((int)(FuelerRadiusFinds.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((FuelerMaxTimeStop == null)) {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((object)(FuelerMaxTimeStop));
            }
            if ((FuelerMinFuelrate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((int)(FuelerMinFuelrate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((FuelerCountInMotion.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((int)(FuelerCountInMotion.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((FuelrateWithDischarge.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((int)(FuelrateWithDischarge.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((FuelingMinMaxAlgorithm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((int)(FuelingMinMaxAlgorithm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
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
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(object p1, global::System.Nullable<int> p2, global::System.Nullable<int> p3, global::System.Nullable<int> p4, global::System.Nullable<int> p5, global::System.Nullable<int> p6, global::System.Nullable<decimal> p7, global::System.Nullable<decimal> p8, global::System.Nullable<decimal> p9, global::System.Nullable<int> p10, global::System.Nullable<int> p11, string p12, string p13, int id, global::System.Nullable<decimal> p14, object p15, object p16, object p17, object p18, global::System.Nullable<int> p19, object p20, global::System.Nullable<int> p21, global::System.Nullable<int> p22, global::System.Nullable<int> p23, global::System.Nullable<int> p24) {
            if ((p1 == null)) {
                this.Adapter.UpdateCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(p1));
            }
            if ((p2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(p2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((p3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((int)(p3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((p4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((int)(p4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((p5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((int)(p5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((p6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((int)(p6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((p7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((decimal)(p7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((p8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((decimal)(p8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((p9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((decimal)(p9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((p10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((int)(p10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((p11.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((int)(p11.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((p12 == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(p12));
            }
            if ((p13 == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(p13));
            }
            if ((p14.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((decimal)(p14.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((p15 == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(p15));
            }
            if ((p16 == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(p16));
            }
            if ((p17 == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(p17));
            }
            if ((p18 == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(p18));
            }
            if ((p19.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((int)(p19.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((p20 == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(p20));
            }
            if ((p21.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((int)(p21.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((p22.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((int)(p22.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((p23.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((int)(p23.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((p24.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((int)(p24.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[24].Value = ((int)(id));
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
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
