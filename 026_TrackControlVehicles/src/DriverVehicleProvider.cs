/*
 * Driver lookups share one SELECT that ends in WHERE. Each public getter passes ReadDriver a
 * condition with a {0}value placeholder and a single value; ReadDriver fills in the parameter
 * prefix, runs the query and maps at most one row to a Driver. Driver type changes use separate
 * statements. Insert returns what ExecuteReturnLastInsert yields, while update and delete share
 * Execute, which turns any exception into false.
 */
using System;
using TrackControl.General.DatabaseDriver;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Чтение водителей (driver) и запись типов водителей (driver_types)
    /// </summary>
    public static class DriverVehicleProvider
    {
        /// <summary>
        /// The LEFT JOIN keeps drivers that have no matching type, and IFNULL then gives TypeName
        /// an empty string instead of NULL.
        /// </summary>
        private const string SelectDriver = "SELECT d.id, d.Name, d.Family, d.ByrdDay, d.Category, d.Permis, d.Identifier, d.OutLinkId, d.NumTelephone, d.idType, IFNULL(t.TypeName, '') AS TypeName FROM driver d LEFT JOIN driver_types t ON t.id = d.idType WHERE ";

        public static Driver GetDriver(int idDriver)
        {
            return ReadDriver("d.id = {0}value", idDriver);
        }

        public static Driver GetDriverFromIdentifier(ushort? identifier)
        {
            // The nullable identifier is cast to int before it is bound, so the column is compared
            // with a plain integer.
            return ReadDriver("d.Identifier = {0}value", (int)identifier);
        }

        public static Driver GetDriverFromOutLinkId(string idOutLink)
        {
            return ReadDriver("d.OutLinkId = {0}value", idOutLink);
        }

        public static int InsertDriverType(DriverType driverType)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "TypeName", driverType.TypeName);
                return db.ExecuteReturnLastInsert(string.Format("INSERT INTO driver_types (TypeName) VALUES ({0}TypeName)", db.ParamPrefics),
                    db.GetSqlParameterArray, "driver_types");
            }
        }

        public static bool UpdateDriverType(DriverType driverType)
        {
            return Execute("UPDATE driver_types SET TypeName = {0}TypeName WHERE id = {0}id", driverType);
        }

        public static bool DeleteDriverType(DriverType driverType)
        {
            return Execute("DELETE FROM driver_types WHERE id = {0}id", driverType);
        }

        private static bool Execute(string sqlFormat, DriverType driverType)
        {
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();
                    // Both parameters are always bound, although the DELETE text uses only id and
                    // the UPDATE uses both; a null TypeName is bound as an empty string.
                    db.NewSqlParameterArray(2);
                    db.SetNewSqlParameter(db.ParamPrefics + "TypeName", driverType.TypeName ?? "");
                    db.SetNewSqlParameter(db.ParamPrefics + "id", driverType.Id);
                    db.ExecuteNonQueryCommand(string.Format(sqlFormat, db.ParamPrefics), db.GetSqlParameterArray);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private static Driver ReadDriver(string whereFormat, object value)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "value", value);
                db.GetDataReader(SelectDriver + string.Format(whereFormat, db.ParamPrefics), db.GetSqlParameterArray);
                Driver driver = null;
                // Only the first row is read, and with no match the method returns null.
                if (db.Read())
                {
                    // ByrdDay and Identifier are checked with IsDbNull first, so NULL columns
                    // become null values instead of reaching GetDateTime or GetUInt16.
                    driver = new Driver(db.GetString("Name"), db.GetString("Family"),
                        db.IsDbNull(db.GetOrdinal("ByrdDay")) ? (DateTime?)null : db.GetDateTime("ByrdDay"),
                        db.GetString("Category"), db.GetString("Permis"),
                        db.IsDbNull(db.GetOrdinal("Identifier")) ? (ushort?)null : db.GetUInt16("Identifier"),
                        null, db.GetString("OutLinkId"), db.GetString("NumTelephone"));
                    driver.Id = db.GetInt32("id");
                    // The type comes from the same joined row, so no second query is needed for
                    // it.
                    driver.TypeDriver = new DriverType(db.GetInt32("idType"), db.GetString("TypeName"));
                }
                db.CloseDbConnection();
                return driver;
            }
        }
    }
}
