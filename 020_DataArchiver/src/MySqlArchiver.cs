/*
 * Supplies the MySQL query texts, parameter names and parameter types that the inherited Archiver
 * fields and overrides expose. InitSQLQuery copies the constant SQL into those fields.
 * CreateSQLFile turns a data reader's rows into multi-row INSERT statements written to a stream.
 * GetDataAdapter wraps a command for MySQL, and NeedOptimize asks for the OPTIMIZE TABLE statement
 * to be used. The queries separate datagps rows into invalid ones (Valid = 0, non-positive or
 * unconvertible UnixTime) and valid ones up to a cutoff date.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using Kernel;
using Kernel.Utils;

namespace DataArchiver
{
    public class MySqlArchiver : Archiver
    {
        /// <summary>
        /// The ? prefix marks MySQL Connector parameters; this name appears in several queries and
        /// is returned by GetDateTimeParamName, so a bound value reaches every occurrence.
        /// </summary>
        private const string DATETIME_PARAM = "?UnixTime";
        private const string MOBITELID_PARAM = "?MobitelID";
        private const string DATAGPSID_PARAM = "?DataGpsID";

        //------------------------------------------------------------------------
        private const string SELECT_MOBITELS =
                    "SELECT DISTINCT(Mobitel_ID) FROM datagps WHERE (Valid = 1) AND " +
                    "(UnixTime < UNIX_TIMESTAMP(" + DATETIME_PARAM + "))" +
                    " ORDER BY Mobitel_ID";

        //--------------------------------------------------------------------------
        private const string SELECT_MOBITEL_NAME =
                "SELECT COALESCE(Name, \"unknown\") AS Name " +
                " FROM mobitels WHERE Mobitel_ID = " + MOBITELID_PARAM;

        //--------------------------------------------------------------------------
        private const string SELECT_MOBITELS_INFO_HEADER =
                "SELECT FROM_UNIXTIME(MIN(UnixTime)) AS StartDateTime, " +
                "\tFROM_UNIXTIME(MAX(UnixTime)) AS FinishDateTime, " +
                " MAX(DataGps_ID) AS FinishDataGpsID " +
                "FROM datagps ";

        /// <summary>
        /// The cutoff here is strict (&lt;), while the valid select and delete filters use &lt;=,
        /// so a row stamped exactly at the cutoff is outside this range but is still selected and
        /// deleted.
        /// </summary>
        private const string SELECT_MOBITELS_INFO_WHERE =
                " WHERE (Mobitel_ID = " + MOBITELID_PARAM + ") " +
                "AND (Valid = 1) AND " +
                " (UnixTime > 0) AND " +
                "(FROM_UNIXTIME(UnixTime) IS NOT NULL) AND " +
                "\t(UnixTime < UNIX_TIMESTAMP(" + DATETIME_PARAM + ")) ";

        //------------------------------------------------------------------------
        private const string SELECT_INVALID_DATAGPS =
                "SELECT * FROM datagps WHERE (DataGps_ID < " + DATAGPSID_PARAM +
                ") AND " +
                "\t((Valid = 0) OR (UnixTime <= 0) OR " +
                "(FROM_UNIXTIME(UnixTime) IS NULL)) " +
                "ORDER BY Mobitel_ID, DataGps_ID";

        /// <summary>
        /// Uses the same filter as SELECT_INVALID_DATAGPS without ORDER BY, so with the same
        /// ?DataGpsID value it removes exactly the rows that select returned.
        /// </summary>
        private const string DELETE_INVALID_DATAGPS =
                "DELETE FROM datagps WHERE (DataGps_ID < " + DATAGPSID_PARAM +
                ") AND " +
                "\t((Valid = 0) OR (UnixTime <= 0) OR " +
                "(FROM_UNIXTIME(UnixTime) IS NULL)) ";

        //------------------------------------------------------------------------
        private const string SELECT_VALID_DATAGPS_HEADER =
                "SELECT * FROM datagps ";

        /// <summary>
        /// Exact complement of the invalid-row condition, narrowed to one Mobitel_ID and to
        /// UnixTime at or before the cutoff.
        /// </summary>
        private const string SELECT_VALID_DATAGPS_WHERE =
                " WHERE (Mobitel_ID = " + MOBITELID_PARAM + ") " +
                "AND (Valid = 1) AND " +
                " (UnixTime > 0) AND " +
                "(FROM_UNIXTIME(UnixTime) IS NOT NULL) AND " +
                " (UnixTime <= UNIX_TIMESTAMP(" + DATETIME_PARAM + ")) ";

        /// <summary>
        /// Kept apart from the WHERE text so extra conditions such as ADDITIONAL_WHERE can be
        /// appended before the ordering.
        /// </summary>
        private const string ORDER_VALID_SELECT_DATAGPS =
                " ORDER BY DataGps_ID";

        //------------------------------------------------------------------------
        private const string DELETE_VALID_DATAGPS_HEADER =
                "DELETE FROM datagps ";

        /// <summary>
        /// Matches SELECT_VALID_DATAGPS_WHERE, so with equal parameters the delete removes the same
        /// rows the select read.
        /// </summary>
        private const string DELETE_VALID_DATAGPS_WHERE =
                " WHERE (Mobitel_ID = " + MOBITELID_PARAM +
                ") AND (Valid = 1) AND " +
                " (UnixTime > 0) AND " +
                "(FROM_UNIXTIME(UnixTime) IS NOT NULL) AND " +
                " (UnixTime <= UNIX_TIMESTAMP(" + DATETIME_PARAM + ")) ";

        //--------------------------------------------------
        private const string ADDITIONAL_WHERE =
                " AND ((UnixTime < UNIX_TIMESTAMP({0})) " +
                "OR (UnixTime > UNIX_TIMESTAMP({1}))) ";

        /// <summary>
        /// Template for extra date parameter names: String.Format(EX_PARAM_PREFIX, 1) gives
        /// "?UnixTime1", suitable for the {0} and {1} slots of ADDITIONAL_WHERE, which keeps only
        /// rows before the first date or after the second.
        /// </summary>
        private const string EX_PARAM_PREFIX = DATETIME_PARAM + "{0}";

        //-----------------------------------------------------
        private const string OPTIMIZE_TABLE =
                "OPTIMIZE TABLE datagps";


        /// <summary>
        /// Number of rows per INSERT statement written by CreateSQLFile.
        /// </summary>
        private const int INSERT_ROW_NUMBER = 500;
        //-----------------------------------------------------
        public MySqlArchiver(ref DSManager ADSManager, ref LogFile log, IMainForm iMF)
            : base(ref ADSManager, ref log, iMF)
        {
            // Runs after the base constructor, so the MySQL connector is in place only once base
            // construction has finished.
            this.dbConnector = new MySqlConnector(ref log);
        }
        //-----------------------------------------------------
        protected override IDbDataParameter GetParameterDateTime(string ParamName)
        {
            // The column is an integer UnixTime, so the queries wrap this DateTime parameter in
            // UNIX_TIMESTAMP before comparing.
            return new MySqlParameter(ParamName, MySqlDbType.DateTime);
        }
        //------------------------------------------------------
        protected override IDbDataParameter GetParameterInt32(string ParamName)
        {
            return new MySqlParameter(ParamName, MySqlDbType.Int32);
        }
        //------------------------------------------------------
        protected override void InitSQLQuery()
        {
            // Only assigns the inherited query fields; no database access happens here.
            this.select_mobitels = SELECT_MOBITELS;
            this.select_mobitel_name = SELECT_MOBITEL_NAME;
            this.select_mobitels_info_header = SELECT_MOBITELS_INFO_HEADER;
            this.select_mobitels_info_where = SELECT_MOBITELS_INFO_WHERE;
            this.select_valid_datagps_header = SELECT_VALID_DATAGPS_HEADER;
            this.select_valid_datagps_where = SELECT_VALID_DATAGPS_WHERE;
            this.select_invalid_datagps = SELECT_INVALID_DATAGPS;
            this.order_valid_select_datagps = ORDER_VALID_SELECT_DATAGPS;
            this.delete_valid_datagps_header = DELETE_VALID_DATAGPS_HEADER;
            this.delete_valid_datagps_where = DELETE_VALID_DATAGPS_WHERE;
            this.delete_invalid_datagps = DELETE_INVALID_DATAGPS;
            this.ex_param_prefix = EX_PARAM_PREFIX;
            this.additional_where = ADDITIONAL_WHERE;
            this.optimize_table = OPTIMIZE_TABLE;
        }
        //------------------------------------------------------
        protected override string GetDateTimeParamName()
        {
            return DATETIME_PARAM;
        }
        //------------------------------------------------------
        protected override string GetMobitelIDParamName()
        {
            return MOBITELID_PARAM;
        }
        //------------------------------------------------------
        protected override string GetDataGpsIDParamName()
        {
            return DATAGPSID_PARAM;
        }
        //------------------------------------------------------
        protected override void CreateSQLFile(IDataReader intDataReader,
                                                    StreamWriter FileStream)
        {
            // Both arguments are checked before anything is written, so a null argument leaves the
            // stream untouched.
            if (intDataReader == null)
            {
                throw new Exception(String.Format(
                                    "Не передан параметр {0} в метод {1}",
                                    "intDataReader", "CreateSQLFile"));
            }

            if (FileStream == null)
            {
                throw new Exception(String.Format(
                                    "Не передан параметр {0} в метод {1}",
                                    "FileStream", "CreateSQLFile"));
            }

            // The header is built once and rewritten before every batch, so each batch forms a
            // complete INSERT ... VALUES statement.
            StringBuilder StrBlHeader = new StringBuilder(
                                            GetInsertHeader(intDataReader));
            StrBlHeader.Append(" VALUES ");
            StringBuilder StrbValues = new StringBuilder("");
            // Counts down the rows left in the current batch; 500 fits in a short because it is a
            // constant.
            short IntRowNumber = INSERT_ROW_NUMBER;

            //---------- цикл чтения кортежей таблицы --------------
            while (intDataReader.Read())
            {
                // Separator goes before every tuple but the first in a batch; after a flush the
                // buffer is empty, so the next batch starts without a leading comma.
                if (StrbValues.Length != 0)
                {
                    StrbValues.Append(", \r\n");
                }

                StringBuilder StrTuple = new StringBuilder("");

                // The loop stops at FieldCount - 1, so the last column of each row is not written
                // to the script.
                for (int intField = 0;
                    intField < (intDataReader.FieldCount - 1);
                    intField++)
                {
                    if (StrTuple.Length != 0)
                    {
                        StrTuple.Append(", ");
                    }
                    StrTuple.Append(FormatValueForSQLScript(
                        intDataReader.GetValue(intField),
                        intDataReader.GetFieldType(intField)));
                }
                StrbValues.Append("(").Append(StrTuple).Append(")");
                IntRowNumber--;

                // A full batch is terminated with a semicolon, written after its header, and the
                // counter is reset.
                if (IntRowNumber == 0)
                {
                    StrbValues.Append("; ");
                    FileStream.WriteLine(StrBlHeader.ToString());
                    FileStream.WriteLine(StrbValues.ToString());
                    // Clearing the buffer keeps the next batch from repeating rows already
                    // written.
                    StrbValues.Remove(0, StrbValues.Length);
                    IntRowNumber = INSERT_ROW_NUMBER;
                }
            }

            // Writes a partly filled last batch: for 1203 rows, flushes occur at 500 and 1000 and
            // the counter ends at 297, so the final 203 rows are written here. With exactly 1000
            // rows or no rows the counter is 500 and nothing more is written.
            if ((IntRowNumber > 0) && (IntRowNumber < INSERT_ROW_NUMBER))
            {
                StrbValues.Append(";");
                FileStream.WriteLine(StrBlHeader.ToString());
                FileStream.WriteLine(StrbValues.ToString());
            }
        }

        // ------------------------ Вернуть data adapter -------------------------------
        protected override DbDataAdapter GetDataAdapter(DbCommand Command)
        {
            // The cast throws InvalidCastException if the command is not a MySqlCommand.
            return new MySqlDataAdapter((MySqlCommand)Command);
        }


        // --------------- нужна ли оптимизация таблицы ---------------------
        protected override bool NeedOptimize()
        {
            // Always true, so the OPTIMIZE TABLE datagps text assigned in InitSQLQuery is meant to
            // be run.
            return true;
        }

    }// end class MySqlArchiver 
}
