/*
 * Wraps MySQL (MySql.Data) and SQL Server (System.Data.SqlClient) behind one class whose members
 * switch on the static TypeDataBaseForUsing: 0 uses the MySql fields, 1 uses the s_-prefixed
 * SqlClient fields, and other values make most members throw. The selector and the connection
 * string are both static, so every instance shares whatever a constructor, ConnectDb or the
 * ConnectionString setter stored last. Callers open conn or s_conn first. They then either call
 * one-shot helpers that build a fresh command per call, or drive the stored command, reader,
 * parameter array and adapter through small setters. Most failures are rethrown as a plain
 * Exception carrying the message plus "!".
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlTypes;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using DBNull = System.DBNull;

namespace TrackControl.General.DatabaseDriver
{
    /// <summary>
    /// Driver to connect to database
    /// </summary>
    public class DriverDb : IDisposable
    {
        /// <summary>
        /// Selector value for the MySql branch. Every switch in this class tests the literal 0
        /// rather than this constant, so the two must stay equal.
        /// </summary>
        public const int MySqlUse = 0;
        /// <summary>
        /// Selector value for the SQL Server branch. The switches test the literal 1, so this
        /// constant and those case labels must agree.
        /// </summary>
        public const int MssqlUse = 1;
        #region MySQL old prorerty
        /// <summary>
        /// Class of type databse is used: 0 - MySql; 1 - MsSql
        /// </summary>
        public static int TypeDataBaseForUsing = -1;


        /// <summary>
        /// Data reader of the last query
        /// </summary>
        private MySqlDataReader data_reader;

        /// <summary>
        /// Environment parameter for sql
        /// </summary>
        private MySqlParameter[] parSql;

        /// <summary>
        /// Sql parameter
        /// </summary>
        private MySqlParameter sqlParameter;

        /// <summary>
        /// Command for database query
        /// </summary>
        private MySqlCommand command;

        /// <summary>
        /// Database connect. 
        /// </summary>
        private MySqlConnection sqlConnect;

        /// <summary>
        /// SQL transaction instance
        /// </summary>
        private MySqlTransaction transact;

        /// <summary>
        /// Holds whatever the AsyncResult setter receives while the MySql branch is active.
        /// CommandBeginExecuteReader returns its handle to the caller rather than storing it here.
        /// </summary>
        private IAsyncResult asyncResult;

        /// <summary>
        /// Main MySql connection read by the one-shot helpers such as GetDataReader, GetScalarValue
        /// and GetDataTable. ConnectDb, GetConnectionDb and Connecting_To_Db create it, and
        /// SetSqlConn and the Command_Connect setter can replace it.
        /// </summary>
        private MySqlConnection conn;

        /// <summary>
        /// Adapter that NewDataAdapter creates and the Adapter* members configure step by step.
        /// Each of those members throws until NewDataAdapter or the Adapter setter has supplied
        /// one.
        /// </summary>
        private MySqlDataAdapter _adapter;

        /// <summary>
        /// Array created by NewCommandCollection. Its slots stay null until SetNewCommandCollection
        /// fills them, so the per-slot connection, text and type setters need that call first.
        /// </summary>
        private MySqlCommand[] _commandCollection;

        /// <summary>
        /// Connection created by AdapNewConnection and exposed through the Connection property. It
        /// is separate from conn, so the query helpers do not see it.
        /// </summary>
        private MySqlConnection _connection;

        private MySqlParameter newParameter;
        
        /// <summary>
        /// Connection string to database
        /// </summary>
        private static string _connectionString = String.Empty;

        /// <summary>
        /// Number of sql parameters to database
        /// </summary>
        private int numberParameter;

        /// <summary>
        /// Number seted parameters to database
        /// </summary>
        private int countParameter;

        /// <summary>
        /// Massive set parameters to database command
        /// </summary>
        List<Object> MySqlParameterCollection;


        /// <summary>
        /// Massive set parameters to database command
        /// </summary>
        List<Object> MsSqlParameterCollection;
        #endregion

        #region MyISAM and MSSQL
        /// <summary>
        /// SqlClient counterparts of the MySql fields above, read only when TypeDataBaseForUsing is
        /// 1. Each s_ field plays the same role as the MySql field with the matching name.
        /// </summary>
        private System.Data.SqlClient.SqlDataReader s_data_reader;
        private System.Data.SqlClient.SqlParameter[] s_parSql;
        private System.Data.SqlClient.SqlParameter s_sqlParameter;
        private System.Data.SqlClient.SqlCommand s_command;
        private System.Data.SqlClient.SqlConnection s_sqlConnect;
        private System.Data.SqlClient.SqlTransaction s_transact;
        private IAsyncResult s_asyncResult;
        /// <summary>
        /// SQL Server main connection used by the one-shot helpers, in the same role conn plays for
        /// MySql.
        /// </summary>
        private System.Data.SqlClient.SqlConnection s_conn;
        private System.Data.SqlClient.SqlDataAdapter s_adapter;
        private System.Data.SqlClient.SqlCommand[] s_commandCollect;
        private System.Data.SqlClient.SqlConnection s_connection;
        private System.Data.SqlClient.SqlParameter s_newParameter;

        

        /// <summary>
        /// Number of sql parameters to database
        /// </summary>
        private int s_numberParameter;

        /// <summary>
        /// Number seted parameters to database
        /// </summary>
        private int s_countParameter;


        #endregion

        /// <summary>
        /// Backs TableIsCorrect and starts as true.
        /// </summary>
        private bool TableDatabaseResultTest = true;

        /// <summary>
        /// Initializes a new instance of the DriverDb class
        /// </summary>
        public DriverDb()
        {
            //MY_SQL
            this.data_reader = null;
            // A parameterless instance only resets its own fields. _connectionString and the
            // selector keep whatever another instance or a static member last stored, so this
            // instance works against that shared setup.
            this.parSql = null;
            this.command = null;
            this.sqlConnect = null;
            this.transact = null;
            this.sqlParameter = null;
            this.conn = null;
            this._adapter = null;
            this._commandCollection = null;
            this._connection = null;

            //MS_SQL
            this.s_data_reader = null;
            // The SQL Server side is reset in the same order as the MySql side, so both sets start
            // empty whichever provider is active.
            this.s_parSql = null;
            this.s_command = null;
            this.s_sqlConnect = null;
            this.s_transact = null;
            this.s_sqlParameter = null;
            
            this.s_conn = null;
            this.s_adapter = null;
            this.s_commandCollect = null;
            this.s_connection = null;
        }

        /// <summary>
        /// Initializes a new instance of the DriverDb class
        /// </summary>
        /// <param name="connstr">Connection string to database</param>
        public DriverDb(String connstr)
        {
            //Testing the transfer string to Data base
            if (String.IsNullOrEmpty(connstr))
                throw new System.ArgumentException("Connection to database String can not be NULL or Empty.");

            // _connectionString is static, so storing it here also changes the string seen by
            // every existing DriverDb instance, including ones already connected with another
            // string.
            _connectionString = connstr;
            //Determine type database using
            AnalizeTypeDB();

            // InitParameters clears the provider fields so this overload starts with no
            // connection, command, reader or adapter. The caller still has to run ConnectDb or
            // Connecting_To_Db before any query helper.
            InitParameters();
        }

        /// <summary>
        /// Overload that takes the provider from a flag instead of from configuration. Like the
        /// other constructors, it rejects a null or empty string and then writes both shared
        /// statics.
        /// </summary>
        public DriverDb(String connstr, bool isMySql)
        {
            //Testing the transfer string to Data base
            if (String.IsNullOrEmpty(connstr))
                throw new System.ArgumentException("Connection to database String can not be NULL or Empty.");

            _connectionString = connstr;

            // true stores 0 (MySql) and false stores 1 (SQL Server), so this overload can only
            // produce a valid selector. A later ConnectDb(string) or ConnectionString set may
            // still overwrite it from appSettings.
            if (isMySql) TypeDataBaseUsing = MySqlUse;
            else TypeDataBaseUsing = MssqlUse;

            InitParameters();
        }

        /// <summary>
        /// Shared by the string constructors. It nulls every provider object field, but leaves the
        /// parameter counters, the parameter lists and the async handles untouched.
        /// </summary>
        private void InitParameters()
        {
            //MY_SQL
            this.data_reader = null;
            this.parSql = null;
            this.command = null;
            this.sqlConnect = null;
            this.transact = null;
            this.sqlParameter = null;
            this.conn = null;
            this._adapter = null;
            this._commandCollection = null;
            this._connection = null;

            //MS_SQL
            this.s_data_reader = null;
            this.s_parSql = null;
            this.s_command = null;
            this.s_sqlConnect = null;
            this.s_transact = null;
            this.s_sqlParameter = null;

            this.s_conn = null;
            this.s_adapter = null;
            this.s_commandCollect = null;
            this.s_connection = null;
        }

        /// <summary>
        /// Get type database - MySQL or MSSQL to connection
        /// </summary>
        public static void AnalizeTypeDB(String str)
        {
            // The match is exact and case-sensitive: "MYSQL" gives 0 and "MSSQL" gives 1, while
            // any other text leaves the selector as it was. A null str throws inside the try, and
            // the exception comes back rewrapped with "!" appended.
            try
            {
                if (str.Equals("MYSQL"))
                {
                    TypeDataBaseUsing = 0;
                }
                else if (str.Equals("MSSQL"))
                {
                    TypeDataBaseUsing = 1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "!");
            }
        }

        /// <summary>
        /// Get type database - MySQL or MSSQL to connection
        /// </summary>
        public void AnalizeTypeDB()
        {
            try
            {
                // Reads the name of the first appSettings key, not its value, so the provider
                // depends on which key comes first in the configuration file. With no appSettings
                // entries, GetKey(0) throws and the catch rewraps the error.
                String str = ConfigurationManager.AppSettings.GetKey(0);

                // For example, a first key named "MSSQL" sets the selector to 1. A first key
                // "mssql" matches neither branch and keeps the previous selector, which may still
                // be -1.
                if (str.Equals("MYSQL"))
                {
                    TypeDataBaseUsing = 0;
                }
                else if (str.Equals("MSSQL"))
                {
                    TypeDataBaseUsing = 1;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "!");
            }
        }

        /// <summary>
        /// Connect to database
        /// </summary>
        public void ConnectDb()
        {
            #region Old DateBase
            //Choise type database connections
            //Create connection database 
            if (_connectionString.Length == 0)
            {
                // With no string stored yet, this falls back to the "CS" entry of
                // connectionStrings, passed through Crypto.GetDecryptConnectionString. It then
                // reads the provider from appSettings. A missing "CS" entry throws
                // NullReferenceException here, outside any try.
                _connectionString = Crypto.GetDecryptConnectionString(ConfigurationManager.ConnectionStrings["CS"].ConnectionString);
                //Determine type database using
                AnalizeTypeDB();
            }
            #endregion

            // When a string was already stored, the selector is not re-read. A constructor,
            // AnalizeTypeDB or ConnectionString must have set it earlier; if it is still -1 the
            // default branch throws.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    conn = new MySqlConnection(_connectionString);

                    // Each call creates a new connection object and assigns it to conn. Any
                    // earlier conn object is simply replaced, so callers that reuse an instance
                    // close the old one first, for example with CloseDbConnection.
                    try    
                    {
                        if (conn.State != ConnectionState.Open) conn.Open();
                    }
                    catch (MySqlException ex)
                    {
                        // Only MySqlException is rewrapped. Other exception types from Open
                        // propagate unchanged. This overload does not append the "!" used by most
                        // other members.
                        throw new Exception(ex.Message);
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    s_conn = new System.Data.SqlClient.SqlConnection(_connectionString);

                    try
                    {
                        if (s_conn.State != ConnectionState.Open) s_conn.Open();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }

                    break;
       
                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Connect to database
        /// </summary>
        public void ConnectDb(String conString)
        {
            // Stores the given string and always re-reads the provider from the first appSettings
            // key. The argument therefore has to suit the provider named there, and a choice made
            // by the isMySql constructor can be replaced.
            _connectionString = conString;
            //Determine type database using
            AnalizeTypeDB();

            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connectioning to MySql database
                    conn = new MySqlConnection(_connectionString);

                    try
                    {
                        if (conn.State != ConnectionState.Open) conn.Open();
                    }
                    catch (MySqlException ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //Connection to MsSql database
                    s_conn = new System.Data.SqlClient.SqlConnection(_connectionString);
                    try
                    {
                        if (s_conn.State != ConnectionState.Open) s_conn.Open();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get connection database
        /// </summary>
        /// <param name="conString">Connection string database to completed connection</param>
        public void GetConnectionDb(String conString)
        {
            // Unlike ConnectDb, this only builds the connection object and never opens it. The
            // caller opens it afterwards, for example with ConnectionOpen. It also uses the
            // current selector without consulting configuration.
            _connectionString = conString;

            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //My Sql database connection
                    try
                    {
                        // A previous connection that is not in the Closed state is closed before
                        // being replaced, so switching strings on a reused instance does not leave
                        // the old session open.
                        if (this.conn != null)
                        {
                            if (this.conn.State != ConnectionState.Closed)
                                this.conn.Close();
                        }

                        // Only MySqlException is rewrapped in this try. Other exception types
                        // raised by Close or by the connection constructor propagate unchanged.
                        this.conn = new MySqlConnection(_connectionString);
                    }
                    catch (MySqlException ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //MsSql connection
                    try
                    {
                        if (this.s_conn != null)
                        {
                            if (this.s_conn.State != ConnectionState.Closed)
                                this.s_conn.Close();
                        }

                        this.s_conn = new System.Data.SqlClient.SqlConnection(_connectionString);
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Connect to database
        /// </summary>
        public void Connecting_To_Db()
        {
            // Like ConnectDb but with no configuration fallback and no open-state check. It always
            // builds and opens a new connection from the current static string and selector.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    this.conn = new MySqlConnection(_connectionString);

                    try
                    {
                        // Open is called unconditionally on the fresh object. Only MySqlException
                        // is caught and rewrapped; anything else from Open propagates as is.
                        this.conn.Open();
                    }
                        //Catch sql exception
                    catch (MySqlException ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    this.s_conn = new System.Data.SqlClient.SqlConnection(_connectionString);
                    try
                    {
                        this.s_conn.Open();
                    }
                        //Catch sql exception
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Type using database. Initialized and seted database
        /// <value> 0 - MySql
        /// 1 - MsSql</value>
        /// </summary>
        public static int TypeDataBaseUsing
        {
            // Static pass-through to TypeDataBaseForUsing. No value is validated, so storing, say,
            // 2 makes most members throw "Not a valid database type" until a valid value is set.
            get { return TypeDataBaseForUsing; }
            set
            {
                TypeDataBaseForUsing = value;
            }
        }

        /// <summary>
        /// Connection close to database
        /// </summary>
        public void CloseDbConnection()
        {
            // Disposes the main connection of the active provider. Unlike Dispose below, a missing
            // connection is reported by throwing.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    // A null connection throws "not existing". A connection already in the Closed
                    // state is left alone, without error.
                    if (conn != null)
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            try
                            {
                                // Dispose also closes the connection. conn keeps referring to the
                                // disposed object, so later null checks in other members still
                                // pass.
                                conn.Dispose();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message + "!");
                            }

                        }
                    }
                    else
                    {
                        throw new Exception("Conenct to database is not existing!");
                    }
                    break;

                case 1:
                    if (s_conn != null)
                    {
                        if (s_conn.State != ConnectionState.Closed)
                        {
                            try
                            {
                                s_conn.Dispose();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message);
                            }

                        }
                    }
                    else
                    {
                        throw new Exception("Conenct to database is not existing!");
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Connection close
        /// </summary>
        public void Dispose()
        {
            // IDisposable implementation. It disposes only conn or s_conn and skips them when
            // null; commands, readers, adapters and the other connection fields are left as they
            // are. With an invalid selector even Dispose throws, and so would the end of a using
            // block.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (this.conn != null)
                    {
                        try
                        {
                            this.conn.Dispose();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    if (this.s_conn != null)
                    {
                        try
                        {
                            this.s_conn.Dispose();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Open database connection
        /// </summary>
        public object Connect()
        {
            // Returns the main connection as object without looking at its state. Callers cast it
            // to MySqlConnection or SqlConnection according to TypeDataBaseForUsing, and a missing
            // connection throws.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (conn != null) return conn;
                    else throw new Exception("Connect to MY SQL database is not existing!");
            
                case 1:
                    if (s_conn != null) return s_conn;
                    else throw new Exception("Connect to MS SQL database is not existing!");

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get data reader from database
        /// </summary>
        /// <param name="sSql"></param>
        /// <returns></returns>
        public void GetDataReader(String sSql)
        {
            // Runs the query and keeps the reader in data_reader or s_data_reader for later Read,
            // Get* and CloseDataReader calls, which is why nothing is returned. The reader stays
            // open until CloseDataReader or a LoadDataTable that consumes it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;
                        // A CommandTimeout of 0 means the provider waits without any time limit
                        // for the query to finish.
                        cmnd.CommandTimeout = 0;

                        // The command object is local and is not disposed, because the reader
                        // still uses it. An earlier stored reader is replaced, not closed, so
                        // callers run CloseDataReader first; a connection with an open reader
                        // generally cannot start another command.
                        data_reader = cmnd.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;
                        cmnd.CommandTimeout = 0;

                        s_data_reader = cmnd.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;
                
                default:
                    throw new System.Exception("Not a valid database type");
            }
           
        }

        /// <summary>
        /// Get data reader from database
        /// </summary>
        /// <param name="sSql"></param>
        /// <returns></returns>
        private void GetDataReader(String sSql, ref object reader)
        {
            // Same as the public overload, except the reader goes back to the caller through
            // reader instead of the shared field. TableFieldPresent uses this without disturbing
            // data_reader, and the caller owns and closes the returned reader.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;
                        cmnd.CommandTimeout = 0;

                        reader = cmnd.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;
                        cmnd.CommandTimeout = 0;

                        reader = cmnd.ExecuteReader();

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }

        }

        /// <summary>
        /// Get data reader from database
        /// </summary>
        /// <param name="sSql">SQL command</param>
        /// <param name="paramArray">Array of sql command parameters</param>
        /// <returns></returns>
        public void GetDataReader(String sSql, Object[] paramArray)
        {
            // Parameterised variant. paramArray must contain provider parameter objects of the
            // active type, for instance the array from GetSqlParameterArray. A null array throws
            // inside the try and is rewrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        // Each element is cast with as, so a null slot or the other provider's
                        // parameter stops the call before anything executes. The message then only
                        // says "Parameter is not valid!".
                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSql;

                        cmnd.CommandTimeout = 0;

                        data_reader = cmnd.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }
                    break;

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        // SqlClient refuses to add a parameter already held by another command's
                        // collection. The same SqlParameter objects therefore cannot be passed to
                        // a second call while this command still holds them.
                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSql;

                        cmnd.CommandTimeout = 0;

                        s_data_reader = cmnd.ExecuteReader();

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get data reader from database
        /// </summary>
        /// <param name="sProcName">SQL procedure name</param>
        /// <param name="paramArray">Array of sql command parameters</param>
        /// <returns></returns>
        public void GetProcDataReader(String sProcName, Object[] paramArray)
        {
            // Runs a stored procedure by name rather than SQL text, with the same validation of
            // paramArray. The result again lands in the shared reader field.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:

                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        // With CommandType.StoredProcedure, CommandText is the procedure name, and
                        // the parameters are matched by name to the procedure's arguments.
                        cmnd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmnd.CommandText = sProcName;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL parameter is not valid!");
                            
                            cmnd.Parameters.Add(sqlParam);
                        }
                        
                        cmnd.CommandTimeout = 0;

                        data_reader = cmnd.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmnd.CommandText = sProcName;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandTimeout = 0;

                        s_data_reader = cmnd.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
       
        /// <summary>
        /// Get DataReader records count
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public int GetDataReaderRecordsCount(String sSQL)
        {
            // Counts the rows a query would return by wrapping it as a derived table. The server
            // computes the count and no reader is left open on the connection.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        // For example, sSQL "select id from t where x=1" becomes "select count(*)
                        // as CNT from (select id from t where x=1) as CC". The inner text must
                        // work as a subquery, so a trailing semicolon breaks it.
                        cmnd.CommandText = "select count(*) as CNT from (" + sSQL + ") as CC";

                        cmnd.CommandTimeout = 0;

                        // ExecuteScalar returns the first column of the first row. Convert.ToInt32
                        // narrows the provider's count type, so a count above Int32.MaxValue
                        // throws OverflowException, which is rewrapped.
                        int intReturnedRecords = Convert.ToInt32(cmnd.ExecuteScalar());

                        return intReturnedRecords;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                // SQL Server requires an alias on a derived table, which "as CC" supplies. It also
                // rejects an ORDER BY inside the wrapped query unless that query uses TOP, OFFSET
                // or FOR XML.
                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        cmnd.CommandText = "select count(*) as CNT from (" + sSQL + ") as CC";

                        cmnd.CommandTimeout = 0;

                        int intReturnedRecords = Convert.ToInt32(cmnd.ExecuteScalar());

                        return intReturnedRecords;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get DataReader records count
        /// </summary>
        /// <param name="sSQL">SqlCommand</param>
        /// <param name="paramArray">Array SqlParameter</param>
        /// <returns></returns>
        public int GetDataReaderRecordsCount(String sSQL, Object[] paramArray)
        {
            // Same count wrapper with bound parameters. Placeholders inside sSQL keep working
            // because the parameters attach to the outer command and SQL text is resolved as a
            // whole.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        // The parameters were added before the text is set, but order does not
                        // matter: names are only resolved when the command executes.
                        cmnd.CommandText = "select count(*) as CNT from (" + sSQL + ") as CC";

                        cmnd.CommandTimeout = 0;

                        int intReturnedRecords = Convert.ToInt32(cmnd.ExecuteScalar());

                        return intReturnedRecords;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = "select count(*) as CNT from (" + sSQL + ") as CC";

                        cmnd.CommandTimeout = 0;

                        int intReturnedRecords = Convert.ToInt32(cmnd.ExecuteScalar());

                        return intReturnedRecords;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Execute query command
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public int ExecuteNonQueryCommand(String sSQL)
        {
            // Runs a statement that returns no rows. The affected-row count from ExecuteNonQuery
            // is not returned, so 0 means success and failures surface only as exceptions.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        // The return value is the constant 0 on every success path of both
                        // providers. Use CommandExecuteNonQuery when the affected-row count is
                        // needed.
                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Lets a caller read or swap the main connection as object. The setter casts, so the other
        /// provider's type throws InvalidCastException. With an invalid selector the setter ignores
        /// the value and the getter returns null instead of throwing.
        /// </summary>
        public object SetSqlConn
        {
            set
            {
                // There is no default branch here, unlike most members, so an unknown selector
                // falls through silently.
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this.conn = (MySqlConnection) value;
                        break;
                    case 1:
                        this.s_conn = (System.Data.SqlClient.SqlConnection) value;
                        break;
                }
            }
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.conn;
                    case 1:
                        return this.s_conn;
                }
                return null;
            }
        }

        /// <summary>
        /// Execute quesy command and return last index insert
        /// </summary>
        /// <param name="sSQL">SqlQuery</param>
        /// <param name="_conn">Connection database</param>
        /// <returns>Return last index in database</returns>
        public int ExecuteReturnLastInsert(String sSQL, Object _conn)
        {
            // Runs an insert on a caller-supplied connection instead of conn or s_conn and returns
            // the generated key. The connection must be open and of the active provider's type, or
            // the cast throws and is rewrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (_conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = (MySqlConnection)_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        // This branch uses a 400-second timeout, while the other
                        // ExecuteReturnLastInsert paths use 0, meaning no limit.
                        cmnd.CommandTimeout = 400;

                        cmnd.ExecuteNonQuery();

                        // LastInsertedId is a long. The explicit cast runs unchecked and keeps
                        // only the low 32 bits, so 4294967297 would come back as 1.
                        int id = (int)cmnd.LastInsertedId;
                        return id;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    if (_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        // The SELECT @@IDENTITY command is built first and run right after the
                        // insert on the same connection. @@IDENTITY is the last identity generated
                        // in the session by any scope, so an insert made by a trigger changes what
                        // it reports.
                        System.Data.SqlClient.SqlCommand cmnd1 = new System.Data.SqlClient.SqlCommand("SELECT @@IDENTITY;", (System.Data.SqlClient.SqlConnection)_conn);

                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = (System.Data.SqlClient.SqlConnection)_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        // With no identity generated in the session, the scalar is DBNull, whose
                        // text is empty, and the method returns 0 below.
                        Object obj = cmnd1.ExecuteScalar();

                        String strResult = obj.ToString();

                        if (strResult != "")
                        {
                            // Convert.ToInt32 parses the decimal text @@IDENTITY yields; for
                            // example "42" gives 42. A key beyond Int32 range throws
                            // OverflowException, which the catch rewraps.
                            int itemCode = Convert.ToInt32(strResult);

                            return itemCode;
                        }

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Execute quesy command and return last index insert
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public int ExecuteReturnLastInsert(String sSQL)
        {
            // Same as the overload above, but on the instance's own conn or s_conn. The MySql side
            // here has no timeout limit.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        int id = (int)cmnd.LastInsertedId;
                        return id;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd1 = new System.Data.SqlClient.SqlCommand("SELECT @@IDENTITY;", s_conn);

                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        Object obj = cmnd1.ExecuteScalar();

                        String str = obj.ToString();

                        if (str != "")
                        {
                            int itemCode = Convert.ToInt32(str);

                            return itemCode;
                        }

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");

            }
        }

        /// <summary>
        /// Get last insert ID
        /// </summary>
        public int LastInsertedId
        {
            // Reads the key of the last insert without running the insert itself. The two branches
            // find it in different places, so what they report depends on how the insert was run.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (this.conn == null)
                            throw new Exception("Connect to MY SQL database is not existing!");

                        // The MySql branch reads LastInsertedId from the stored command. It
                        // reflects the last statement run through that command, for example by
                        // CommandExecuteNonQuery, not inserts made by the one-shot helpers, which
                        // use local commands.
                        if (this.command == null)
                            throw new Exception("Is not exsist command to MY SQL databae!");

                        try
                        {
                            return (int)this.command.LastInsertedId;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }

                    case 1:
                        if (s_conn == null)
                            throw new Exception("Connect to MS SQL database is not existing!");

                        try
                        {
                            // The SQL Server branch runs a new SELECT @@IDENTITY on s_conn, giving
                            // the last identity of the session whatever command produced it. The
                            // command carries no transaction, and SqlClient refuses it while
                            // s_conn has a pending transaction.
                            System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand("SELECT @@IDENTITY;", s_conn);

                            Object obj = cmnd.ExecuteScalar();

                            String strResult = obj.ToString();

                            if (strResult != "")
                            {
                                int itemCode = Convert.ToInt32(strResult);

                                return itemCode;
                            }

                            return 0;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Execute quesy command and return last index insert
        /// </summary>
        /// <param name="sSQL">Sql command</param>
        /// <param name="paramArray">Array sql command parameters</param>
        /// <returns></returns>
        public int ExecuteReturnLastInsert(String sSQL, Object[] paramArray, String table)
        {
            // Inserts with bound parameters and returns the new key. MySql takes LastInsertedId
            // from the command. SQL Server appends SELECT SCOPE_IDENTITY() and wraps the batch in
            // its own transaction.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        int id = (int)cmnd.LastInsertedId;
                        return id;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    // The transaction starts before the try, so a failure in BeginTransaction
                    // itself propagates unwrapped and nothing needs rolling back. SqlClient also
                    // refuses to begin here if s_conn already has a pending transaction.
                    System.Data.SqlClient.SqlTransaction transaction = s_conn.BeginTransaction();

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        // For example, "INSERT INTO t(a) VALUES(@a)" becomes "INSERT INTO t(a)
                        // VALUES(@a); SELECT SCOPE_IDENTITY();". SCOPE_IDENTITY ignores identities
                        // made by triggers. If sSQL itself returns rows, ExecuteScalar returns
                        // those instead.
                        sSQL = sSQL + "; SELECT SCOPE_IDENTITY();";

                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;
                        // A command on a connection with a pending local transaction must carry
                        // that transaction, so it is assigned before execution.
                        cmnd.Transaction = transaction;

                        Object obj = cmnd.ExecuteScalar();

                        
                        int itemCode = 0;

                        // A null or DBNull result leaves itemCode at 0. A non-empty value such as
                        // "17" becomes 17.
                        if (obj != null)
                        {
                            String strResult = obj.ToString();

                            if (strResult != "")
                            {
                                itemCode = Convert.ToInt32(strResult);
                            }
                        }

                        // Committing only after the key has been read means a parse failure above
                        // rolls back the insert, rather than keeping a row whose key the caller
                        // never received.
                        transaction.Commit();
                        
                        return itemCode;
                    }
                    catch (Exception errMsg)
                    {
                        // Any failure in the try, including an invalid parameter, is rolled back.
                        // The rethrow keeps only the message, without "!". If Rollback itself
                        // throws, that exception replaces the original.
                        transaction.Rollback();
                        throw new Exception(errMsg.Message);
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Execute quesy command
        /// </summary>
        /// <param name="sSQL">>Sql command</param>
        /// <param name="paramArray">Array sql command parameters</param>
        /// <returns></returns>
        public int ExecuteNonQueryCommand(String sSQL, Object[] paramArray)
        {
            // Parameterised statement with no result rows. As in the plain overload, the
            // affected-row count is not returned, and success always yields 0.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }
                        
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;

                        cmnd.ExecuteNonQuery();

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }
                       
                        cmnd.CommandText = sSQL;
                      
                        cmnd.CommandTimeout = 0;
                        
                        cmnd.ExecuteNonQuery();

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        // This catch concatenates the whole exception, so the new message contains
                        // ex.ToString() (type name, message and stack trace) followed by "!", not
                        // just the message.
                        throw new Exception(ex + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get scelar value from database
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public Object GetScalarValue(String sSQL)
        {
            // Returns the raw scalar: null when the query yields no rows, and DBNull.Value when
            // the first column is NULL, so callers handle both. No CommandTimeout is set, so the
            // provider default applies.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        // Only the first column of the first row is returned; any other columns or
                        // rows are discarded.
                        Object _Val = cmnd.ExecuteScalar();

                        return _Val;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();

                        return _Val;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
            
        }

        /// <summary>
        /// Get scelar value from database whith Nul return 0
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public Double GetScalarValueDblNull(String sSQL)
        {
            // Converts the scalar to double by way of its text. null, DBNull, whose text is empty,
            // and non-numeric text all yield 0, so 0 cannot be told apart from a missing value.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        Double _OutVal;

                        // ToString and TryParse both use the current culture, so numeric column
                        // values round-trip. A text column holding "2.5" may fail to parse under a
                        // comma-decimal culture and then give 0.
                        if ((_Val != null) && Double.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        Double _OutVal;

                        if ((_Val != null) && Double.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get scelar value from database whith Nul return 0
        /// </summary>
        /// <param name="sSQL">Sql command with parameters</param>
        /// <param name="paramArray">Array sql command parameters</param>
        /// <returns></returns>
        public Double GetScalarValueDblNull(String sSQL, Object[] paramArray)
        {
            // Same text-based parsing with bound parameters. Neither branch sets a timeout, so the
            // provider default applies.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);

                        }

                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        Double _OutVal;

                        if ((_Val != null) && Double.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);

                        }

                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        Double _OutVal;

                        if ((_Val != null) && Double.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get scelar value (TimeSpan) from database whith Null return 0
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public TimeSpan GetScalarValueTimeSpanNull(String sSQL)
        {
            // Parses the scalar's text as a TimeSpan; for example a time value of 01:30:00 gives 1
            // hour 30 minutes. null, DBNull and unparsable text all give TimeSpan.Zero.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        TimeSpan _OutVal;

                        // TimeSpan.TryParse also accepts a plain integer as days, so a numeric
                        // column with value 2 would come back as two days.
                        if ((_Val != null) && TimeSpan.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return TimeSpan.Zero;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        TimeSpan _OutVal;

                        if ((_Val != null) && TimeSpan.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return TimeSpan.Zero;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return DateTime object from database. If get null value, return DateReplace object
        /// </summary>
        /// <param name="sSQL"></param>
        /// <param name="DateReplace"></param>
        /// <returns></returns>
        public DateTime GetScalarValueDateTimeNull(String sSQL, DateTime DateReplace)
        {
            // Converts through text, so DateTime.ToString and TryParse must agree under the
            // current culture. The default ToString format omits milliseconds, so they are lost. A
            // null or unparsable result returns DateReplace.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        DateTime _OutVal;

                        // For example, a stored 2010-05-01 10:20:30.750 comes back as 10:20:30
                        // with the .750 dropped.
                        if ((_Val != null) && DateTime.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return DateReplace;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        DateTime _OutVal;

                        if ((_Val != null) && DateTime.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return DateReplace;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get value from database whith null return 0
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public int GetScalarValueIntNull(String sSQL)
        {
            // Integer scalar with 0 as the fallback for null, DBNull and unparsable text.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    // Unlike most scalar helpers, a connection in the Closed state returns 0
                    // instead of letting ExecuteScalar throw, so 0 can also mean the query never
                    // ran.
                    if (conn.State == ConnectionState.Closed)
                        return 0;

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        int _OutVal;

                        // Int32.TryParse accepts integer text only, so a decimal "3.0" or a value
                        // above Int32.MaxValue also yields 0.
                        if ((_Val != null) && Int32.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    if (s_conn.State == ConnectionState.Closed)
                        return 0;

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        int _OutVal;

                        if ((_Val != null) && Int32.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get value from database whith null return 0
        /// </summary>
        /// <param name="sSQL">Sql command parameters</param>
        /// <param name="paramArray">Array sql command parameters</param>
        /// <returns></returns>
        public int GetScalarValueIntNull(String sSQL, Object[] paramArray)
        {
            // Parameterised variant. It has no Closed-state shortcut, so a closed connection makes
            // ExecuteScalar throw and the error is rewrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        int _OutVal;

                        if ((_Val != null) && Int32.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSQL;

                        Object _Val = cmnd.ExecuteScalar();
                        int _OutVal;

                        if ((_Val != null) && Int32.TryParse(_Val.ToString(), out _OutVal)) return _OutVal;

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }

        }
       
        /// <summary>
        /// Get DataTable with example text null
        /// </summary>
        /// <param name="sSQL">Sql query command</param>
        /// <param name="paramArray">Array Sql command parameters</param>
        /// <returns></returns>
        public DataTable GetDataTable(String sSQL, Object[] paramArray)
        {
            // Fills a new DataSet through a data adapter and returns its first table. The
            // parameters are validated and added exactly as in the other paramArray overloads.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);

                        }

                        cmnd.CommandText = sSQL;

                        MySqlDataAdapter adap = new MySqlDataAdapter();

                        DataSet result = new DataSet();

                        // Fill opens the connection itself when it is closed and closes it again
                        // afterwards, but leaves an already open connection open.
                        adap.SelectCommand = cmnd;
                        cmnd.CommandTimeout = 0;

                        adap.Fill(result);

                        // A statement that yields no result set leaves Tables empty, so Tables[0]
                        // throws and the error is rewrapped. Extra result sets are filled but not
                        // returned.
                        return result.Tables[0];
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);

                        }

                        cmnd.CommandText = sSQL;

                        System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter();

                        DataSet result = new DataSet();

                        adap.SelectCommand = cmnd;
                        cmnd.CommandTimeout = 0;

                        adap.Fill(result);

                        return result.Tables[0];
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get DataTable with example text null
        /// </summary>
        /// <param name="sSQL"></param>
        /// <returns></returns>
        public DataTable GetDataTable(String sSQL)
        {
            // Loads through a reader instead of an adapter. Unlike the overload above, the
            // connection must already be open.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;
                        DataTable dataDEV = new DataTable();

                        // DataTable.Load takes the reader's first result set and builds columns
                        // from its schema.
                        MySqlDataReader reader = cmnd.ExecuteReader();
                        dataDEV.Load(reader);

                        return dataDEV;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        cmnd.CommandTimeout = 0;
                        DataTable dataDEV = new DataTable();

                        System.Data.SqlClient.SqlDataReader reader = cmnd.ExecuteReader();
                        dataDEV.Load(reader);

                        return dataDEV;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get DataSet
        /// </summary>
        /// <param name="sSQL">SQL command</param>
        /// <param name="sTableName">Table name</param>
        /// <returns></returns>
        public DataSet GetDataSet(String sSQL, String sTableName)
        {
            // Fills a new DataSet under the given table name, so the rows are found at
            // result.Tables[sTableName]. A second result set would be named sTableName1. No
            // timeout is set.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        MySqlDataAdapter adap = new MySqlDataAdapter();

                        DataSet result = new DataSet();

                        adap.SelectCommand = cmnd;

                        // With a closed connection Fill opens and closes it around the query. An
                        // open connection stays open.
                        adap.Fill(result, sTableName);

                        return result;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSQL;

                        System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter();

                        DataSet result = new DataSet();

                        adap.SelectCommand = cmnd;

                        adap.Fill(result, sTableName);

                        return result;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get data table from data base
        /// </summary>
        /// <param name="commandos">Sql command</param>
        /// <returns></returns>
        public DataTable GetDataTable(Object commandos)
        {
            // Executes nothing. It loads the reader already stored in data_reader or
            // s_data_reader, for example by GetDataReader or CommandEndExecuteReader, and uses the
            // passed command only as a type check.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        MySqlCommand cmnd = commandos as MySqlCommand;

                        if ((cmnd != null) && (data_reader != null))
                        {
                            cmnd.CommandTimeout = 800;
                            
                            DataTable dataDEV = new DataTable();
                            // Load consumes the stored reader's current result set, so reading the
                            // same reader again afterwards yields no more rows.
                            dataDEV.Load(data_reader);

                            return dataDEV;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = commandos as System.Data.SqlClient.SqlCommand;

                        if ((cmnd != null) && (s_data_reader != null))
                        {
                            cmnd.CommandTimeout = 800;
                            
                            DataTable dataDEV = new DataTable();
                            dataDEV.Load(s_data_reader);

                            return dataDEV;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }

            // Reached when the object is not a command of the active provider or no reader is
            // stored; both cases return null rather than throwing.
            return null;
        }

        /// <summary>
        /// Set parameters
        /// </summary>
        /// <param name="paramArray"></param>
        /// <returns></returns>
        public void Set_Parameters(Object[] paramArray)
        {
            // Copies validated parameters into a private per-provider list. Unlike almost every
            // other member, an invalid selector returns quietly instead of throwing.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        // The list is created lazily and emptied on each call, so only the last
                        // call's parameters remain.
                        if (MySqlParameterCollection == null) MySqlParameterCollection = new List<object>();
                        if (MySqlParameterCollection.Count != 0) MySqlParameterCollection.Clear();

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            // A bad element stops the loop with the earlier elements already
                            // added, so the list can end up partly filled when the exception
                            // leaves.
                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            MySqlParameterCollection.Add(sqlParam);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                    break;

                case 1:

                    try
                    {
                        if (MsSqlParameterCollection == null) MsSqlParameterCollection = new List<object>();
                        if (MsSqlParameterCollection.Count != 0) MsSqlParameterCollection.Clear();

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            MsSqlParameterCollection.Add(sqlParam);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                    break;

                default:
                    // This default branch just returns, so a caller gets no signal that nothing
                    // was stored.
                    break;
            }
        }

        /// <summary>
        /// Get dataset with parameters
        /// </summary>
        /// <param name="sSQL">Sql command</param>
        /// <param name="paramArray">Array Sql command parameters</param>
        /// <param name="sTableName">Table name</param>
        /// <returns></returns>
        public DataSet GetDataSet(String sSQL, Object[] paramArray, String sTableName)
        {
            // Parameterised GetDataSet: the result table takes the given name, and parameters are
            // validated as elsewhere.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSQL;

                        MySqlDataAdapter adap = new MySqlDataAdapter();

                        DataSet result = new DataSet();

                        adap.SelectCommand = cmnd;

                        adap.Fill(result, sTableName);

                        return result;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSQL;

                        System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter();

                        DataSet result = new DataSet();

                        adap.SelectCommand = cmnd;

                        adap.Fill(result, sTableName);

                        return result;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }

        }

        /// <summary>
        /// Fill data for data set
        /// </summary>
        /// <param name="sSql">Sql command</param>
        /// <param name="dsWork"></param>
        /// <param name="sTableName"></param>
        /// <returns></returns>
        public bool FillDataSet(String sSql, DataSet dsWork, String sTableName)
        {
            // Fills a caller-owned DataSet. Rows go into the table named sTableName, which is
            // created when missing; an existing table gets the rows appended, or updated where a
            // primary key matches. True is returned on success, and failures throw rather than
            // returning false.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;

                        MySqlDataAdapter adap = new MySqlDataAdapter();

                        adap.SelectCommand = cmnd;

                        // The true return carries no information beyond the absence of an
                        // exception.
                        adap.Fill(dsWork, sTableName);

                        return true;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;

                        System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter();

                        adap.SelectCommand = cmnd;

                        adap.Fill(dsWork, sTableName);

                        return true;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Fill data for data set
        /// </summary>
        /// <param name="sSql">Sql command</param>
        /// <param name="paramArray">Array sql parameters</param>
        /// <param name="dsWork"></param>
        /// <param name="sTableName"></param>
        /// <returns></returns>
        public bool FillDataSet(String sSql, Object[] paramArray, DataSet dsWork, String sTableName)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MY SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }

                        cmnd.CommandText = sSql;

                        MySqlDataAdapter adap = new MySqlDataAdapter();

                        adap.SelectCommand = cmnd;

                        adap.Fill(dsWork, sTableName);

                        return true;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:

                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL Parameter is not valid!");

                            cmnd.Parameters.Add(sqlParam);
                        }
                        
                        cmnd.CommandText = sSql;

                        System.Data.SqlClient.SqlDataAdapter adap = new System.Data.SqlClient.SqlDataAdapter();

                        adap.SelectCommand = cmnd;

                        adap.Fill(dsWork, sTableName);

                        return true;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Check presnet table in database
        /// </summary>
        /// <param name="sTableName">Name check table</param>
        /// <returns></returns>
        public Boolean TablePresent(String sTableName)
        {
            // Looks the name up in information_schema, passing it as a bound parameter rather than
            // splicing it into the SQL text.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                    {
                        throw new Exception("Connect to MY SQL database is not existing!");
                    }

                    //Check presend table in database
                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        // The MySql query searches only the connection's current default database,
                        // via DATABASE(), and returns at most one row. ?tableName is MySql.Data's
                        // named-parameter syntax.
                        cmnd.CommandText = "SELECT TABLE_NAME FROM information_schema.`TABLES` WHERE TABLE_SCHEMA = (SELECT DATABASE())" +
                            " AND TABLE_NAME = ?tableName LIMIT 1";
                        cmnd.Parameters.AddWithValue("?tableName", sTableName ?? String.Empty);

                        // No matching row gives null. The string comparison is ordinal and
                        // case-sensitive, so a table the server matches case-insensitively but
                        // reports in another case gives false.
                        String ret = (String)cmnd.ExecuteScalar();

                        if (ret == sTableName) return true;

                        return false;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                    {
                        throw new Exception("Connect to MY SQL database is not existing!");
                    }

                    //Check presend table in database
                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        // The SQL Server query searches INFORMATION_SCHEMA.TABLES of the current
                        // database across all schemas, and it also lists views. Without TOP
                        // several rows can match, and ExecuteScalar takes the first.
                        cmnd.CommandText = "SELECT TABLE_NAME FROM information_schema.TABLES\r\n  WHERE TABLE_NAME = @tableName";
                        cmnd.Parameters.AddWithValue("@tableName", sTableName ?? String.Empty);

                        String ret = (String)cmnd.ExecuteScalar();

                        if (ret == sTableName) return true;

                        return false;

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
            
        }

        /// <summary>
        /// find table test
        /// </summary>
        /// <param name="TableName">Table namw</param>
        /// <param name="FieldName">Table field</param>
        /// <returns></returns>
        public Boolean TableFieldPresent(string TableName, string FieldName)
        {
            // Reports whether a table has a column of the given name, checking the table through
            // TablePresent first so a missing table yields false.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        // TablePresent runs its own command on the same connection, so no reader
                        // may be open on it at this point.
                        if (TablePresent(TableName))
                        {
                            // The table name is concatenated unescaped, so it must be a valid
                            // identifier. The field name is escaped but used as a LIKE pattern, so
                            // % and _ act as wildcards; for example "a_c" also matches a column
                            // "abc".
                            String script = "SHOW COLUMNS FROM " + TableName + " LIKE '" + MySqlHelper.EscapeString(FieldName ?? String.Empty) + "'";
                            Object obj = null;

                            // The private reader overload hands the reader back instead of storing
                            // it, so data_reader is left as it was.
                            GetDataReader(script, ref obj);
                            MySqlDataReader rdDictionary = obj as MySqlDataReader;

                            if(rdDictionary == null)
                                throw new Exception("Type MySqlDataReader is not peresent!");


                            // One row is enough to report the column as present. The reader is
                            // closed on both outcomes, so the connection is free for the next
                            // command.
                            if (rdDictionary.Read())
                            {
                                rdDictionary.Close();
                                return true;
                            }

                            rdDictionary.Close();
                        }

                        return false;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        // The SQL Server branch follows the same steps, escaping a single quote in
                        // the field name by doubling it, so O'Brien becomes O''Brien.
                        if (TablePresent(TableName))
                        {
                            String script = "SHOW COLUMNS FROM " + TableName + " LIKE '" + (FieldName ?? String.Empty).Replace("'", "''") + "'";
                            Object obj = null;

                            GetDataReader(script, ref obj);
                            System.Data.SqlClient.SqlDataReader rdDictionary = obj as System.Data.SqlClient.SqlDataReader;

                            if (rdDictionary == null)
                                throw new Exception("Type MS SqlDataReader is not peresent!");


                            if (rdDictionary.Read())
                            {
                                rdDictionary.Close();
                                return true;
                            }

                            rdDictionary.Close();
                        }

                        return false;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get scelar value from database whith Null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sSql"></param>
        /// <param name="retInsteadOfNullValue"></param>
        /// <returns></returns>
        public T GetScalarValueNull<T>(String sSql, T retInsteadOfNullValue)
        {
            // Generic scalar read. A Closed connection or a null or unparsable result returns
            // retInsteadOfNullValue, and GetCommandValue does the type conversion.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    // A closed connection yields the fallback without running the query, so
                    // callers cannot tell it apart from a NULL result.
                    if (conn.State == ConnectionState.Closed)
                        return retInsteadOfNullValue;

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;

                        return GetCommandValue<T>(retInsteadOfNullValue, cmnd);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    if (s_conn.State == ConnectionState.Closed)
                        return retInsteadOfNullValue;

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;
                        cmnd.CommandText = sSql;

                        return GetCommandValue<T>(retInsteadOfNullValue, cmnd);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }

        }

        /// <summary>
        /// Get scelar value from database whith Null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sSql">Sql command</param>
        /// <param name="paramArray">Sql command parameters</param>
        /// <param name="retInsteadOfNullValue"></param>
        /// <returns></returns>
        public T GetScalarValueNull<T>(String sSql, Object[] paramArray, T retInsteadOfNullValue)
        {
            // Parameterised generic read. It keeps the Closed-state shortcut, unlike the parameter
            // overload of GetScalarValueIntNull.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    if (conn == null)
                        throw new Exception("Connect to database is not existing!");

                    // As in the other overload, a closed connection returns the fallback before
                    // the parameters are even checked.
                    if (conn.State == ConnectionState.Closed)
                        return retInsteadOfNullValue;

                    try
                    {
                        MySqlCommand cmnd = new MySqlCommand();

                        cmnd.Connection = conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            MySqlParameter sqlParam = paramArray[i] as MySqlParameter;

                            if (sqlParam == null)
                                throw new Exception("Sql parameters is not type valid!");

                            cmnd.Parameters.Add((MySqlParameter)paramArray[i]);
                        }

                        cmnd.CommandText = sSql;

                        return GetCommandValue<T>(retInsteadOfNullValue, cmnd);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    //Connect to MsSql database
                    if (s_conn == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    if (s_conn.State == ConnectionState.Closed)
                        return retInsteadOfNullValue;

                    try
                    {
                        System.Data.SqlClient.SqlCommand cmnd = new System.Data.SqlClient.SqlCommand();

                        cmnd.Connection = s_conn;
                        cmnd.CommandType = System.Data.CommandType.Text;

                        for (int i = 0; i < paramArray.Length; i++)
                        {
                            System.Data.SqlClient.SqlParameter sqlParam = paramArray[i] as System.Data.SqlClient.SqlParameter;

                            if (sqlParam == null)
                                throw new Exception("MS SQL parameters is not type valid!");

                            cmnd.Parameters.Add((System.Data.SqlClient.SqlParameter)paramArray[i]);
                        }

                        cmnd.CommandText = sSql;

                        return GetCommandValue<T>(retInsteadOfNullValue, cmnd);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get command value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="retInsteadOfNullValue"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private T GetCommandValue<T>(T retInsteadOfNullValue, MySqlCommand cmd)
        {
            // Converts the scalar by a round trip through text. Strings are taken as they are, and
            // any other T must provide a public static TryParse(string, out T), found by
            // reflection and invoked.
            if (cmd == null)
                throw new Exception("Parameter cmd is null!");

            try
            {
                Object _Val = cmd.ExecuteScalar();

                // null means the query produced no row. DBNull is a different, non-null object and
                // goes on to the checks below.
                if (_Val == null)
                    return retInsteadOfNullValue;

                Type type = typeof(T);

                // Strings take the value's text with no parsing; a NULL column returns the
                // fallback.
                if (type.Name == "String")
                    return (_Val is DBNull) ? retInsteadOfNullValue : (T)(Object)_Val.ToString();

                // The lookup needs an exact TryParse(string, out T) signature. int, double,
                // DateTime, TimeSpan and bool have one. A type without it, including a Nullable
                // such as int?, gets the fallback.
                System.Reflection.MethodInfo tryParseMethod = type.GetMethod("TryParse", new Type[] { typeof(String), type.MakeByRefType() });

                if (tryParseMethod == null)
                    return retInsteadOfNullValue;

                // DBNull's text is empty, and TryParse of an empty string fails for numeric and
                // date types, so a NULL column also ends at the fallback.
                Object[] paramList = new Object[] { _Val.ToString(), null };

                // Invoke writes the out value back into paramList[1]. For example, with T as int
                // and a scalar of 42L, the text "42" parses and paramList[1] then holds a boxed
                // 42.
                Object retVal = tryParseMethod.Invoke(null, paramList);

                // The unboxing works because TryParse stored a value of exactly type T.
                if ((bool)retVal == true)
                    return (T)paramList[1];

                return retInsteadOfNullValue;
            }
            catch (Exception ex)
            {
                // Reflection and provider errors alike, including a TargetInvocationException from
                // Invoke, are rewrapped with only the outer message plus "!".
                throw new Exception(ex.Message + "!");
            }
        }

        /// <summary>
        /// Get command value
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="retInsteadOfNullValue"></param>
        /// <param name="scmd"></param>
        /// <returns></returns>
        private T GetCommandValue<T>(T retInsteadOfNullValue, System.Data.SqlClient.SqlCommand scmd)
        {
            // Same algorithm for SqlCommand. The two overloads implement the same conversion rules
            // and are kept in step by hand.
            if (scmd == null)
                throw new Exception("Parameter MS SQL is null!");

            try
            {
                Object _Val = scmd.ExecuteScalar();

                if (_Val == null)
                    return retInsteadOfNullValue;

                Type type = typeof(T);

                // Strings get the same treatment as in the MySql overload: the value's text, or
                // the fallback for a NULL column.
                if (type.Name == "String")
                    return (_Val is DBNull) ? retInsteadOfNullValue : (T)(Object)_Val.ToString();

                System.Reflection.MethodInfo tryParseMethod = type.GetMethod("TryParse", new Type[] { typeof(String), type.MakeByRefType() });

                if (tryParseMethod == null)
                    return retInsteadOfNullValue;

                Object[] paramList = new Object[] { _Val.ToString(), null };

                Object retVal = tryParseMethod.Invoke(null, paramList);

                if ((bool)retVal == true)
                    return (T)paramList[1];

                return retInsteadOfNullValue;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + "!");
            }
        }

        /// <summary>
        /// Exposes the static connection string, which every instance shares.
        /// </summary>
        public string CS
        {
            get
            {
                return _connectionString;
            }
        }

        /// <summary>
        /// Display name of the active provider. Unlike most members, an unknown selector gives an
        /// empty string rather than an exception.
        /// </summary>
        public string TypeDataBase
        {
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return "MySQL";
                    case 1:
                        return "MSSQL";
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Get ServerName for connection property
        /// </summary>
        public String ServerName
        {
            // Builds a throwaway connection only so the provider parses the string. It is never
            // opened, and DataSource reports the server named in the string.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        try
                        {
                            // The using block disposes the temporary connection once the value has
                            // been read.
                            using (MySqlConnection cn = new MySqlConnection(_connectionString))
                            {
                                return cn.DataSource;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }

                    case 1:
                        try
                        {
                            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(_connectionString))
                            {
                                return cn.DataSource;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }

                    default:
                        throw new System.Exception("Not a valid database type");

                }
            }
        }

        /// <summary>
        /// Get Connection database
        /// </summary>
        /// <returns></returns>
        public object GetConnection()
        {
            // Returns a new, unopened connection on every call. It is not stored in conn or
            // s_conn, and the caller owns it and must open and dispose it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        return new MySqlConnection(_connectionString);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    try
                    {
                        return new System.Data.SqlClient.SqlConnection(_connectionString);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }

        }

        /// <summary>
        /// Get Database name for connection property
        /// </summary>
        public String DbName
        {
            // Database name taken from the connection string by an unopened throwaway connection,
            // so no server round trip happens.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        try
                        {
                            using (MySqlConnection cn = new MySqlConnection(_connectionString))
                            {
                                return cn.Database;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }

                    case 1:
                        try
                        {
                            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(_connectionString))
                            {
                                return cn.Database;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }

                    default:
                        throw new System.Exception("Not a valid database type");

                }
            }
        }
        
        /// <summary>
        /// Check database connection
        /// </summary>
        /// <returns>Return tru</returns>
        public bool CheckConnection()
        {
            // A null or empty string fails early without touching the provider or configuration.
            if (String.IsNullOrEmpty(_connectionString))
                return false;

            // Proves the string works by opening and closing a throwaway connection. It does not
            // touch conn or s_conn.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    MySqlConnection conn = null;

                    try
                    {
                        conn = new MySqlConnection(_connectionString);
                        conn.Open();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        // Failures are shown in a DevExpress message box and reported as false, so
                        // this must be called where showing UI is allowed.
                        XtraMessageBox.Show(ex.Message);

                       return false;
                    }
                    finally
                    {
                        // The finally block disposes the connection on success and failure alike;
                        // the return inside catch still runs it.
                        if(conn != null)
                            conn.Dispose();
                    }

                    break;

                case 1:
                    System.Data.SqlClient.SqlConnection connSQL = null;

                    try
                    {
                        connSQL = new System.Data.SqlClient.SqlConnection(_connectionString);
                        connSQL.Open();
                        connSQL.Close();
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);

                        return false;
                    }
                    finally
                    {
                        if (connSQL != null)
                            connSQL.Dispose();
                    }

                    break;

                default:
                    // An invalid selector throws, after the string check, rather than returning
                    // false.
                    throw new System.Exception("Not a valid database type");
            }

            return true;
        }
        
        /// <summary>
        /// MySql information_schema probes that select 1 when the object exists. The schema is
        /// passed explicitly, unlike TablePresent, which relies on DATABASE().
        /// </summary>
        private const string CheckTable = "SELECT 1 FROM information_schema.tables WHERE TABLE_SCHEMA = ?schemaName AND TABLE_NAME = ?tableName;";
        private const string CheckColumn = "SELECT 1 FROM information_schema.columns WHERE TABLE_SCHEMA = ?schemaName AND TABLE_NAME = ?tableName AND COLUMN_NAME = ?columnName;";
        /// <summary>
        /// SQL Server probe through the sysobjects compatibility view. xtype 'U' limits the match
        /// to user tables, so a view with that name does not count.
        /// </summary>
        private const string msCheckTable = "SELECT name FROM sysobjects WHERE name = @tableName AND xtype = 'U'";
        /// <summary>
        /// object_id resolves the name in the current database and the default schema. An unknown
        /// table gives NULL, so no row matches.
        /// </summary>
        private const string msCheckColumn = "SELECT name FROM syscolumns WHERE id = object_id(@tableName) AND name = @columnName";

        /// <summary>
        /// Check table in database
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool IsTableExist(string tableName)
        {
            // Runs on its own short-lived connection built from the static string, so it works
            // even while conn is closed or busy with an open reader.
            bool result = false;

            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        // Both the command and the connection are disposed at the end of the using
                        // block, which also closes the connection.
                        using (MySqlCommand command = new MySqlCommand())
                        using (MySqlConnection connection = new MySqlConnection(_connectionString))
                        {
                            command.CommandType = System.Data.CommandType.Text;
                            command.Connection = connection;
                            command.CommandText = CheckTable;
                            // connection.Database is read before Open, so it is the database named
                            // in the connection string.
                            command.Parameters.AddWithValue("?schemaName", connection.Database);
                            command.Parameters.AddWithValue("?tableName", tableName ?? String.Empty);

                            connection.Open();

                            // No row makes ExecuteScalar return null, and Convert.ToBoolean(null)
                            // is false. The selected 1 converts to true.
                            result = Convert.ToBoolean(command.ExecuteScalar());
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand())
                        using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(_connectionString))
                        {
                            command.CommandType = System.Data.CommandType.Text;
                            command.Connection = connection;
                            command.CommandText = msCheckTable;
                            command.Parameters.AddWithValue("@tableName", tableName ?? String.Empty);

                            connection.Open();

                            Object obj = command.ExecuteScalar();

                            // SQL Server returns the table's name when it exists, so any non-null
                            // result counts as present.
                            if (obj != null)
                                result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
            return result;
        }

        /// <summary>
        /// Check column in table
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool IsColumnExist(string tableName, string columnName)
        {
            // Column check on a short-lived connection, following the same pattern as
            // IsTableExist.
            bool result = false;

            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        using (MySqlCommand command = new MySqlCommand())
                        using (MySqlConnection connection = new MySqlConnection(_connectionString))
                        {
                            command.CommandType = System.Data.CommandType.Text;
                            command.Connection = connection;
                            command.CommandText = CheckColumn;
                            // The schema again comes from the connection string's database, so the
                            // column must belong to a table of that database.
                            command.Parameters.AddWithValue("?schemaName", connection.Database);
                            command.Parameters.AddWithValue("?tableName", tableName ?? String.Empty);
                            command.Parameters.AddWithValue("?columnName", columnName ?? String.Empty);

                            connection.Open();

                            // Convert.ToBoolean maps the selected 1 to true and the null of an
                            // empty result to false.
                            result = Convert.ToBoolean(command.ExecuteScalar());
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand())
                        using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(_connectionString))
                        {
                            command.CommandType = System.Data.CommandType.Text;
                            command.Connection = connection;
                            command.CommandText = msCheckColumn;
                            command.Parameters.AddWithValue("@tableName", tableName ?? String.Empty);
                            command.Parameters.AddWithValue("@columnName", columnName ?? String.Empty);

                            connection.Open();

                            Object obj = command.ExecuteScalar();

                            if (obj != null)
                                result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
           
            return result;
        }

        /// <summary>
        /// Connection string 
        /// </summary>
        public static String ConnectionString
        {
            // Static access to the shared connection string. The getter returns whatever any
            // instance stored last.
            get
            {
                return _connectionString;
            }
            set
            {
                // Setting the string also re-reads the provider from the first appSettings key,
                // like AnalizeTypeDB. Here nothing is wrapped, so empty appSettings throws
                // directly, and a key matching neither name leaves the selector as it was.
                _connectionString = value;

                //Determine type database using
                String str = ConfigurationManager.AppSettings.GetKey(0);

                if (str.Equals("MYSQL"))
                {
                    TypeDataBaseUsing = 0;
                }
                else if (str.Equals("MSSQL"))
                {
                    TypeDataBaseUsing = 1;
                }
            }
        }

        public void CloseSqlCommand()
        {
            // Disposes the stored command but keeps the reference, so later Command* members still
            // find it non-null.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        if (this.command != null)
                            this.command.Dispose();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    try
                    {
                        if (this.s_command != null)
                            this.s_command.Dispose();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Close sql connection to database
        /// </summary>
        public void SqlConnectionClose()
        {
            // Closes sqlConnect or s_sqlConnect, the separate connection built by
            // NewSqlConnection, not the main conn or s_conn.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        //Connect to MYSQL database
                        if (this.sqlConnect != null)
                            this.sqlConnect.Close();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    //Connect to MsSql database
                    try
                    {
                        if (this.s_sqlConnect != null)
                            this.s_sqlConnect.Close();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Sql parameter array
        /// </summary>
        public Object[] GetSqlParameterArray
        {
            // Returns the positional array built by NewSqlParameterArray and filled by
            // NewSqlParameter or SetNewSqlParameter, ready for the paramArray overloads. Unfilled
            // slots are null, and those overloads reject them.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.parSql;

                    case 1:
                        return this.s_parSql;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get sql command for query
        /// </summary>
        /// <returns></returns>
        public Object GetCommand
        {
            // Reads or replaces the stored command used by the Command* members. The setter casts,
            // so the other provider's command type throws InvalidCastException.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.command;

                    case 1:
                        return this.s_command;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            // Assigning null is allowed here and later makes the Command* members throw "command
            // is not existing".
            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this.command = (MySqlCommand)value;
                        break;

                    case 1:
                        this.s_command = (System.Data.SqlClient.SqlCommand)value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Connect to SqlConnection database
        /// </summary>
        public Object SqlConnection
        {
            // Accesses sqlConnect or s_sqlConnect, the connection used by
            // SqlConnectBeginTransaction, SqlConnectionOpen and CommandSqlConnection.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.sqlConnect;

                    case 1:
                        return this.s_sqlConnect;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this.sqlConnect = (MySqlConnection)value;
                        break;

                    case 1:
                        this.s_sqlConnect = (System.Data.SqlClient.SqlConnection)value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get the DataSource string from connection database
        /// </summary>
        public String ConnectionDataSource
        {
            // Reads straight from sqlConnect or s_sqlConnect, so NewSqlConnection or the
            // SqlConnection setter must have run first, or a NullReferenceException follows.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.sqlConnect.DataSource;

                    case 1:
                        return this.s_sqlConnect.DataSource;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get the Database string from connection database
        /// </summary>
        public String ConnectionDataBase
        {
            // Same precondition as ConnectionDataSource: the separate connection must already
            // exist.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.sqlConnect.Database;

                    case 1:
                        return this.s_sqlConnect.Database;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get sql data reader
        /// </summary>
        /// <returns></returns>
        public Object SqlDataReader
        {
            // Exposes the stored reader, so callers can read it directly or install one of their
            // own for the Get* members.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.data_reader;

                    case 1:
                        return this.s_data_reader;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            // Installing a reader here does not close the previous one.
            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this.data_reader = (MySqlDataReader)value;
                        break;

                    case 1:
                        this.s_data_reader = (System.Data.SqlClient.SqlDataReader)value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get property visible filed count
        /// </summary>
        public int DataReaderVisibleFieldCount
        {
            // Number of non-hidden columns in the stored reader. A reader must be stored first, or
            // the call throws NullReferenceException.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.data_reader.VisibleFieldCount;

                    case 1:
                        return this.s_data_reader.VisibleFieldCount;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get async result from IAsyncResult property
        /// </summary>
        public IAsyncResult AsyncResult
        {
            // Stores and returns an async handle per provider, for example one obtained from
            // CommandBeginExecuteReader and later passed to CommandEndExecuteReader.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return asyncResult;

                    case 1:
                        return s_asyncResult;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        asyncResult = value;
                        break;

                    case 1:
                        s_asyncResult = value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }

            }
        }

        /// <summary>
        /// Data adapter
        /// </summary>
        public Object Adapter
        {
            // Exposes the adapter configured by the Adapter* members. The setter casts, so the
            // other provider's adapter type throws.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this._adapter;

                    case 1:
                        return this.s_adapter;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this._adapter = (MySqlDataAdapter)value;
                        break;

                    case 1:
                        this.s_adapter = (System.Data.SqlClient.SqlDataAdapter)value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Adapter connection
        /// </summary>
        public Object Connection
        {
            // Exposes the connection created by AdapNewConnection, kept apart from the main
            // connection.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this._connection;

                    case 1:
                        return this.s_connection;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this._connection = (MySqlConnection)value;
                        break;

                    case 1:
                        this.s_connection = (System.Data.SqlClient.SqlConnection)value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Command collection
        /// </summary>
        public Object[] CommandCollection
        {
            // Exposes the command array from NewCommandCollection as object[].
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this._commandCollection;

                    case 1:
                        return this.s_commandCollect;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            // The cast requires an array whose runtime type is the provider's command array, so an
            // object[] that merely holds commands throws InvalidCastException.
            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this._commandCollection = (MySqlCommand[])value;
                        break;

                    case 1:
                        this.s_commandCollect = (System.Data.SqlClient.SqlCommand[])value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }
        
        /// <summary>
        /// Get property visible filed count
        /// </summary>
        public int VisibleFieldCount
        {
            // Gives the same count as DataReaderVisibleFieldCount, with the same need for a stored
            // reader.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.data_reader.VisibleFieldCount;

                    case 1:
                        return this.s_data_reader.VisibleFieldCount;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Return data type like Binary
        /// </summary>
        /// <returns></returns>
        public Object GettingBinary()
        {
            // Each Getting* member returns the active provider's own type enum boxed as object.
            // Callers pass it to NewSqlParameter(name, type, length, num), ParameterSqlDbType or
            // CommandParametersAdd without naming the provider.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Binary;

                case 1:
                    return System.Data.SqlDbType.Binary;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like VarBinary
        /// </summary>
        /// <returns></returns>
        public Object GettingVarBinary()
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.VarBinary;

                case 1:
                    return System.Data.SqlDbType.VarBinary;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Sql parameter array
        /// </summary>
        /// <param name="num">The number parameter</param>
        public void NewSqlParameterArray(int num)
        {
            // Starts a fresh positional parameter array of num slots and resets the counter
            // SetNewSqlParameter uses to find the next free slot.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.numberParameter = num;
                        this.countParameter = 0;
                        // A negative num makes the array allocation throw OverflowException, which
                        // is rewrapped. Zero creates an empty array that accepts no parameters.
                        this.parSql = new MySqlParameter[num];
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_numberParameter = num;
                        this.s_countParameter = 0;
                        this.s_parSql = new System.Data.SqlClient.SqlParameter[num];
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql parameter
        /// </summary>
        /// <param name="str">Name parameter</param>
        /// <param name="typeName">Type name parameter</param>
        /// <param name="num">Position</param>
        public void NewSqlParameter(String str, String typeName, int num)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        // The second argument becomes the parameter's value, not its type: this
                        // constructor overload takes a name and an object value. num must lie
                        // inside the array from NewSqlParameterArray, or the call throws.
                        this.parSql[num] = new MySqlParameter(str, typeName);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(str, typeName);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql parameter
        /// </summary>
        /// <param name="str">Name parameter</param>
        /// <param name="typeName">Type name parameter</param>
        /// <param name="num">Position</param>
        public void NewSqlParameter(String str, DateTime typeName, int num)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        // The DateTime is stored as the value, and the provider infers the
                        // database type from it.
                        this.parSql[num] = new MySqlParameter(str, typeName);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(str, typeName);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get string from data reader
        /// </summary>
        /// <param name="str">Name field</param>
        /// <returns></returns>
        public String GetString(String str)
        {
            // Reads a string column by name from the stored reader. Only the SQL Server branch
            // maps NULL to an empty string; the MySql branch leaves NULL to the provider's own
            // GetString.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    // The MySql reader accepts the column name directly, while SqlClient needs the
                    // ordinal first.
                    if (data_reader != null) return data_reader.GetString(str);
                    else throw new Exception("MY SQL Data reader is null!");

                case 1:
                    if (s_data_reader != null)
                    {
                        // GetOrdinal throws IndexOutOfRangeException for an unknown column name;
                        // it is not caught here.
                        int ordinalNum = s_data_reader.GetOrdinal(str);

                        if (s_data_reader.IsDBNull(ordinalNum))
                            return "";

                        return s_data_reader.GetString(ordinalNum);
                    }
                    else throw new Exception("MS SQL Data reader is null!");

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get int for data reader
        /// </summary>
        /// <param name="str">Name field</param>
        /// <returns></returns>
        public int GetInt32(String str)
        {
            // Integer by column name. Only SQL Server maps NULL to 0, and its GetInt32 does no
            // conversion, so a bigint or smallint column throws InvalidCastException.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader != null) return data_reader.GetInt32(str);
                    else throw new Exception("MY SQL Data reader is null!");

                case 1:
                    if (s_data_reader != null)
                    {
                        int ordinalNum = s_data_reader.GetOrdinal(str);

                        if (s_data_reader.IsDBNull(ordinalNum))
                            return 0;

                        // Reached only for a non-NULL value, so the typed getter sees real data.
                        return s_data_reader.GetInt32(ordinalNum);
                    }
                    else throw new Exception("MS SQL Data reader is null!");

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Close data reader
        /// </summary>
        public void CloseDataReader()
        {
            // Closes the stored reader so the connection can run its next command. A missing or
            // already closed reader is skipped without error.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.data_reader != null && !this.data_reader.IsClosed)
                    {
                        try
                        {
                            this.data_reader.Close();
                            // Clearing the field lets the Get* members detect reads after close
                            // through their null checks.
                            this.data_reader = null;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }
                    }
                    break;

                case 1:
                    if (this.s_data_reader != null && !this.s_data_reader.IsClosed)
                    {
                        try
                        {
                            this.s_data_reader.Close();
                            this.s_data_reader = null;
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message + "!");
                        }
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get bit from data reader
        /// </summary>
        /// <param name="str">Name field</param>
        /// <returns></returns>
        public bool GetBit(String str)
        {
            // Boolean by name, with NULL treated as false on both branches.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader != null)
                    {
                        if (data_reader.IsDBNull(data_reader.GetOrdinal(str))) return false;

                        return data_reader.GetBoolean(str);
                    }
                    else throw new Exception("MYSQL Data reader is null!");
                
                case 1:
                    if (s_data_reader != null)
                    {
                        int ordinalNum = s_data_reader.GetOrdinal(str);

                        if (s_data_reader.IsDBNull(ordinalNum))
                            return false;

                        return s_data_reader.GetBoolean(ordinalNum);
                    }
                    else throw new Exception("MS SQL Data reader is null!");

                default:
                    throw new Exception("Unknown data base type!");

            }
        }

        /// <summary>
        /// Get double for data reader
        /// </summary>
        /// <param name="str">Name field</param>
        /// <returns></returns>
        public Double GetDouble(String str)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader != null) return data_reader.GetDouble(str);
                    else throw new Exception("MY SQL Data_reader is null!");

                case 1:
                    if (s_data_reader != null)
                    {
                        int ordinalNum = s_data_reader.GetOrdinal(str);

                        // GetValue returns the column as its natural .NET type before the
                        // conversion.
                        Object obj = s_data_reader.GetValue(ordinalNum);

                        return Convert.ToDouble(obj);
                    }
                    else throw new Exception("MS SQL Data reader is null!");

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

       
        /// <summary>
        /// Get Decimal for data reader
        /// </summary>
        /// <param name="str">Name field</param>
        /// <returns></returns>
        public Decimal GetDecimal(String str)
        {
            // Decimal by name, with no NULL mapping on either branch.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader != null) return data_reader.GetDecimal(str);
                    else throw new Exception("MY SQL Data_reader is null!");

                case 1:
                    if (s_data_reader != null)
                    {
                        int ordinalNum = s_data_reader.GetOrdinal(str);
                        return s_data_reader.GetDecimal(ordinalNum);
                    }
                    else throw new Exception("MS SQL Data reader is null!");

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get double for data reader
        /// </summary>
        /// <param name="indexInRecord"></param>
        /// <returns></returns>
        public Double GetDouble(int indexInRecord)
        {
            // Double by ordinal. SqlClient's GetDouble needs a float column exactly, so this
            // overload does not convert the way the by-name overload does.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader != null) return data_reader.GetDouble(indexInRecord);
                    else throw new Exception("MY SQL Data reader is null!");

                case 1:
                    if (s_data_reader != null)
                        return s_data_reader.GetDouble(indexInRecord);
                    else throw new Exception("MS SQL Data reader is null!");

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get data reader from server
        /// </summary>
        /// <returns></returns>
        public object GetSqlDataReader()
        {
            // Returns the stored reader as object, which may be null.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return data_reader;

                case 1:
                    return s_data_reader;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Read data from data reader
        /// </summary>
        /// <returns></returns>
        public bool Read()
        {
            // Advances the stored reader. The branches report errors differently: MySql rethrows
            // with the full exception text, while SQL Server shows a message box and returns
            // false.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader != null)
                    {
                        try
                        {
                            return data_reader.Read();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.ToString());
                        }
                    }
                    else throw new Exception("MY SQL Data reader is null!");


                case 1:
                    if (s_data_reader != null)
                    {
                        try
                        {
                            // A read loop cannot tell this false from the real end of the data,
                            // because an error also returns false.
                            return s_data_reader.Read();
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace);
                            return false;
                        }
                    }
                    else throw new Exception("MS SQL Data reader is null!");


                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return dataType like DateTime
        /// </summary>
        /// <returns>Type data</returns>
        public Object GettingDateTime()
        {
            // DateTime type enum for the active provider.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Datetime;

                case 1:
                    return System.Data.SqlDbType.DateTime;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like string
        /// </summary>
        /// <returns>Tye data string</returns>
        public Object GettingString()
        {
            // SQL Server maps to Text, its large-object text type, while MySql maps to String.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.String;

                case 1:
                    return System.Data.SqlDbType.Text;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Set sql parameter number
        /// </summary>
        /// <param name="num">Number sql parameter</param>
        /// <param name="tm">Date time value</param>
        public void SetSqlParameterValue(DateTime tm, int num)
        {
            // Overwrites the value of a slot already created by NewSqlParameter or
            // SetNewSqlParameter. An empty slot throws NullReferenceException, and a bad index
            // throws IndexOutOfRangeException.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.parSql != null)
                        this.parSql[num].Value = tm;
                    else throw new Exception("MY SQL parameters array is null!");

                    break;

                case 1:
                    if (this.s_parSql != null)
                        this.s_parSql[num].Value = tm;
                    else throw new Exception("MS SQL parameters array is null!");

                    break;

                default:
                    throw new System.Exception("Not a valid database type");

            }
        }

        /// <summary>
        /// Set sql parameter value
        /// </summary>
        /// <param name="str">Generic value</param>
        /// <param name="num">Position value</param>
        public void SetSqlParameterValue(String str, int num)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.parSql != null)
                        this.parSql[num].Value = str;
                    else throw new Exception("MY SQL parameters array is null!");

                    break;

                case 1:
                    if (this.s_parSql != null)
                        this.s_parSql[num].Value = str;
                    else throw new Exception("MS SQL parameters array is null!");

                    break;

                default:
                    throw new System.Exception("Not a valid database type");

            }
        }

        /// <summary>
        /// Set sql parameter value
        /// </summary>
        /// <param name="p">Generic value</param>
        /// <param name="num">Position value</param>
        public void SetSqlParameterValue(Object p, int num)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.parSql != null)
                        this.parSql[num].Value = p;
                    else throw new Exception("MY SQL parameters array is null!");

                    break;

                // Only the SQL Server branch turns null into DBNull.Value. With SqlClient, a
                // parameter whose Value is null is not sent at all.
                case 1:

                    if (this.s_parSql != null)
                    {
                        this.s_parSql[num].Value = p;
                        // The value is set first and then replaced when it is null, so the slot
                        // never keeps a null value.
                        if (p == null)
                            this.s_parSql[num].Value = DBNull.Value;
                    }
                    else throw new Exception("MS SQL parameters array is null!");

                    break;

                default:
                    throw new System.Exception("Not a valid database type");

            }
        }

        /// <summary>
        /// Get type Int from data type
        /// </summary>
        /// <returns></returns>
        public Object GettingInt32()
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Int32;

                case 1:
                    return System.Data.SqlDbType.Int;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get type  64 Int from data type
        /// </summary>
        /// <returns></returns>
        public Object GettingInt64()
        {
            // SQL Server maps this to Int, its 32-bit integer type, while MySql maps to Int64.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Int64;

                case 1:
                    return System.Data.SqlDbType.Int;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get type Double 
        /// </summary>
        /// <returns></returns>
        public Object GettingDouble()
        {
            // SQL Server maps to Real, a 4-byte float, while MySql maps to Double, an 8-byte
            // float.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Double;

                case 1:
                    return System.Data.SqlDbType.Real;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get type bit 
        /// </summary>
        /// <returns></returns>
        public Object GettingBit()
        {
            // Bit type for both providers.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Bit;

                case 1:
                    return System.Data.SqlDbType.Bit;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get type Time Span 
        /// </summary>
        /// <returns></returns>
        public Object GettingTime()
        {
            // Time type for both providers, used with TimeSpan values.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Time;

                case 1:
                    return System.Data.SqlDbType.Time;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set double value
        /// </summary>
        /// <param name="p">Name parameter</param>
        /// <param name="distance">Value</param>
        /// <param name="num"></param>
        public void NewSqlParameter(String p, double distance, int num)
        {
            // The double becomes the value, and the provider infers a numeric type from it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.parSql[num] = new MySqlParameter(p, distance);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(p, distance);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql parameter
        /// </summary>
        /// <param name="p">Name parameter</param>
        /// <param name="mySqlDbType">Type parameter</param>
        /// <param name="length">The length parameter</param>
        /// <param name="num">Position</param>
        public void NewSqlParameter(String p, Object mySqlDbType, int length, int num)
        {
            // Here the object must be the provider's type enum, as returned by the Getting*
            // members. The other provider's enum fails the cast with InvalidCastException, which
            // is rewrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.parSql[num] = new MySqlParameter(p, (MySqlDbType)mySqlDbType, length);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(p, (System.Data.SqlDbType)mySqlDbType, length);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Db null
        /// </summary>
        /// <param name="getOrdinal"></param>
        /// <returns></returns>
        public Boolean IsDbNull(int getOrdinal)
        {
            // DBNull test by ordinal on the stored reader.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.IsDBNull(getOrdinal);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.IsDBNull(getOrdinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Find position field in table
        /// </summary>
        /// <param name="valid">Name field</param>
        /// <returns></returns>
        public int GetOrdinal(String valid)
        {
            // Resolves a column name to its position in the stored reader, for the ordinal-based
            // getters.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetOrdinal(valid);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetOrdinal(valid);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get short number for data reader
        /// </summary>
        /// <param name="valid">Name field</param>
        /// <returns></returns>
        public Int16 GetInt16(String valid)
        {
            // Int16 by name. SQL Server needs an exact smallint column, and neither branch maps
            // NULL.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetInt16(valid);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinal = s_data_reader.GetOrdinal(valid);

                    return s_data_reader.GetInt16(ordinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Find short from data reader to number
        /// </summary>
        /// <param name="indexInRecord">Number field</param>
        /// <returns></returns>
        public Int16 GetInt16(int indexInRecord)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetInt16(indexInRecord);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetInt16(indexInRecord);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get data for data reader
        /// </summary>
        /// <param name="datagps">Name field</param>
        /// <returns></returns>
        public DateTime GetDateTime(String datagps)
        {
            // Date by name. SQL Server maps NULL to DateTime.MinValue; MySql leaves NULL handling
            // to the provider.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetDateTime(datagps);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinalNum = s_data_reader.GetOrdinal(datagps);
                    if (s_data_reader.IsDBNull(ordinalNum)) return DateTime.MinValue;

                    return s_data_reader.GetDateTime(ordinalNum);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get data for data reader
        /// </summary>
        /// <param name="param">Number field</param>
        /// <returns></returns>
        public DateTime GetDateTime(int param)
        {
            // By ordinal, both branches map NULL to DateTime.MinValue.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    if (data_reader.IsDBNull(param)) return DateTime.MinValue;

                    return data_reader.GetDateTime(param);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    if (s_data_reader.IsDBNull(param)) return DateTime.MinValue;

                    return s_data_reader.GetDateTime(param);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get float from data reader
        /// </summary>
        /// <param name="spd">Name field</param>
        /// <returns></returns>
        public float GetFloat(String spd)
        {
            // Float by name. SQL Server's GetFloat needs a real column exactly.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetFloat(spd);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinal = s_data_reader.GetOrdinal(spd);

                    return s_data_reader.GetFloat(ordinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get boolean from data reader
        /// </summary>
        /// <param name="valid">Name field</param>
        /// <returns></returns>
        public bool GetBoolean(String valid)
        {
            // Boolean by name with NULL as false. The SQL Server branch converts rather than using
            // GetBoolean.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    if (data_reader.IsDBNull(data_reader.GetOrdinal(valid))) return false;

                    return data_reader.GetBoolean(valid);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinalNum = s_data_reader.GetOrdinal(valid);

                    if (s_data_reader.IsDBNull(ordinalNum))
                        return false;

                    // Convert.ToBoolean accepts a bit, any integer (nonzero is true) or the text
                    // "True"/"False", so integer flag columns also work on SQL Server.
                    Object obj = s_data_reader.GetValue(ordinalNum);

                    return Convert.ToBoolean(obj);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get UInt64 for data reader
        /// </summary>
        /// <param name="sensor">Name field</param>
        /// <returns></returns>
        public ulong GetUInt64(String sensor)
        {
            // Unsigned 64-bit by name. SQL Server has no unsigned types, so the value is read as
            // bigint and NULL gives 0.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetUInt64(sensor);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinalNum = s_data_reader.GetOrdinal(sensor);
                    if (s_data_reader.IsDBNull(ordinalNum)) return 0;

                    // The cast runs unchecked, so a negative stored value wraps; for example -1
                    // becomes 18446744073709551615.
                    return (ulong)s_data_reader.GetInt64(ordinalNum);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get UInt32 from data reader
        /// </summary>
        /// <param name="events">Name field</param>
        /// <returns></returns>
        public UInt32 GetUInt32(String events)
        {
            // Unsigned 32-bit by name. SQL Server reads an int and casts it, with no NULL mapping.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetUInt32(events);


                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinalNum = s_data_reader.GetOrdinal(events);

                    // Unchecked cast: -1 becomes 4294967295.
                    return (UInt32)s_data_reader.GetInt32(ordinalNum);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get tiny int from data reader
        /// </summary>
        /// <param name="events">Name field</param>
        /// <returns></returns>
        public byte GetTinyInt(String events)
        {
            // Byte by name. SQL Server's tinyint reads exactly as a byte.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetByte(events);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinal = s_data_reader.GetOrdinal(events);

                    return s_data_reader.GetByte(ordinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get string from data reader
        /// </summary>
        /// <param name="p">Position field</param>
        /// <returns></returns>
        public String GetString(int p)
        {
            // String by ordinal, with no NULL mapping on either branch.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetString(p);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetString(p);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type (short)
        /// </summary>
        /// <returns></returns>
        public Object GettingInt16()
        {
            // SmallInt on SQL Server, Int16 on MySql.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Int16;

                case 1:
                    return System.Data.SqlDbType.SmallInt;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql parameter
        /// </summary>
        /// <param name="parbool">Name parameter</param>
        /// <param name="mySqlDbType">Type parameter</param>
        /// <param name="num">Position</param>
        public void NewSqlParameter(String parbool, bool mySqlDbType, int num)
        {
            // The bool becomes the value, and the provider infers a bit or boolean type from it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.parSql[num] = new MySqlParameter(parbool, mySqlDbType);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(parbool, mySqlDbType);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get value from str field
        /// </summary>
        /// <param name="namefild">Name field</param>
        /// <returns></returns>
        public object this[string namefild]
        {
            // Indexer on the stored reader by column name. It returns the raw value, which is
            // DBNull.Value for NULL.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                        return data_reader[namefild];

                    case 1:
                        if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                        return s_data_reader[namefild];

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// New sql parameter 
        /// </summary>
        /// <param name="iconsmall">Name parameter</param>
        /// <param name="mySqlDbType">Type parameter</param>
        /// <param name="num">Position</param>
        public void NewSqlParameter(String iconsmall, byte[] mySqlDbType, int num)
        {
            // The byte array becomes the value, and the provider infers a binary type from it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.parSql[num] = new MySqlParameter(iconsmall, mySqlDbType);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(iconsmall, mySqlDbType);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set new sql parameter
        /// </summary>
        /// <param name="p">Value</param>
        /// <param name="param"></param>
        public void SetNewSqlParameter(String p, Object param)
        {
            // Appends at the next free position instead of a caller-given index. countParameter
            // counts filled slots, and numberParameter is the size set by NewSqlParameterArray.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    // For example, after NewSqlParameterArray(2), two calls fill slots 0 and 1,
                    // and a third call throws here.
                    if (this.numberParameter <= this.countParameter)
                        throw new Exception("Number parameter is out of the array boundary!");

                    try
                    {
                        this.parSql[this.countParameter] = new MySqlParameter(p, param);

                        // The counter moves only after the slot has been assigned, so a failing
                        // constructor leaves the position free for another try.
                        this.countParameter++;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_numberParameter <= this.s_countParameter)
                        throw new Exception("Number parameter is out of the array boundary!");

                    try
                    {
                        // SQL Server gets DBNull for null so the parameter is still sent. The
                        // MySql branch passes null through unchanged.
                        if (param == null)
                            param = DBNull.Value;

                        this.s_parSql[this.s_countParameter] = new System.Data.SqlClient.SqlParameter(p, param);

                        this.s_countParameter++;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql parameter
        /// </summary>
        /// <param name="p">Name parameter</param>
        /// <param name="types">Type or value of parameter</param>
        /// <param name="num">Position</param>
        public void NewSqlParameter(String p, Object types, int num)
        {
            // Decides between type and value by runtime type: a boxed provider type enum creates a
            // typed parameter with no value, and anything else becomes the value.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        // A null types throws NullReferenceException at GetType, and it is
                        // rewrapped.
                        if(types.GetType() == typeof(MySqlDbType))
                            this.parSql[num] = new MySqlParameter(p, (MySqlDbType)types);
                        else
                            this.parSql[num] = new MySqlParameter(p, types);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        if (types.GetType() == typeof(System.Data.SqlDbType))
                            this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(p, (System.Data.SqlDbType)types);
                        else
                            this.s_parSql[num] = new System.Data.SqlClient.SqlParameter(p, types);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get unt from data reader
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public ushort GetUInt16(string identifier)
        {
            // Unsigned 16-bit by name. SQL Server reads an int and casts it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetUInt16(identifier);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    int ordinal = s_data_reader.GetOrdinal(identifier);

                    // The unchecked cast keeps the low 16 bits, so 70000 becomes 4464.
                    return (UInt16)s_data_reader.GetInt32(ordinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command end execute reader
        /// </summary>
        /// <param name="curSqlResult"></param>
        public void CommandEndExecuteReader(IAsyncResult curSqlResult)
        {
            // Completes an asynchronous read started on the stored command and stores the
            // resulting reader. Failures only show a message box, and the reader field then keeps
            // its previous value.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        data_reader = command.EndExecuteReader(curSqlResult);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error command end execute reader", MessageBoxButtons.OK);
                    }

                    break;

                case 1:
                    try
                    {
                        s_data_reader = s_command.EndExecuteReader(curSqlResult);
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error command end execute reader", MessageBoxButtons.OK);
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get sql parameter
        /// </summary>
        /// <param name="i">Position</param>
        /// <returns>Return parameter</returns>
        public Object GetCommandParameters(int i)
        {
            // Reads a parameter value of the stored command by position, for example an output
            // parameter after execution.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (command == null) throw new Exception("MY SQL Command  parameters is not existing!");

                    return command.Parameters[i].Value;

                case 1:
                    if (s_command == null) throw new Exception("MS SQL Command  parameters is not existing!");

                    return s_command.Parameters[i].Value;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        /// <summary>
        /// Data reader get date time
        /// </summary>
        /// <param name="p">Position</param>
        /// <returns>Return value date time</returns>
        public DateTime ReaderGetDateTime(int p)
        {
            // Date by ordinal with no NULL mapping, unlike GetDateTime(int).
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetDateTime(p);
                    
                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetDateTime(p);
                    
                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get visible field count
        /// </summary>
        /// <returns></returns>
        public int ReaderVisibleFieldCount()
        {
            // Visible column count of the stored reader, throwing when none is stored.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");
                    return data_reader.VisibleFieldCount;

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.VisibleFieldCount;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get values
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Object GetValue(int param)
        {
            // Raw value by ordinal: DBNull.Value for NULL and the column's natural .NET type
            // otherwise.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetValue(param);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetValue(param);

                default:
                    throw new System.Exception("Not a valid database type");
            }
         }

        /// <summary>
        /// Get values data reader
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int ReaderGetValues(Object[] data)
        {
            // Copies as many column values as fit into data and returns that count. A 5-column row
            // copied into a 3-element array fills 3 values.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetValues(data);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetValues(data);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command parameters add value parameter
        /// </summary>
        /// <param name="mySqlParameter">Command parameter value</param>
        public void CommandParametersAdd(Object mySqlParameter)
        {
            // Adds an already built provider parameter to the stored command. NewSqlCommand or the
            // GetCommand setter must have supplied the command first.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (command == null) throw new Exception("MY SQL Command parameters is not existing!");

                    MySqlParameter par = mySqlParameter as MySqlParameter;

                    if (par == null) throw new Exception("MY SQL parameters is not type valid!");

                    command.Parameters.Add(par);

                    break;

                case 1:
                    if (s_command == null) throw new Exception("MS SQL Command parameters is not existing!");

                    System.Data.SqlClient.SqlParameter par1 = mySqlParameter as System.Data.SqlClient.SqlParameter;

                    if (par1 == null) throw new Exception("MS SQL parameters is not type valid!");
                    
                    s_command.Parameters.Add(par1);

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql command
        /// </summary>
        public void NewSqlCommand()
        {
            // Replaces the stored command with a blank one. Connection, text, type and parameters
            // are then set through the Command* members before executing.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.command = new MySqlCommand();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_command = new System.Data.SqlClient.SqlCommand();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql command
        /// </summary>
        /// <param name="timeout">Time execute query command</param>
        public void NewSqlCommand(Int32 timeout)
        {
            // timeout is in seconds, and 0 waits without limit.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.command = new MySqlCommand();
                        this.command.CommandTimeout = timeout;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_command = new System.Data.SqlClient.SqlCommand();
                        this.s_command.CommandTimeout = timeout;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get sql command
        /// </summary>
        /// <returns></returns>
        public Object GetSqlCommand()
        {
            // Returns the stored command as object, which may be null.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return this.command;

                case 1:
                    return this.s_command;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command text
        /// </summary>
        /// <param name="cmdtext">Text query</param>
        public void CommandText(String cmdtext)
        {
            // Sets the text of the stored command. Existing parameters are kept, so call
            // ParametersClear when the new text needs different ones.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    this.command.CommandText = cmdtext;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    this.s_command.CommandText = cmdtext;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get string type command
        /// </summary>
        public String TextCommand
        {
            // Text of the stored command, throwing when there is none.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (this.command == null)
                            throw new Exception("MY SQL command is not existing!");

                        return this.command.CommandText;

                    case 1:
                        if (this.s_command == null)
                            throw new Exception("MS SQL command is not existing!");

                        return this.s_command.CommandText;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Clear parameter
        /// </summary>
        public void ParametersClear()
        {
            // Empties the stored command's parameter list so the command can be reused.
            // CommandParametersClear does the same.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    this.command.Parameters.Clear();
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    this.s_command.Parameters.Clear();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command set connection
        /// </summary>
        public void CommandConnection()
        {
            // Attaches the main conn or s_conn to the stored command. Both objects must exist, but
            // the connection need not be open yet.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    if (this.conn == null)
                        throw new Exception("MY SQL connect is not existing!");

                    command.Connection = this.conn;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    if (this.s_conn == null)
                        throw new Exception("MS SQL connect is not existing!");

                    s_command.Connection = this.s_conn;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Connection set
        /// </summary>
        public Object Command_Connect
        {
            // Reads or sets the stored command's connection.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (this.command == null)
                            throw new Exception("MY SQL command is not existing!");

                        return command.Connection;

                    case 1:
                        if (this.s_command == null)
                            throw new Exception("MS SQL command is not existing!");

                        return s_command.Connection;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }

            // The setter also replaces conn or s_conn, so the one-shot helpers switch to the same
            // connection afterwards.
            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (this.command == null)
                            throw new Exception("MY SQL command is not existing!");

                        if (value == null) throw new Exception("MY SQL connect is not existing!");

                        command.Connection = (MySqlConnection)value;
                        // conn now refers to the caller's connection object; it is not copied.
                        this.conn = (MySqlConnection)value;

                        break;

                    case 1:
                        if (this.s_command == null)
                            throw new Exception("MS SQL command is not existing!");

                        if (value == null) throw new Exception("MS SQL connect is not existing!");
                        
                        s_command.Connection = (System.Data.SqlClient.SqlConnection)value;
                        this.s_conn = (System.Data.SqlClient.SqlConnection)value;

                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Connection string to connection
        /// </summary>
        /// <param name="connstr"></param>
        public void CommandConnection(String connstr)
        {
            // Gives the stored command its own new, unopened connection built from connstr,
            // separate from conn. CommandConnectionOpen and CommandConnectionClose then manage it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    this.command.Connection = new MySqlConnection(connstr);
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Connection = new System.Data.SqlClient.SqlConnection(connstr);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        
        /// <summary>
        /// Sql connection
        /// </summary>
        public void CommandSqlConnection()
        {
            // Attaches sqlConnect or s_sqlConnect, the connection created by NewSqlConnection that
            // also carries the stored transaction.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    this.command.Connection = this.sqlConnect;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    this.s_command.Connection = this.s_sqlConnect;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Open command
        /// </summary>
        public void ConnectionOpen()
        {
            // Opens conn or s_conn when it is not already open.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (conn == null)
                        throw new Exception("MY SQL command is not existing!");

                    try
                    {
                        if (conn.State != ConnectionState.Open) conn.Open();
                    }
                    catch (Exception ex)
                    {
                        // Open failures only show a message box, so execution continues with a
                        // closed connection and the next query throws.
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                    }

                    break;

                case 1:
                    if (s_conn == null)
                        throw new Exception("MS SQL command is not existing!");

                    try
                    {
                        if (s_conn.State != ConnectionState.Open) s_conn.Open();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK);
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set sql command connection
        /// </summary>
        /// <param name="connect"></param>
        public void CommandSqlConnection(Object connect)
        {
            // Attaches a caller-supplied connection to the stored command after checking its type.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    if(connect == null)
                        throw new Exception("Connect is null!");

                    // as yields null for the wrong type. The check below catches that by reading
                    // Connection back, and the command is left without a connection.
                    command.Connection = connect as MySqlConnection;

                    if (command.Connection == null)
                        throw new Exception("Not MsSqlConnection object type!");

                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    if(connect == null)
                        throw new Exception("Connect is null!");

                    s_command.Connection = connect as System.Data.SqlClient.SqlConnection;

                    if (s_command.Connection == null)
                        throw new Exception("Not SqlConnection object type!");
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Time execute query
        /// </summary>
        /// <param name="i"></param>
        public void CommandTimeout(int i)
        {
            // Timeout in seconds for the stored command, where 0 means no limit.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    this.command.CommandTimeout = i;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    this.s_command.CommandTimeout = i;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add parameter command
        /// </summary>
        /// <param name="mobitelid"></param>
        /// <param name="int32"></param>
        /// <param name="value"></param>
        public void CommandParametersAdd(string mobitelid, object int32, object value)
        {
            // Adds a typed parameter and sets its value in one step. int32 must be the provider's
            // type enum boxed, as returned by the Getting* members.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    // Add returns the new parameter, so Value is set on it directly.
                    command.Parameters.Add(mobitelid, (MySqlDbType)int32).Value = value;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters.Add(mobitelid, (System.Data.SqlDbType)int32).Value = value;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Open connection
        /// </summary>
        public void CommandConnectionOpen()
        {
            // Opens whatever connection the stored command carries. With none, Connection is null
            // and the resulting NullReferenceException is rewrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    try
                    {
                        command.Connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    try
                    {
                        s_command.Connection.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Execute quesy to data reader
        /// </summary>
        /// <returns></returns>
        public Object CommandExecuteReader()
        {
            // Returns the reader to the caller instead of storing it, so the Get* members do not
            // see it. Errors show a message box and return null, so callers check for null.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    try
                    {
                        return command.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK);
                        return null;
                    }

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    try
                    {
                        return s_command.ExecuteReader();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK);
                        return null;
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command close connection
        /// </summary>
        public void CommandConnectionClose()
        {
            // Closes the stored command's connection. A missing connection throws
            // NullReferenceException, which is not caught here.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Connection.Close();
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Connection.Close();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql command
        /// </summary>
        /// <param name="str">Sql command</param>
        public void NewSqlCommand(String str)
        {
            // Creates the stored command with text but no connection.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.command = new MySqlCommand(str);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_command = new System.Data.SqlClient.SqlCommand(str);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql command
        /// </summary>
        /// <param name="str"></param>
        /// <param name="connect"></param>
        public void NewSqlCommand(String str, Object connect)
        {
            // Creates the stored command with text and a connection. A wrong connection type is
            // rejected before anything is replaced, so the previous stored command stays.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    MySqlConnection cnt1 = connect as MySqlConnection;
                    if(cnt1 == null) throw new Exception("My SQL Connect type is not existing!");

                    this.command = new MySqlCommand(str, cnt1);
                    break;

                case 1:
                    System.Data.SqlClient.SqlConnection cnt = connect as System.Data.SqlClient.SqlConnection;

                    if (cnt == null) throw new Exception("MS SQL Connect type is not existing!");

                    this.s_command = new System.Data.SqlClient.SqlCommand(str, cnt);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set new transaction
        /// </summary>
        public Object SetTransaction
        {
            // Assigns a transaction to the stored command, which must already exist. The
            // transaction must belong to the command's connection.
            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (value == null)
                            throw new Exception("MY SQL Transaction is not existing!");

                        command.Transaction = (MySqlTransaction)value;
                        break;

                    case 1:
                        if (value == null)
                            throw new Exception("MS SQL command is not existing!");

                        s_command.Transaction = (System.Data.SqlClient.SqlTransaction)value;
                        break;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Get transaction
        /// </summary>
        public Object GetTransaction
        {
            // Returns the transaction started by SqlConnectBeginTransaction, throwing when none
            // has been started.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (this.transact == null)
                            throw new Exception("MY SQL Transaction is not existing!");

                        return this.transact;

                    case 1:
                        if (this.s_transact == null)
                            throw new Exception("MS SQL command is not existing!");

                        return this.s_transact;

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Execute command to object
        /// </summary>
        /// <returns></returns>
        public Object CommandExecuteScalar()
        {
            // Scalar from the stored command. Errors show a message box and return null, so null
            // means either no row or a failure.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    try
                    {
                        return command.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK);
                        return null;
                    }

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    try
                    {
                        return s_command.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error", MessageBoxButtons.OK);
                        return null;
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return dataType like VarChar
        /// </summary>
        /// <returns>Type data</returns>
        public Object GettingVarChar()
        {
            // VarChar type enum on both providers.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.VarChar;

                case 1:
                    return System.Data.SqlDbType.VarChar;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command type
        /// </summary>
        /// <param name="text">Type command</param>
        public void CommandType(CommandType text)
        {
            // Sets Text, StoredProcedure or TableDirect on the stored command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.CommandType = text;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.CommandType = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Execute query command
        /// </summary>
        /// <returns></returns>
        public int CommandExecuteNonQuery()
        {
            // Returns the provider's affected-row count. Unlike most members, provider exceptions
            // propagate unwrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    return command.ExecuteNonQuery();

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    return s_command.ExecuteNonQuery();

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Update row source
        /// </summary>
        /// <param name="firstReturnedRecord"></param>
        public void CommandUpdatedRowSource(UpdateRowSource firstReturnedRecord)
        {
            // Controls how an adapter copies results of this command back into the DataRow during
            // updates.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.UpdatedRowSource = firstReturnedRecord;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.UpdatedRowSource = firstReturnedRecord;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Clear command parameters
        /// </summary>
        public void CommandParametersClear()
        {
            // Removes all parameters from the stored command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters.Clear();
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters.Clear();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="i">Position</param>
        /// <param name="id">Value</param>
        public void CommandParametersValue(int i, int id)
        {
            // Sets a value by position on parameters already added to the stored command. An index
            // outside the collection throws.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[i].Value = id;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[i].Value = id;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="i">Position</param>
        /// <param name="value">Value</param>
        public void CommandParametersValue(int i, DateTime value)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[i].Value = value;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[i].Value = value;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set long value for parameter
        /// </summary>
        /// <param name="i">Position</param>
        /// <param name="value">Value</param>
        public void CommandParametersValue(int i, long value)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[i].Value = value;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[i].Value = value;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="id">Value</param>
        public void CommandParametersValue(string name, int id)
        {
            // Sets a value by name. The name must match the parameter as it was added, or the
            // provider collection throws.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[name].Value = id;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[name].Value = id;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="id">Value</param>
        public void CommandParametersValue(string name, long id)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[name].Value = id;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[name].Value = id;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="str">Value</param>
        public void CommandParametersValue(string name, string str)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[name].Value = str;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[name].Value = str;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="tm">Value</param>
        public void CommandParametersValue(string name, DateTime tm)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[name].Value = tm;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[name].Value = tm;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set value for parameter
        /// </summary>
        /// <param name="i">Position</param>
        /// <param name="value">Value</param>
        public void CommandParametersValue(int i, string value)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    command.Parameters[i].Value = value;
                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    s_command.Parameters[i].Value = value;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add new parameter
        /// </summary>
        /// <param name="mobitelid"></param>
        /// <param name="gettingInt32"></param>
        public void CommandParametersAdd(string mobitelid, object gettingInt32)
        {
            // Adds a typed parameter with no value, to be filled later with
            // CommandParametersValue. Errors only show a message box.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    try
                    {
                        command.Parameters.Add(mobitelid, (MySqlDbType)gettingInt32);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Errors", MessageBoxButtons.OK);
                    }

                    break;

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    try
                    {
                        s_command.Parameters.Add(mobitelid, (System.Data.SqlDbType)gettingInt32);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Errors", MessageBoxButtons.OK);
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New sql connection
        /// </summary>
        /// <param name="cs">Connection string</param>
        /// <returns></returns>
        public Object NewSqlConnection(String cs)
        {
            // Builds and stores the separate sqlConnect or s_sqlConnect connection, unopened, and
            // also returns it. SqlConnectionOpen, SqlConnectBeginTransaction and
            // CommandSqlConnection work on it.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.sqlConnect = new MySqlConnection(cs);
                        
                        return this.sqlConnect;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    try
                    {
                        this.s_sqlConnect = new System.Data.SqlClient.SqlConnection(cs);

                        return this.s_sqlConnect;
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Clear connection pools
        /// </summary>
        public static void SqlClearAllPools()
        {
            // Static: empties the active provider's connection pools for the whole process, so
            // later opens create new physical connections.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    //Connect to MYSQL database
                    MySqlConnection.ClearAllPools();
                    break;

                case 1:
                    //Connect to MsSql database
                    System.Data.SqlClient.SqlConnection.ClearAllPools();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Open connection
        /// </summary>
        public void SqlConnectionOpen()
        {
            // Opens the separate connection from NewSqlConnection.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlConnect == null)
                        throw new Exception("MY SQL connection is not existing!");

                    try
                    {
                        this.sqlConnect.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_sqlConnect == null)
                        throw new Exception("MS SQL connection is not existing!");

                    try
                    {
                        this.s_sqlConnect.Open();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Connection dispose
        /// </summary>
        public void SqlConnectionDispose()
        {
            // Disposes the separate connection but keeps the reference.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlConnect == null)
                        throw new Exception("MY SQL connect is not existing!");

                    try
                    {
                        this.sqlConnect.Dispose();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_sqlConnect == null)
                        throw new Exception("MS SQL connect is not existing!");

                    try
                    {
                        this.s_sqlConnect.Dispose();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Sql connection begin transaction
        /// </summary>
        /// <param name="readCommitted"></param>
        /// <returns></returns>
        public Object SqlConnectBeginTransaction(IsolationLevel readCommitted)
        {
            // Starts a transaction on sqlConnect or s_sqlConnect at the given isolation level and
            // keeps it for TransactCommit, TransactRollback and GetTransaction.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlConnect == null) throw new Exception("MY SQL connect is not existing!");

                    // The connection must already be open. Commands join the transaction only when
                    // it is assigned to them through SetTransaction.
                    this.transact = this.sqlConnect.BeginTransaction(readCommitted);

                    return this.transact;

                case 1:
                    if (this.s_sqlConnect == null) throw new Exception("MS SQL connect is not existing!");

                    this.s_transact = this.s_sqlConnect.BeginTransaction(readCommitted);

                    return this.s_transact;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Transact commit
        /// </summary>
        public void TransactCommit()
        {
            // Commits the stored transaction. The finished transaction object stays in the field
            // afterwards.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.transact == null)
                        throw new Exception("MY SQL transaction is not existing!");
                    try
                    {
                        this.transact.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_transact == null)
                        throw new Exception("MS SQL transaction is not existing!");
                    try
                    {
                        this.s_transact.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Transact rollback
        /// </summary>
        public void TransactRollback()
        {
            // Rolls back the stored transaction, with the same null check and rewrap as the
            // commit.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.transact == null)
                        throw new Exception("MY SQL transaction is not existing!");

                    try
                    {
                        this.transact.Rollback();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_transact == null)
                        throw new Exception("MS SQL transaction is not existing!");

                    try
                    {
                        this.s_transact.Rollback();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get values
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public int DataReaderGetValues(Object[] data)
        {
            // Same as ReaderGetValues: copies the current row into data and returns the number of
            // values copied.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.data_reader == null)
                        throw new Exception("MY SQL data reader is not existing!");

                    return data_reader.GetValues(data);

                case 1:
                    if (this.s_data_reader == null)
                        throw new Exception("MS SQL data reader is not existing!");

                    return s_data_reader.GetValues(data);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get value time span from data reader 
        /// </summary>
        /// <param name="timebreak">Name str</param>
        /// <returns></returns>
        public TimeSpan GetTimeSpan(String timebreak)
        {
            // TimeSpan by name. SQL Server's GetTimeSpan reads a time column.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.data_reader == null)
                        throw new Exception("MY SQL data reader is not existing!");

                    return this.data_reader.GetTimeSpan(timebreak);

                case 1:
                    if (this.s_data_reader == null)
                        throw new Exception("MS SQL data reader is not existing!");

                    int ordinalNum = this.s_data_reader.GetOrdinal(timebreak);
                    return this.s_data_reader.GetTimeSpan(ordinalNum);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get value time span from data reader 
        /// </summary>
        /// <param name="indexInRecord">Number</param>
        /// <returns></returns>
        public TimeSpan GetTimeSpan(int indexInRecord)
        {
            // TimeSpan by ordinal, with no NULL mapping.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.data_reader == null)
                        throw new Exception("MY SQL data reader is not existing!");

                    return data_reader.GetTimeSpan(indexInRecord);

                case 1:
                    if (this.s_data_reader == null)
                        throw new Exception("MS SQL data reader is not existing!");
                    
                    return s_data_reader.GetTimeSpan(indexInRecord);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Command create parameter
        /// </summary>
        /// <returns></returns>
        public Object CommandCreateParameter()
        {
            // Returns a new provider parameter that is not yet in the command's collection; it
            // still has to be added, for example with CommandParametersAdd.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("MY SQL command is not existing!");

                    return command.CreateParameter();

                case 1:
                    if (this.s_command == null)
                        throw new Exception("MS SQL command is not existing!");

                    return s_command.CreateParameter();

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Command begin execute reader
        /// </summary>
        /// <returns></returns>
        public IAsyncResult CommandBeginExecuteReader()
        {
            // Starts execution asynchronously on the stored command and returns the handle without
            // storing it. Passing the handle to CommandEndExecuteReader yields the reader.
            try
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:

                        if (this.command == null)
                            throw new Exception("MY SQL command is not existing!");

                        return command.BeginExecuteReader();

                    case 1:
                        if (this.s_command == null)
                            throw new Exception("MS SQL command is not existing!");


                        return s_command.BeginExecuteReader();

                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// New data adapter
        /// </summary>
        public void NewDataAdapter()
        {
            // First step in building an adapter: create it, then its insert, update and delete
            // commands, then their connection, text, type and parameters.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this._adapter = new MySqlDataAdapter();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_adapter = new System.Data.SqlClient.SqlDataAdapter();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add table mapping to data adapter
        /// </summary>
        /// <param name="tableMapping"></param>
        public void AdapterTableMappingsAdd(System.Data.Common.DataTableMapping tableMapping)
        {
            // Adds a table mapping that renames source tables or columns when the adapter fills.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.TableMappings.Add(tableMapping);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.TableMappings.Add(tableMapping);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter insert command
        /// </summary>
        public void AdapterInsertCommand()
        {
            // Must run before the other AdapterInsertCommand* members, which otherwise meet a null
            // InsertCommand.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("SQL data adapter is not existing!");

                    _adapter.InsertCommand = new MySqlCommand();
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.InsertCommand = new System.Data.SqlClient.SqlCommand();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter insert command connection
        /// </summary>
        /// <param name="connection"></param>
        public void AdapterInsertCommandConnection(Object connection)
        {
            // The cast throws for the other provider's connection type.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.InsertCommand.Connection = (MySqlConnection)connection;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.InsertCommand.Connection = (System.Data.SqlClient.SqlConnection)connection;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adater insert command updated row source
        /// </summary>
        /// <param name="firstReturnedRecord"></param>
        public void AdapterInsertCommandUpdatedRowSource(UpdateRowSource firstReturnedRecord)
        {
            // For example, FirstReturnedRecord copies a row returned by the insert, such as a
            // generated key, back into the DataRow.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.InsertCommand.UpdatedRowSource = firstReturnedRecord;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.InsertCommand.UpdatedRowSource = firstReturnedRecord;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter insert command text
        /// </summary>
        /// <param name="s"></param>
        public void AdapterInsertCommandText(string s)
        {
            // Text of the adapter's insert command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.InsertCommand.CommandText = s;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.InsertCommand.CommandText = s;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter insert command type
        /// </summary>
        /// <param name="text"></param>
        public void AdapterInsertCommandType(CommandType text)
        {
            // Command type of the adapter's insert command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.InsertCommand.CommandType = text;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.InsertCommand.CommandType = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Creates the blank stored parameter that ParameterName, ParameterDbType, ParameterSize
        /// and the other Parameter* members configure before an Adapter*ParametersAdd() call adds
        /// it.
        /// </summary>
        public void NewSqlParameter()
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this.sqlParameter = new MySqlParameter();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_sqlParameter = new System.Data.SqlClient.SqlParameter();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter insert command parameters add
        /// </summary>
        /// <param name="param">Sql parameter</param>
        public void AdapterInsertCommandParametersAdd(Object param)
        {
            // Adds a caller-built parameter to the adapter's insert command after checking its
            // type.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("SQL data adapter is not existing!");

                    MySqlParameter par = param as MySqlParameter;

                    if (par == null) throw new Exception("Sql parameter is not existing!");

                    _adapter.InsertCommand.Parameters.Add(par);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    System.Data.SqlClient.SqlParameter par1 = param as System.Data.SqlClient.SqlParameter;

                    if (par1 == null) throw new Exception("MS SQL parameter is not existing!");

                    s_adapter.InsertCommand.Parameters.Add(par1);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Parameter name
        /// </summary>
        /// <param name="str">Name sql parameter</param>
        public void ParameterName(string str)
        {
            // Names the stored parameter created by NewSqlParameter().
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL parameter is not existing!");

                    sqlParameter.ParameterName = str;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    s_sqlParameter.ParameterName = str;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Parameter dyb type
        /// </summary>
        /// <param name="dbType"></param>
        public void ParameterDbType(System.Data.DbType dbType)
        {
            // Sets the provider-neutral DbType. The provider-specific type follows it;
            // ParameterSqlDbType sets that type directly.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL parameter is not existing!");

                    this.sqlParameter.DbType = dbType;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    this.s_sqlParameter.DbType = dbType;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Parameter sql db type
        /// </summary>
        /// <param name="mySqlDbType"></param>
        public void ParameterSqlDbType(Object mySqlDbType)
        {
            // Expects the provider type enum from a Getting* member; the other provider's enum
            // fails the cast.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL parameter is not existing!");

                    this.sqlParameter.MySqlDbType = (MySqlDbType)mySqlDbType;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    this.s_sqlParameter.SqlDbType = (System.Data.SqlDbType)mySqlDbType;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Size parameter
        /// </summary>
        /// <param name="i">Sql parameter</param>
        public void ParameterSize(int i)
        {
            // Size in bytes or characters for the stored parameter.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL parameter is not existing!");

                    this.sqlParameter.Size = i;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    this.s_sqlParameter.Size = i;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Parameter is nullable
        /// </summary>
        /// <param name="b">Sql parameter</param>
        public void ParameterIsNullable(bool b)
        {
            // Sets the IsNullable flag on the stored parameter.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("SQL parameter is not existing!");

                    this.sqlParameter.IsNullable = b;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    this.s_sqlParameter.IsNullable = b;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Source column to sql parameter
        /// </summary>
        /// <param name="str">Name source</param>
        public void ParameterSourceColumn(string str)
        {
            // Names the DataTable column the adapter reads the value from when it runs the command
            // for a row.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL parameter is not existing!");

                    this.sqlParameter.SourceColumn = str;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    this.s_sqlParameter.SourceColumn = str;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Data adapter update command
        /// </summary>
        public void AdapterUpdateCommand()
        {
            // Creates the adapter's update command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    this._adapter.UpdateCommand = new MySqlCommand();
                    // Only the MySql update command gets a 1000-second timeout; the SQL Server one
                    // keeps the provider default.
                    this._adapter.UpdateCommand.CommandTimeout = 1000;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    this.s_adapter.UpdateCommand = new System.Data.SqlClient.SqlCommand();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter update command connection
        /// </summary>
        /// <param name="cnnect">Connection object</param>
        public void AdapterUpdateCommandConnection(Object cnnect)
        {
            // Assigns the update command's connection after checking its type.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    MySqlConnection cnnt = cnnect as MySqlConnection;
                    
                    if(cnnt == null) throw new Exception("Connection is NULL!"); 

                    _adapter.UpdateCommand.Connection = cnnt;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    System.Data.SqlClient.SqlConnection cnnt1 = cnnect as System.Data.SqlClient.SqlConnection;
                    
                    if(cnnt1 == null) throw new Exception("Connection is NULL!"); 

                    s_adapter.UpdateCommand.Connection = cnnt1;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter update command text
        /// </summary>
        /// <param name="s">Text update command</param>
        public void AdapterUpdateCommandText(string s)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.UpdateCommand.CommandText = s;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.UpdateCommand.CommandText = s;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Adapter update command type
        /// </summary>
        /// <param name="text"></param>
        public void AdapterUpdateCommandType(CommandType text)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.UpdateCommand.CommandType = text;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.UpdateCommand.CommandType = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add parameter to adapter update command
        /// </summary>
        /// <param name="param"></param>
        public void AdapterUpdateCommandParametersAdd(Object param)
        {
            // Adds a caller-built parameter to the update command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    MySqlParameter cmnd = param as MySqlParameter;
                    
                    if(cmnd == null) throw new Exception("Command is equal NULL!"); 

                    _adapter.UpdateCommand.Parameters.Add(cmnd);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    System.Data.SqlClient.SqlParameter cmnd1 = param as System.Data.SqlClient.SqlParameter;

                    if (cmnd1 == null) throw new Exception("Command is equal NULL!"); 

                    s_adapter.UpdateCommand.Parameters.Add(cmnd1);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add sql parameter  to update command
        /// </summary>
        public void AdapterUpdateCommandParametersAdd()
        {
            // Adds the object held in sqlParameter or s_sqlParameter itself. Configure a fresh one
            // with NewSqlParameter before the next add, because one parameter object cannot be
            // added to a collection twice.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.UpdateCommand.Parameters.Add(this.sqlParameter);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.UpdateCommand.Parameters.Add(this.s_sqlParameter);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Parameter source
        /// </summary>
        /// <param name="original">Row version</param>
        public void ParameterSourceVersion(DataRowVersion original)
        {
            // Original makes the adapter use the row's value as first loaded, for example for the
            // key in an update's WHERE clause; Current uses the edited value.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL parameter is not existing!");

                    this.sqlParameter.SourceVersion = original;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL parameter is not existing!");

                    this.s_sqlParameter.SourceVersion = original;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Data adapter delete command
        /// </summary>
        public void AdapterDeleteCommand()
        {
            // Creates the adapter's delete command, which the following delete members require.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    this._adapter.DeleteCommand = new MySqlCommand();
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    this.s_adapter.DeleteCommand = new System.Data.SqlClient.SqlCommand();
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Data adapter delete command connect
        /// </summary>
        /// <param name="connect">Connection</param>
        public void AdapterDeleteCommandConnection(Object connect)
        {
            // Assigns the delete command's connection after checking its type.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("SQL data adapter is not existing!");

                    MySqlConnection cnnt = connect as MySqlConnection;

                    if (cnnt == null) throw new Exception("Connection is NULL!"); 
                    
                    _adapter.DeleteCommand.Connection = cnnt;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    System.Data.SqlClient.SqlConnection cnnt1 = connect as System.Data.SqlClient.SqlConnection;

                    if (cnnt1 == null) throw new Exception("Connection is NULL!"); 

                    s_adapter.DeleteCommand.Connection = cnnt1;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set text to adapter delete command
        /// </summary>
        /// <param name="text">Set text command</param>
        public void AdapterDeleteCommandText(string text)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.DeleteCommand.CommandText = text;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.DeleteCommand.CommandText = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set adapter delete command
        /// </summary>
        /// <param name="text">Command type</param>
        public void AdapterDeleteCommandType(CommandType text)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.DeleteCommand.CommandType = text;
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.DeleteCommand.CommandType = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add parameter to data adapter delete command
        /// </summary>
        /// <param name="param"></param>
        public void AdapterDeleteCommandParametersAdd(Object param)
        {
            // Adds a caller-built parameter to the delete command after checking its type.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception(" MY SQL data adapter is not existing!");

                    MySqlParameter mParam = param as MySqlParameter;

                    if (mParam == null) throw new Exception("Connection is NULL!"); 

                    _adapter.DeleteCommand.Parameters.Add(mParam);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    System.Data.SqlClient.SqlParameter mParam1 = param as System.Data.SqlClient.SqlParameter;

                    if (mParam1 == null) throw new Exception("Connection is NULL!"); 

                    s_adapter.DeleteCommand.Parameters.Add(mParam1);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add sql parameter to data adapter delete command
        /// </summary>
        public void AdapterDeleteCommandParametersAdd()
        {
            // Adds the stored parameter object to the delete command, with the same
            // one-object-per-add rule as for updates.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("SQL data adapter is not existing!");
                    
                    _adapter.DeleteCommand.Parameters.Add(this.sqlParameter);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.DeleteCommand.Parameters.Add(this.s_sqlParameter);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New command collection
        /// </summary>
        /// <param name="i">Number of commands in the collection</param>
        public void NewCommandCollection(int i)
        {
            // Allocates i empty slots. Each slot must be filled by SetNewCommandCollection before
            // its connection, text or type can be set.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this._commandCollection = new MySqlCommand[i];
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_commandCollect = new System.Data.SqlClient.SqlCommand[i];
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set command
        /// </summary>
        /// <param name="i">Position to command collection</param>
        public void SetNewCommandCollection(int i)
        {
            // Puts a blank command in slot i; an index outside the array throws and is rewrapped.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._commandCollection == null) throw new Exception("MY SQL command collection is not existing!");

                    try
                    {
                        this._commandCollection[i] = new MySqlCommand();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    if (this.s_commandCollect == null) throw new Exception("MS SQL command collection is not existing!");

                    try
                    {
                        this.s_commandCollect[i] = new System.Data.SqlClient.SqlCommand();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set connection for set command to collection
        /// </summary>
        /// <param name="conn">Connection</param>
        /// <param name="k">Position</param>
        public void SetCommandCollectionConnection(Object conn, int k)
        {
            // The parameter named conn hides the main conn field inside this method, so only the
            // argument is assigned to slot k.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._commandCollection == null) throw new Exception("SQL command collection is not existing!");

                    if (conn == null) throw new Exception("Connection is null!");

                    MySqlConnection cnnt = conn as MySqlConnection;

                    if (cnnt == null) throw new Exception("MySqlConnection type is not present!");

                    this._commandCollection[k].Connection = cnnt;

                    break;

                case 1:
                    if (this.s_commandCollect == null) throw new Exception("MS SQL command collection is not existing!");

                    if (conn == null) throw new Exception("Connection is null!");


                    System.Data.SqlClient.SqlConnection cnnt1 = conn as System.Data.SqlClient.SqlConnection;

                    if (cnnt1 == null) throw new Exception("MS SQL Connection type is not present!");

                    this.s_commandCollect[k].Connection = cnnt1;

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set command text to command collection
        /// </summary>
        /// <param name="text">Text command</param>
        /// <param name="i">Position</param>
        public void SetCommandCollectionText(String text, int i)
        {
            // Sets the text of slot i, which must already hold a command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._commandCollection == null) throw new Exception("MY SQL command collection is not existing!");

                    this._commandCollection[i].CommandText = text;
                    break;

                case 1:
                    if (this.s_commandCollect == null) throw new Exception("MS SQL command collection is not existing!");

                    this.s_commandCollect[i].CommandText = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Set command type to command collection
        /// </summary>
        /// <param name="text">Type command</param>
        /// <param name="i">Position</param>
        public void SetCommandCollectionType(CommandType text, int i)
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._commandCollection == null) throw new Exception("MY SQL command collection is not existing!");

                    this._commandCollection[i].CommandType = text;
                    break;

                case 1:
                    if (this.s_commandCollect == null) throw new Exception("MS SQL command collection is not existing!");

                    this.s_commandCollect[i].CommandType = text;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New connection
        /// </summary>
        public void AdapNewConnection()
        {
            // Creates the Connection-property connection with no string; one must be assigned
            // before it can open.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this._connection = new MySqlConnection();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_connection = new System.Data.SqlClient.SqlConnection();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Add sql parameter to adapter insert command
        /// </summary>
        public void AdapterInsertCommandParametersAdd()
        {
            // Adds the stored parameter object to the insert command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this._adapter == null) throw new Exception("MY SQL data adapter is not existing!");

                    _adapter.InsertCommand.Parameters.Add(this.sqlParameter);
                    break;

                case 1:
                    if (this.s_adapter == null) throw new Exception("MS SQL data adapter is not existing!");

                    s_adapter.InsertCommand.Parameters.Add(this.s_sqlParameter);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Data parameter direction
        /// </summary>
        /// <param name="output"></param>
        public void ParameterDirection(ParameterDirection output)
        {
            // Output and ReturnValue parameters get their values only after the command has run.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL command collection is not existing!");

                    this.sqlParameter.Direction = output;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL command collection is not existing!");

                    this.s_sqlParameter.Direction = output;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Parameter source column mapping
        /// </summary>
        /// <param name="p0">Value source column mapping</param>
        public void ParameterSourceColumnNullMapping(bool p0)
        {
            // true marks a parameter that carries whether the source column is null, as used in
            // concurrency checks such as "(@IsNull_x = 1 AND x IS NULL)".
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.sqlParameter == null) throw new Exception("MY SQL command collection is not existing!");

                    this.sqlParameter.SourceColumnNullMapping = p0;
                    break;

                case 1:
                    if (this.s_sqlParameter == null) throw new Exception("MS SQL command collection is not existing!");

                    this.s_sqlParameter.SourceColumnNullMapping = p0;
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// New adapter connection
        /// </summary>
        /// <param name="cs"></param>
        public void AdapNewConnection(string cs)
        {
            // Creates the Connection-property connection from a string, unopened.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    try
                    {
                        this._connection = new MySqlConnection(cs);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                case 1:
                    try
                    {
                        this.s_connection = new System.Data.SqlClient.SqlConnection(cs);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Get int from data reader
        /// </summary>
        /// <param name="ordinal"></param>
        /// <returns></returns>
        public int GetInt32(int ordinal)
        {
            // Int32 by ordinal, with no NULL mapping.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data Reader is not existing!");

                    return data_reader.GetInt32(ordinal);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data Reader is not existing!");

                    return s_data_reader.GetInt32(ordinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Load data reader into data table
        /// </summary>
        /// <param name="dt"></param>
        public void LoadDataTable(DataTable dt)
        {
            // Loads the stored reader's current result set into the caller's table, adding its
            // rows and, when needed, its columns.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data reader is not existing!");
                    if (dt == null) throw new Exception("Data table is not existing!");

                    dt.Load(data_reader);
                    break;

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data reader is not existing!");
                    if (dt == null) throw new Exception("Data table is not existing!");

                    dt.Load(s_data_reader);
                    break;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like Date
        /// </summary>
        /// <returns>Type date</returns>
        public Object GettingDate()
        {
            // Date type on both providers.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Date;

                case 1:
                    return System.Data.SqlDbType.Date;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like Blob
        /// </summary>
        /// <returns></returns>
        public Object GettingBlob()
        {
            // SQL Server maps to Binary, its fixed-length binary type, while MySql maps to Blob.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Blob;

                case 1:
                    return System.Data.SqlDbType.Binary;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like UInt16
        /// </summary>
        /// <returns></returns>
        public Object GettingUInt16()
        {
            // SQL Server has no unsigned types, so both UInt16 and UInt32 map to Int there.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.UInt16;

                case 1:
                    return System.Data.SqlDbType.Int;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like UInt32
        /// </summary>
        /// <returns>Type data</returns>
        public Object GettingUInt32()
        {
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.UInt32;

                case 1:
                    return System.Data.SqlDbType.Int;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like Text
        /// </summary>
        /// <returns></returns>
        public Object GettingText()
        {
            // Text type on both providers.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Text;

                case 1:
                    return System.Data.SqlDbType.Text;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Return data type like Byte
        /// </summary>
        /// <returns></returns>
        public Object GettingByte()
        {
            // SQL Server's TinyInt holds 0 to 255.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    return MySqlDbType.Byte;

                case 1:
                    return System.Data.SqlDbType.TinyInt;

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
        
        /// <summary>
        /// Get long from data reader
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public long GetInt64(string id)
        {
            // Int64 by name, with NULL mapped to 0 on both branches.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (data_reader == null) throw new Exception("MY SQL Data reader is null!");

                    if (data_reader.IsDBNull(data_reader.GetOrdinal(id))) return 0;

                    return data_reader.GetInt64(id);

                case 1:
                    if (s_data_reader == null) throw new Exception("MS SQL Data reader is null!");

                    int ordinal = s_data_reader.GetOrdinal(id);

                    if (s_data_reader.IsDBNull(ordinal))
                        return 0;

                    return s_data_reader.GetInt64(ordinal);

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Get sql params prefics
        /// </summary>
        public string ParamPrefics
        {
            // Placeholder prefix for writing provider-neutral SQL. For example, "where id=" +
            // ParamPrefics + "id" gives "where id=?id" on MySql and "where id=@id" on SQL Server.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return "?";
                    case 1:
                        return "@";
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }
        
        /// <summary>
        /// Result of the database table test
        /// </summary>
        public bool TableIsCorrect
        {
            // Exposes TableDatabaseResultTest.
            get { return TableDatabaseResultTest; }
        }

        /// <summary>
        /// Current sql parameter
        /// </summary>
        public object GetParameter
        {
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (sqlParameter == null) throw new Exception("My Sql parameter is null!");

                        return sqlParameter;
                    case 1:
                        if (s_sqlParameter == null) throw new Exception("MS Sql parameter is null!");

                        return s_sqlParameter;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Parameters of the current command
        /// </summary>
        public object CommandParameters
        {
            // Returns the stored command's live parameter collection as object; changes made
            // through it affect the command.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (command == null) throw new Exception("My Sql parameter is null!");

                        return command.Parameters;
                    case 1:
                        if (s_command == null) throw new Exception("MS Sql parameter is null!");

                        return s_command.Parameters;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Set current command
        /// </summary>
        public object SetNewCommand
        {
            // Uses as, so the other provider's command type stores null instead of throwing,
            // unlike the GetCommand setter.
            set
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        this.command = value as MySqlCommand;
                        break;
                    case 1:
                        this.s_command = value as System.Data.SqlClient.SqlCommand;
                        break;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }


        /// <summary>
        /// New sql parameter
        /// </summary>
        public object GetSqlParameter
        {
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        return this.newParameter;
                    case 1:
                        return this.s_newParameter;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Number of parameters of the current command
        /// </summary>
        public int NumberParameter
        {
            // Counts parameters on the stored command, not the array slots from
            // NewSqlParameterArray.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (command == null) throw new Exception("My Sql Command is null");

                        return command.Parameters.Count;
                    case 1:
                        if (s_command == null) throw new Exception("MS Sql Command is null!");

                        return s_command.Parameters.Count;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Text of the current command
        /// </summary>
        public string GetCommandText
        {
            // Text of the stored command, throwing when there is none.
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (command == null) throw new Exception("My Sql Command is null");

                        return command.CommandText;
                    case 1:
                        if (s_command == null) throw new Exception("MS Sql Command is null!");

                        return s_command.CommandText;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Type of the current command
        /// </summary>
        public CommandType GetCommandType
        {
            get
            {
                switch (DriverDb.TypeDataBaseForUsing)
                {
                    case 0:
                        if (command == null) throw new Exception("My Sql Command is null");

                        return command.CommandType;
                    case 1:
                        if (s_command == null) throw new Exception("MS Sql Command is null!");

                        return s_command.CommandType;
                    default:
                        throw new System.Exception("Not a valid database type");
                }
            }
        }

        /// <summary>
        /// Name of a parameter of the current command
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public string GetParameterName(int i)
        {
            // Name of the parameter at position i on the stored command.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (command == null) throw new Exception("My Sql Command is null");

                    return command.Parameters[i].ParameterName;
                case 1:
                    if (s_command == null) throw new Exception("MS Sql Command is null!");

                    return s_command.Parameters[i].ParameterName;
                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Value of a parameter of the current command
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public Object GetParameterValue(int i)
        {
            // Value of the parameter at position i, for example an output value after execution.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (command == null) throw new Exception("My Sql Command is null");

                    return command.Parameters[i].Value;
                case 1:
                    if (s_command == null) throw new Exception("MS Sql Command is null!");

                    return s_command.Parameters[i].Value;
                default:
                    throw new System.Exception("Not a valid database type");
            }
        }

        /// <summary>
        /// Execute query with transition
        /// </summary>
        /// <returns>Id insert recorder</returns>
        public int ExecuteReturnLastInsertWithTransition()
        {

            // Runs the stored command, with whatever connection and transaction it already
            // carries, and returns a generated key. A result that cannot be read as a key throws
            // instead of returning 0.
            switch (DriverDb.TypeDataBaseForUsing)
            {
                case 0:
                    if (this.command == null)
                        throw new Exception("Connect to MY SQL database is not existing!");

                    try
                    {
                        // On MySql the stored command must return the key itself, for example an
                        // insert followed by SELECT LAST_INSERT_ID(). The first column of the
                        // first row is parsed.
                        Object obj = command.ExecuteScalar();
                        if (obj != null)
                        {
                            string str = obj.ToString();

                            if (str != "")
                            {
                                int itemCode = Convert.ToInt32(str);

                                return itemCode;
                            }
                        }

                        // null, DBNull or empty text ends here, and the catch below rewraps this
                        // message with "!" appended.
                        throw new Exception("Execute Scalar Command return null!");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                case 1:
                    if (s_command == null)
                        throw new Exception("Connect to MS SQL database is not existing!");

                    try
                    {
                        // On SQL Server the stored command runs with ExecuteNonQuery, and the key
                        // comes from a separate SELECT @@IDENTITY on the same connection.
                        System.Data.SqlClient.SqlCommand cmnd1 = new System.Data.SqlClient.SqlCommand("SELECT @@IDENTITY;", 
                            s_command.Connection);

                        // The identity query gets s_transact from SqlConnectBeginTransaction,
                        // because SqlClient refuses a command without the pending transaction of
                        // its connection.
                        cmnd1.Transaction = this.s_transact;

                        s_command.ExecuteNonQuery();

                        Object obj = cmnd1.ExecuteScalar();
                        if (obj != null)
                        {
                            string str = obj.ToString();

                            if (str != "")
                            {
                                int itemCode = Convert.ToInt32(str);

                                return itemCode;
                            }
                        }

                        throw new Exception("Execute Scalar Command return null!");
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message + "!");
                    }

                default:
                    throw new System.Exception("Not a valid database type");
            }
        }
    }
}
