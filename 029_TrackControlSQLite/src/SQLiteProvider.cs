/*
 * Stores zone polygons in a SpatiaLite-enabled SQLite file and answers area, centroid and
 * point-in-zone queries against it. Every public method takes the database path and opens its own
 * connection. Each connection first runs load_extension for SpatiaLite, because spatial functions
 * such as GeomFromText, ST_Area and Contains exist only after that. Writes go through
 * RunExecuteNonQueryCommand inside a transaction and report failure as false, while the readers
 * built on GetDataReader let exceptions reach the caller. InsertZone needs the zones table that
 * CreateEmptyDB creates, and SQL text is composed with string.Format, with text values passed
 * through EscapeSql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using TrackControl.Zones;

namespace TrackControl.SQLite
{
    /// <summary>
    /// Управление Spatialite геоданными
    /// </summary>
    public static class SQLiteProvider
    {
        /// <summary>
        /// Скрипт создания таблицы 
        /// </summary>
        private const string sqlCreateZoneTable =
            @"CREATE TABLE IF NOT EXISTS zones (
      Zone_ID INTEGER NOT NULL PRIMARY KEY
    , Name CHAR(50) NOT NULL
    , ZonesGroupId int NOT NULL
    , Geometry multipolygon)";

        /// <summary>
        /// The placeholders are zone id, name, group id and a WKT polygon. The name and the WKT sit
        /// inside single quotes, so InsertZone escapes both. GeomFromText works only after
        /// SpatiaLite is loaded on the same connection.
        /// </summary>
        private const string sqlInsertZone =
            "INSERT INTO zones (Zone_ID,Name,ZonesGroupId, Geometry) "+
            "VALUES ({0},'{1}',{2}, GeomFromText('{3}',4326))";
        /// <summary>
        /// This runs on each new connection before any spatial SQL. SQLite loads extensions per
        /// connection, so loading it on one connection does not carry over to the next.
        /// </summary>
        private const string sqlSetSpatialite = "SELECT load_extension('libspatialite-4.dll')";

        /// <summary>
        /// Used by GetZoneAreaDemensionCentriod; the centroid comes back as WKT text such as
        /// POINT(x y).
        /// </summary>
        private const string sqlGetZoneAreaDemensionCentriod = "SELECT ST_Area(Geometry) as Area, AsText(Centroid(Geometry)) as Centroid FROM zones Where Zone_ID = {0}";

        private const string sqlGetZoneArea = "SELECT ST_Area(ST_Transform(Geometry, 900913)) as Area  FROM zones Where Zone_ID = {0}";


        /// <summary>
        /// Creates the parent directory if needed, then the database file (FailIfMissing=False lets
        /// Open create it), then the zones table. Because the table script uses IF NOT EXISTS,
        /// calling this on an existing database keeps its rows and still returns true. Returns
        /// false if the directory, the file or the table cannot be created, and the table step is
        /// rolled back on failure.
        /// </summary>
        public static bool CreateEmptyDB(string file)
        {
            bool ret = true;

            try
            {
                var directory = Path.GetDirectoryName(file);

                // Path.GetDirectoryName returns an empty string for a bare file name, and
                // such a file is created in the current directory.
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                using (var con = new SQLiteConnection())
                {
                    con.ConnectionString = string.Format("Data Source=\"{0}\";FailIfMissing=False;", file);
                    con.Open();
                    using (var tran = con.BeginTransaction())
                    {
                        try
                        {
                            using (var cmd = con.CreateCommand())
                            {
                                cmd.CommandText = sqlCreateZoneTable;
                                cmd.ExecuteNonQuery();
                            }
                            tran.Commit();
                        }
                        catch
                        {
                            tran.Rollback();
                            ret = false;
                        }
                    }

                    con.Close();
                }

            }
            catch (Exception ex)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// RunExecuteNonQueryCommand loads the extension itself, so this only reports as a bool
        /// whether SpatiaLite can be loaded for this file.
        /// </summary>
        public static bool LoadSpatiaLite(string file)
        {
            string sql = sqlSetSpatialite;
            return RunExecuteNonQueryCommand(file, sql);
        }

        /// <summary>
        /// poligon must be WKT that GeomFromText accepts, e.g. POLYGON((1 2,3 4,5 6,1 2)) as
        /// ZonesController builds it. A failed insert, such as a duplicate Zone_ID (the primary
        /// key), rolls back and returns false instead of throwing.
        /// </summary>
        public static bool InsertZone(string file, Zone zone, string poligon)
        {
            string sql = sqlInsertZone;
            sql = string.Format(sql, zone.Id, EscapeSql(zone.Name),zone.Group.Id, EscapeSql(poligon));
            return RunExecuteNonQueryCommand(file, sql);
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal, e.g. a'b becomes
        /// a''b. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Runs one statement in its own connection and transaction after loading SpatiaLite. A
        /// failure inside the transaction rolls it back. Failures before it, such as opening the
        /// file, are caught by the outer handler. Either way the method returns false rather than
        /// throwing.
        /// </summary>
        private static bool RunExecuteNonQueryCommand(string file, string sql)
        {
            bool ret = true;

            try
            {
                using (var con = new SQLiteConnection())
                {
                    con.ConnectionString = string.Format("Data Source=\"{0}\";FailIfMissing=False;", file);
                    con.Open();
                    using (var tran = con.BeginTransaction())
                    {
                        try
                        {
                            using (var cmd = con.CreateCommand())
                            {
                                // ExecuteScalar runs here only to load the extension; its result
                                // is discarded.
                                cmd.CommandText = sqlSetSpatialite;
                                cmd.ExecuteScalar();
                                cmd.CommandText = sql;
                                cmd.ExecuteNonQuery();
                            }
                            tran.Commit();

                        }
                        catch (Exception)
                        {
                            tran.Rollback();
                            ret = false;
                        }
                    }

                    con.Close();
                }
            }

            catch (Exception ex)
            {
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// Returns the zone's geometry as WKT text boxed in an object. It returns null when no row
        /// matches, the geometry is NULL or any step throws.
        /// </summary>
        public static object GetPoligon(string file, int idZone)
        {
            object res = null;

            try
            {

            using (var con = new SQLiteConnection())
            {
                con.ConnectionString = string.Format("Data Source=\"{0}\";FailIfMissing=False;", file);
                con.Open();
                using (var tran = con.BeginTransaction())
                {
                    try
                    {
                        using (var cmd = con.CreateCommand())
                        {
                            cmd.CommandText = sqlSetSpatialite;
                            cmd.ExecuteScalar();

                            cmd.CommandText =
                                string.Format("SELECT Zone_ID, AsText(Geometry) as Ponts FROM zones WHERE Zone_ID ={0}", idZone);
                            var r = cmd.ExecuteReader();
                            if(r.Read())
                            {
                                if(!r.IsDBNull(r.GetOrdinal("Ponts")))
                                {
                                    res = r.GetValue(r.GetOrdinal("Ponts"));
                                }
                            }

                        }
                        tran.Commit();
                    }
                    catch (Exception)
                    {
                        tran.Rollback();
                    }

                }
                con.Close();
            }

            }
            catch(Exception ex)
            {

            }

            return res;
        }

        /// <summary>
        /// Reads the zone's area and WKT centroid in one query. area and centriod keep 0 and an
        /// empty string when no row matches. Unlike the write methods, open and query errors are
        /// thrown to the caller.
        /// </summary>
        public static void GetZoneAreaDemensionCentriod(string file, int idZone, out double area, out double demension, out string centriod)
        {
            area = 0;
            demension = 0;
            centriod = "";


            // GetFactory finds the provider by its invariant name and throws if System.Data.SQLite
            // is not registered with DbProviderFactories.
            var factory = (SQLiteFactory)DbProviderFactories.GetFactory("System.Data.SQLite");
            using (var cnn = (SQLiteConnection)factory.CreateConnection())
            {
                cnn.ConnectionString = "Data Source = " + file;
                cnn.Open();

                var sql = string.Format(sqlGetZoneAreaDemensionCentriod, idZone);

                // GetDataReader loads SpatiaLite on this connection before running the query.
                var r = GetDataReader(sql, cnn);
                if(r.Read())
                {
                    area = r.GetDouble(r.GetOrdinal("Area"));
                    centriod = r.GetString(r.GetOrdinal("Centroid"));
                }
                r.Close();
                cnn.Close();
            }
        }

        /// <summary>
        /// Queries ST_Area for one zone, using the same open, load and read steps as
        /// GetZoneAreaDemensionCentriod.
        /// </summary>
        public static double GetZoneArea(string file, int idZone)
        {
            double area = 0;
            var factory = (SQLiteFactory)DbProviderFactories.GetFactory("System.Data.SQLite");
            using (var cnn = (SQLiteConnection)factory.CreateConnection())
            {
                cnn.ConnectionString = "Data Source = " + file;
                cnn.Open();

                var sql = string.Format("SELECT ST_Area(Geometry) as Area  FROM zones Where Zone_ID = {0}", idZone);

                var r = GetDataReader(sql, cnn);
                if(r.Read())
                {
                    var t = r.GetValue(r.GetOrdinal("Area"));
                }
                r.Close();
                cnn.Close();
            }

            return area;
        }

        /// <summary>
        /// Runs the Contains query of GetZonesListWithPoint, also selecting Name, and steps through
        /// the matching rows. point must be WKT such as POINT(49.960 27.9695).
        /// </summary>
        public static bool IsGeomContainPoint(string file, string point)
        {
            var factory = (SQLiteFactory)DbProviderFactories.GetFactory("System.Data.SQLite");
            using (var cnn = (SQLiteConnection)factory.CreateConnection())
            {
                cnn.ConnectionString = "Data Source = " + file;
                cnn.Open();

                var sql = string.Format("SELECT Zone_ID,Name  FROM zones Where Contains(Geometry,GeomFromText('{0}'))", EscapeSql(point));

                var r = GetDataReader(sql, cnn);
                do
                {

                } while (r.Read());
                r.Close();
                cnn.Close();
            }

            return true;
        }

        /// <summary>
        /// Returns the id of each zone whose geometry contains the WKT point, or an empty list when
        /// none does. The point must use the same coordinate order as the stored polygons, which
        /// ZonesController writes latitude first.
        /// </summary>
        public static List<int> GetZonesListWithPoint(string file, string point)
        {
            var zonesIDs = new List<int>();
            var factory = (SQLiteFactory)DbProviderFactories.GetFactory("System.Data.SQLite");
            using (var cnn = (SQLiteConnection)factory.CreateConnection())
            {
                cnn.ConnectionString = "Data Source = " + file;
                cnn.Open();

                // Contains tests the polygon itself, so a point outside a concave or
                // rotated zone but inside its box does not return that zone.
                var sql = string.Format("SELECT Zone_ID  FROM zones Where Contains(Geometry,GeomFromText('{0}'))", EscapeSql(point));

                var r = GetDataReader(sql, cnn);
                while (r.Read())
                {
                   zonesIDs.Add(r.GetInt32(r.GetOrdinal("Zone_ID")));

                }
                r.Close();
                cnn.Close();
            }
            return zonesIDs;
        }

        /// <summary>
        /// cnn must already be open. The method loads SpatiaLite on it, then returns a reader over
        /// sSQL. The caller owns the reader and closes it before closing the connection, as each
        /// caller here does.
        /// </summary>
        public static SQLiteDataReader GetDataReader(string sSQL, SQLiteConnection cnn)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = cnn;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sqlSetSpatialite;
            cmd.ExecuteScalar();
            cmd.CommandText = sSQL;
            SQLiteDataReader dr = cmd.ExecuteReader();

            return dr;
        }

        private static void CreateEmptyDBFactory()
        {
            string filename = "CompanyWorkers.db3";
            // CreateFile creates an empty database file in the current directory, replacing any
            // file of that name, before the table is added.
            SQLiteConnection.CreateFile(filename);
            var factory = (SQLiteFactory)DbProviderFactories.GetFactory("System.Data.SQLite");
            using (var cnn = (SQLiteConnection)factory.CreateConnection())
            {
                cnn.ConnectionString = "Data Source = " + filename;
                cnn.Open();
                using (var cmd = new SQLiteCommand(cnn))
                {
                    cmd.CommandText = @"CREATE TABLE [workers] (
                    [id] integer PRIMARY KEY AUTOINCREMENT NOT NULL,
                    [name] char(100) NOT NULL,
                    [family] char(100) NOT NULL,
                    [age] int NOT NULL,
                    [profession] char(100) NOT NULL
                    );";
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
