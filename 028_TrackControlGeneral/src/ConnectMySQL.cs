/*
 * Wraps one MySQL connection that each instance opens when it is built and then reuses for every
 * helper. Each helper builds a new command on that connection, copies any caller-supplied
 * parameters onto it, and runs it as a reader, scalar, non-query or adapter fill. The connection
 * string is static and shared by all instances, so whichever constructor or setter writes it last
 * decides what later default-constructed instances connect with. Scalar helpers turn the raw
 * result into a typed value and return a fallback (zero, TimeSpan.Zero or a caller value) when the
 * result is null or does not parse.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace TrackControl.General
{
    public class ConnectMySQL : IDisposable
    {
        /// <summary>
        /// Shared across all instances. While it is empty, the default constructor reads the "CS"
        /// entry from the application configuration and decrypts it.
        /// </summary>
        static string _connectionString = "";
        /// <summary>
        /// The one connection used by every command this instance builds. It stays open until
        /// Dispose, CloseMySQLConnection or the finalizer releases it.
        /// </summary>
        MySqlConnection cnn;

        /// <summary>
        /// Changing this affects only instances constructed afterwards, because an existing
        /// connection was already built from the earlier string.
        /// </summary>
        public static string ConnectionString {
            get
            {
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }

        public ConnectMySQL()
        {
            // The config lookup and decryption run only while the cached string is empty. Once it
            // is set, every later default construction reuses the cached value.
            if (_connectionString.Length == 0) {
                _connectionString = Crypto.GetDecryptConnectionString(ConfigurationManager.ConnectionStrings["CS"].ConnectionString);
            }

            cnn = new MySqlConnection(_connectionString);
            // A MySqlException during open is swallowed, so the object still exists with a closed
            // connection. Callers find out only when a later command throws, or through the State
            // checks in GetScalarValueIntNull(string) and GetScalarValueNull, which then return
            // their fallback.
            try
            {
                cnn.Open();
            }
            catch (MySqlException)
            {
            }
        }

        public ConnectMySQL(string conString)
        {
            // Overwrites the shared static string, so default-constructed instances created later
            // connect with this string too.
            _connectionString = conString;
            cnn = new MySqlConnection(_connectionString);

            try
            {
                cnn.Open();
            }
            catch (MySqlException)
            {
            }
        }

        /// <summary>
        /// Releases the connection when the object is collected without Dispose having been called.
        /// </summary>
        ~ConnectMySQL()
        {
            if (cnn!=null)
                cnn.Dispose();
        }

        /// <summary>
        /// Returns the live shared connection. Closing it or starting a transaction on it affects
        /// every later helper call on this instance.
        /// </summary>
        public MySqlConnection Connect()
        {
            return cnn;
        }
        
        /// <summary>
        /// The returned reader holds the connection busy. The caller must close it before running
        /// any other command on this instance, because a MySqlConnection allows only one open
        /// reader at a time.
        /// </summary>
        public MySqlDataReader GetDataReader(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            // A CommandTimeout of 0 means the command waits without limit. Most helpers below set
            // the same value.
            MySqlCmd.CommandTimeout = 0;

            return MySqlCmd.ExecuteReader();
        }

        public MySqlDataReader GetDataReader(string sSQL, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            // paramArray must not be null, because its Length is read. An empty array simply runs
            // the text with no parameters.
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            MySqlCmd.CommandTimeout = 0;
            
            return MySqlCmd.ExecuteReader();
        }

        public MySqlDataReader GetProcDataReader(string sProcName, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            // StoredProcedure makes CommandText a procedure name rather than SQL text.
            MySqlCmd.CommandType = CommandType.StoredProcedure;
            MySqlCmd.CommandText = sProcName;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandTimeout = 0;

            return MySqlCmd.ExecuteReader();
        }

        public int GetDataReaderRecordsCount(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            // The caller's query becomes a derived table so the server counts its rows. For
            // example, "select id from cars" becomes "select count(*) as CNT from (select id from
            // cars) as CC", and the single scalar is converted to int.
            MySqlCmd.CommandText = "select count(*) as CNT from (" + sSQL + ") as CC";
            MySqlCmd.CommandTimeout = 0;

            return Convert.ToInt32(MySqlCmd.ExecuteScalar());
        }

        public int GetDataReaderRecordsCount(string sSQL, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = "select count(*) as CNT from (" + sSQL + ") as CC";
            MySqlCmd.CommandTimeout = 0;

            return Convert.ToInt32(MySqlCmd.ExecuteScalar());
        }

        /// <summary>
        /// Always returns 0. The affected-row count from ExecuteNonQuery is discarded.
        /// </summary>
        public int ExecuteNonQueryCommand(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            MySqlCmd.CommandTimeout = 0;
            MySqlCmd.ExecuteNonQuery();
            return 0;
        }

        public int ExecuteReturnLastInsert(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            MySqlCmd.CommandTimeout = 0;
            MySqlCmd.ExecuteNonQuery();
            
            // The driver reports the auto-increment id of the insert as a 64-bit value, and the
            // explicit cast narrows it to int.
            return (int)MySqlCmd.LastInsertedId;
        }

        public int ExecuteReturnLastInsert(string sSQL, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            MySqlCmd.CommandTimeout = 0;
            MySqlCmd.ExecuteNonQuery();

            return (int)MySqlCmd.LastInsertedId;
        }

        /// <summary>
        /// With params, callers may list parameters inline or pass none, in which case paramArray
        /// is an empty array and the loop does nothing.
        /// </summary>
        public int ExecuteNonQueryCommand(string sSQL, params MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            MySqlCmd.CommandTimeout = 0;
            MySqlCmd.ExecuteNonQuery();
            return 0;
        }
        public object GetScalarValue(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            // No CommandTimeout is set here, so the driver default applies. The raw object is
            // returned unchanged: null when no row comes back, DBNull when the first column is
            // NULL.
            return MySqlCmd.ExecuteScalar();
        }

        public double GetScalarValueDblNull(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            object obj = MySqlCmd.ExecuteScalar();
            double retValue;
            // DBNull prints as an empty string, which fails to parse. For example, a SUM over no
            // rows yields NULL, which gives 0, while a result printing as "12.5" gives 12.5.
            if (obj == null || !double.TryParse(obj.ToString(), out retValue))
            {
                return 0;
            }
            return retValue;
        }

        public double GetScalarValueDblNull(string sSQL, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            object obj = MySqlCmd.ExecuteScalar();
            double retValue;
            if (obj == null || !double.TryParse(obj.ToString(), out retValue))
            {
                return 0;
            }
            return retValue;
        }       

        public TimeSpan GetScalarValueTimeSpanNull(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            object obj = MySqlCmd.ExecuteScalar();
            TimeSpan retValue;
            // A result whose text form is "01:30:00" parses to 90 minutes. NULL, no row or
            // unparseable text gives TimeSpan.Zero.
            if (obj == null || !TimeSpan.TryParse(obj.ToString(), out retValue))
            {
                return TimeSpan.Zero;
            }
            return retValue;
        }

        public DateTime GetScalarValueDateTimeNull(string sSQL, DateTime DateReplace)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            object obj = MySqlCmd.ExecuteScalar();
            DateTime retValue;
            // DateReplace is returned for no row, a NULL value, or text that DateTime.TryParse
            // rejects under the current culture.
            if (obj == null || !DateTime.TryParse(obj.ToString(), out retValue))
            {
                return DateReplace;
            }
            return retValue;
        }

        public int GetScalarValueIntNull(string sSQL)
        {
            // A closed connection, for example after a failed open in the constructor, yields 0
            // instead of running the command. The parameterized overload below has no such check.
            if (cnn.State == ConnectionState.Closed)
                return 0;
            
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            object obj = MySqlCmd.ExecuteScalar();
            int retValue;
            if (obj == null || !int.TryParse(obj.ToString(), out retValue))
            {
                return 0;
            }
            return retValue;
        }

        public int GetScalarValueIntNull(string sSQL, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            object obj = MySqlCmd.ExecuteScalar();
            int retValue;
            // Same conversion as above: null, DBNull or non-integer text such as "3.7" all give 0.
            if (obj == null || !int.TryParse(obj.ToString(), out retValue))
            {
                return 0;
            }
            return retValue;
        }

        public DataTable GetDataTable(string sSQL, MySqlParameter[] paramArray)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            MySqlDataAdapter MySqlAdap = new MySqlDataAdapter();
            DataSet DSet = new DataSet();
            MySqlAdap.SelectCommand = MySqlCmd;
            MySqlCmd.CommandTimeout = 0;
            // Fill without a table name puts the first result set at index 0, and only that table
            // is returned.
            MySqlAdap.Fill(DSet);

            return DSet.Tables[0];
        }

        public DataTable GetDataTable(string sSQL)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            MySqlCmd.CommandTimeout = 0;
            
            DataTable dtWork = new DataTable();
            // The reader is fully consumed by DataTable.Load, which builds the columns from the
            // reader's schema.
            MySqlDataReader DReader = MySqlCmd.ExecuteReader();
            dtWork.Load(DReader);

            return dtWork;
        }

        public DataSet GetDataSet(string sSQL, string sTableName)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            MySqlDataAdapter MySqlAdap = new MySqlDataAdapter();
            DataSet DSet = new DataSet();
            MySqlAdap.SelectCommand = MySqlCmd;
            // sTableName becomes the name of the DataTable created inside the new DataSet.
            MySqlAdap.Fill(DSet, sTableName);

            return DSet;
        }

        public DataSet GetDataSet(string sSQL, MySqlParameter[] paramArray, string sTableName)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            MySqlDataAdapter MySqlAdap = new MySqlDataAdapter();
            DataSet DSet = new DataSet();
            MySqlAdap.SelectCommand = MySqlCmd;
            MySqlAdap.Fill(DSet, sTableName);

            return DSet;
        }

        public bool FillDataSet(string sSQL, DataSet dsWork, string sTableName)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            MySqlDataAdapter MySqlAdap = new MySqlDataAdapter();
            MySqlAdap.SelectCommand = MySqlCmd;
            // If dsWork already has a table named sTableName, the rows are added to it. Otherwise
            // a new table is created. The method reports failure only by throwing, never by
            // returning false.
            MySqlAdap.Fill(dsWork, sTableName);

            return true;
        }

        public bool FillDataSet(string sSQL, MySqlParameter[] paramArray, DataSet dsWork, string sTableName)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            MySqlDataAdapter MySqlAdap = new MySqlDataAdapter();
            MySqlAdap.SelectCommand = MySqlCmd;
            MySqlAdap.Fill(dsWork, sTableName);

            return true;
        }

        public void CloseMySQLConnection()
        {
            // After this, every helper on this instance fails because its commands use the
            // disposed connection.
            cnn.Dispose();
        }
        /// <summary >
        /// Метод проверки существования таблицы.
        /// Параметры: имя таблицы взовращает да или нет
        /// </summary>
        public bool TablePresent(string sTableName)
        {
            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            // DATABASE() limits the search to the connection's current schema, so a same-named
            // table in another schema does not count.
            MySqlCmd.CommandText = "SELECT TABLE_NAME "+
                                   "FROM information_schema.`TABLES` "+
                                   "WHERE TABLE_SCHEMA = (SELECT DATABASE()) "+ 
                                   "AND TABLE_NAME = @TableName " + 
                                   "LIMIT 1";
            MySqlCmd.Parameters.AddWithValue("@TableName", sTableName);

            // ExecuteScalar gives null when no row matches, which compares false. The C# == is
            // ordinal, so true requires the stored name to match sTableName exactly, including
            // case.
            return (string)MySqlCmd.ExecuteScalar() == sTableName;
        }

        /// <summary >
        /// Метод проверки существования  поля в таблице.
        /// Параметры: имя таблицы , наименование поля        
        /// </summary>
        public bool TableFieldPresent(string TableName, string FieldName)
        {
            // Checking the table first means SHOW COLUMNS only runs against a table that exists in
            // the current schema.
            if (!TablePresent(TableName)) return false;

            // A table name cannot be bound as a parameter, so it is wrapped in backticks with
            // inner backticks doubled. FieldName is bound to LIKE, so % or _ inside it act as
            // wildcards.
            MySqlDataReader DReader = GetDataReader("SHOW COLUMNS FROM `" + TableName.Replace("`", "``") + "` LIKE @FieldName",
                new MySqlParameter[] { new MySqlParameter("@FieldName", FieldName) });
            // The reader is closed on both paths so the shared connection is free for the caller's
            // next command.
            if (DReader.Read())
            {
                DReader.Close();
                return true;
            }
            DReader.Close();

            return false;
        }


        public T GetScalarValueNull<T>(string sSQL, T retInsteadOfNullValue)
        {            
            // Returns the caller's fallback without touching the server when the connection never
            // opened or has been closed.
            if (cnn.State == ConnectionState.Closed)
                return retInsteadOfNullValue;

            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            MySqlCmd.CommandText = sSQL;
            return GetCommandValue(retInsteadOfNullValue, MySqlCmd);
        }

        public T GetScalarValueNull<T>(string sSQL, MySqlParameter[] paramArray, T retInsteadOfNullValue)
        {
            if (cnn.State == ConnectionState.Closed)
                return retInsteadOfNullValue;

            MySqlCommand MySqlCmd = new MySqlCommand();
            MySqlCmd.Connection = cnn;
            MySqlCmd.CommandType = CommandType.Text;
            for (int i = 0; i < paramArray.Length; i++)
            {
                // The parameters are copied onto the command before execution, and the conversion
                // rules of GetCommandValue apply unchanged.
                MySqlCmd.Parameters.Add(paramArray[i]);
            }
            MySqlCmd.CommandText = sSQL;
            return GetCommandValue(retInsteadOfNullValue, MySqlCmd);
        }

        private T GetCommandValue<T>(T retInsteadOfNullValue, MySqlCommand cmd)
        {
            object obj = cmd.ExecuteScalar();
            // A null from ExecuteScalar means the query returned no row.
            if (obj == null)            
                return retInsteadOfNullValue;

            var tType = typeof(T);
            // Strings take the text form of the result with no parsing. DBNull gives the fallback.
            if (tType.Name == "String")
                return obj is DBNull ? retInsteadOfNullValue : (T)(object)obj.ToString();

            // Reflection looks for a public static TryParse(string, out T) on T. Types that have
            // none get the fallback for any non-null result.
            var TryParseMethod = tType.GetMethod("TryParse", new[] { typeof(string), tType.MakeByRefType() });
            if (TryParseMethod == null)
                return retInsteadOfNullValue;            

            // Reflection writes the out argument back into slot 1 of this array. For example, with
            // T = int and a result of 42, "42" parses, slot 1 holds a boxed 42, and the final cast
            // unboxes it. DBNull prints as "", fails to parse and gives the fallback.
            var cmdParams = new object[] { obj.ToString(), null };
            if (!(bool)TryParseMethod.Invoke(null, cmdParams ))            
                return retInsteadOfNullValue;            

            return (T)cmdParams[1];
        }

        public void Dispose()
        {
            // Releases the connection. After this, helper calls on this instance fail.
            cnn.Dispose();
        }
    }
}
