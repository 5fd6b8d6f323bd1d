/*
 * Wraps a MySqlDataAdapter around a fixed SELECT for each table. Each subclass passes its SELECT
 * text and an editable flag, and exposes typed Fill and, for editable tables, Update methods that
 * call FillTable and UpdateTable. The adapter is built lazily on first use from whatever
 * connection is current, and assigning Connection throws it away so the next call rebuilds it. For
 * editable tables, write commands come from a MySqlCommandBuilder, and a RowUpdated handler copies
 * the server's id back into each inserted row. QuerySql only bundles a command, its reader and its
 * async result.
 */
using System;
using System.ComponentModel;
using System.Data;
using MySql.Data.MySqlClient;

namespace LocalCache.cymerioDataSetTableAdapters
{
    /// <summary>
    ///The connection and commands of one cymerioDataSet table: a SELECT of its stored columns and,
    ///for the tables edited in the settings, the INSERT, UPDATE and DELETE built from it.
    ///</summary>
    [DesignerCategory("code")]
    public class MySqlTableAdapter : Component
    {
        /// <summary>
        /// Column list the subclass supplies; the command builder derives its INSERT, UPDATE and
        /// DELETE from this same statement.
        /// </summary>
        private readonly string _selectText;
        /// <summary>
        /// When true, the adapter gets the command builder and the RowUpdated handler; subclasses
        /// passing false expose only Fill.
        /// </summary>
        private readonly bool _editable;
        /// <summary>
        /// Null until Adapter is first read, and set back to null whenever a connection is
        /// assigned.
        /// </summary>
        private MySqlDataAdapter _adapter;
        private MySqlConnection _connection;
        /// <summary>
        /// Defaults to true, so each Fill replaces the table's rows unless a caller turns this off.
        /// </summary>
        private bool _clearBeforeFill = true;

        protected MySqlTableAdapter(string selectText, bool editable)
        {
            _selectText = selectText;
            _editable = editable;
        }

        /// <summary>
        /// MySqlConnection of the adapter; dynamic, so callers may cast it, set its ConnectionString or assign DriverDb.Connection (an object)
        /// </summary>
        public dynamic Connection
        {
            get
            {
                // Created without a connection string; callers set one through this property
                // before filling.
                if (_connection == null)
                {
                    _connection = new MySqlConnection();
                }
                return _connection;
            }
            set
            {
                // The cast throws InvalidCastException if the assigned object is not a
                // MySqlConnection.
                _connection = (MySqlConnection)value;
                // Drops the cached adapter, so the next Fill or Update rebuilds it on the new
                // connection instead of keeping the old one.
                _adapter = null;
            }
        }

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }

        private MySqlDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    // Takes the connection current at build time; a later assignment to Connection
                    // forces a rebuild here.
                    _adapter = new MySqlDataAdapter(_selectText, (MySqlConnection)Connection);
                    if (_editable)
                    {
                        // The builder makes the INSERT, UPDATE and DELETE of the SELECT's table
                        // and reads back the id of an inserted row.
                        new MySqlCommandBuilder(_adapter);
                        // Attached once per adapter, because the adapter is built only once until
                        // the connection changes.
                        _adapter.RowUpdated += adapter_RowUpdated;
                    }
                }
                return _adapter;
            }
        }

        /// <summary>
        /// The builder stores the new id only in an auto-increment column; the id columns of these
        /// tables are plain, so an inserted row takes the id the server gave it here.
        /// </summary>
        private static void adapter_RowUpdated(object sender, MySqlRowUpdatedEventArgs e)
        {
            // Null when the table has no column found by that name; the row is then left
            // unchanged.
            DataColumn id = e.Row.Table.Columns["id"];
            // Acts only on inserts that succeeded. The long LastInsertedId is narrowed to int.
            if (e.StatementType == StatementType.Insert && e.Errors == null && id != null && !id.AutoIncrement)
            {
                e.Row[id] = (int)e.Command.LastInsertedId;
            }
        }

        protected int FillTable(DataTable dataTable)
        {
            // With ClearBeforeFill off, Fill keeps the existing rows; it updates rows that match
            // by primary key and appends the rest.
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            // Returns the number of rows the SELECT loaded.
            return Adapter.Fill(dataTable);
        }

        protected int UpdateTable(DataTable dataTable)
        {
            // Sends each added, changed or deleted row through the builder's commands and returns
            // the count of rows the server reports as affected.
            return Adapter.Update(dataTable);
        }
    }

    /// <summary>
    /// Editable, so Update is available and inserted sensors receive their server id.
    /// </summary>
    public class SensorsTableAdapter : MySqlTableAdapter
    {
        public SensorsTableAdapter()
            : base("SELECT id, mobitel_id, Name, Description, StartBit, Length, NameUnit, K, B, S FROM sensors", true)
        {
        }

        public virtual int Fill(cymerioDataSet.sensorsDataTable dataTable)
        {
            return FillTable(dataTable);
        }

        public virtual int Update(cymerioDataSet.sensorsDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    /// <summary>
    /// Read-only: this adapter has no builder and offers only Fill.
    /// </summary>
    public class SensoralgorithmsTableAdapter : MySqlTableAdapter
    {
        public SensoralgorithmsTableAdapter()
            : base("SELECT ID, Name, Description, AlgorithmID FROM sensoralgorithms", false)
        {
        }

        public virtual int Fill(cymerioDataSet.sensoralgorithmsDataTable dataTable)
        {
            return FillTable(dataTable);
        }
    }

    public class RelationalgorithmsTableAdapter : MySqlTableAdapter
    {
        public RelationalgorithmsTableAdapter()
            : base("SELECT ID, AlgorithmID, SensorID FROM relationalgorithms", true)
        {
        }

        public virtual int Fill(cymerioDataSet.relationalgorithmsDataTable dataTable)
        {
            return FillTable(dataTable);
        }

        public virtual int Update(cymerioDataSet.relationalgorithmsDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    public class SensorcoefficientTableAdapter : MySqlTableAdapter
    {
        public SensorcoefficientTableAdapter()
            : base("SELECT id, UserValue, SensorValue, K, b, Sensor_id FROM sensorcoefficient", true)
        {
        }

        public virtual int Fill(cymerioDataSet.sensorcoefficientDataTable dataTable)
        {
            return FillTable(dataTable);
        }

        public virtual int Update(cymerioDataSet.sensorcoefficientDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }

    public class TeamTableAdapter : MySqlTableAdapter
    {
        public TeamTableAdapter()
            : base("SELECT id, Name, Descr, Setting_id, FuelWayKmGrp, FuelMotoHrGrp FROM team", false)
        {
        }

        public virtual int Fill(cymerioDataSet.teamDataTable dataTable)
        {
            return FillTable(dataTable);
        }
    }

    public class DriverTableAdapter : MySqlTableAdapter
    {
        public DriverTableAdapter()
            : base("SELECT id, Family, Name, ByrdDay, Category, Permis, foto, Identifier, OutLinkId FROM driver", false)
        {
        }

        public virtual int Fill(cymerioDataSet.driverDataTable dataTable)
        {
            return FillTable(dataTable);
        }
    }

    public class VehicleTableAdapter : MySqlTableAdapter
    {
        public VehicleTableAdapter()
            : base("SELECT id, MakeCar, NumberPlate, Team_id, Mobitel_id, CarModel, setting_id, driver_id, OutLinkId, FuelWayLiter, FuelMotorLiter, Identifier FROM vehicle", false)
        {
        }

        public virtual int Fill(cymerioDataSet.vehicleDataTable dataTable)
        {
            return FillTable(dataTable);
        }
    }

    /// <summary>
    /// Асинхронный запрос: команда, её результат и читатель
    /// </summary>
    public struct QuerySql
    {
        /// <summary>
        /// Plain holder fields; QuerySql sets nothing itself and owns nothing.
        /// </summary>
        public MySqlCommand cmd;
        public MySqlDataReader reader;
        public IAsyncResult result;
    }
}
