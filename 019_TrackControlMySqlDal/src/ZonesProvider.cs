/*
 * Stores and loads polygon zones in MySQL: each zone is a row in `zones` (name, description,
 * colour, area, group id), and its vertices are rows in `points` keyed by `Zone_ID`. Coordinates
 * are kept as integers equal to degrees times 600000, rounded up on write and divided back to six
 * decimals on read by SELECT_POINTS. Save, SaveGroupChanging, Delete and GetForGroup open a new
 * connection from the DbCommon given to the constructor for each query, while GetZone,
 * GetZoneGroupe, GetPoints and GetAllDataTable go through their own ConnectMySQL. A zone with
 * fewer than three stored points is treated as unusable: GetForGroup drops it and GetPoints
 * returns false.
 */
namespace TrackControl.MySqlDal
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Text;

    using MySql.Data.MySqlClient;

    using TrackControl.General;
    using TrackControl.Zones;

    /// <summary>
    /// Provider zones that work with MySql database.
    /// </summary>
    public class ZonesProvider : IZonesProvider
    {
        #region Query strings

        // get points that form the specified zone.
        private const string SELECT_POINTS = "SELECT ROUND((`Latitude` / 600000.00000), 6) AS `Lat`, ROUND((`Longitude` / 600000.00000), 6) AS `Lng` FROM `points` WHERE `Zone_ID` = @ZoneId";
        #endregion
        /// <summary>
        /// Class connection to database.
        /// </summary>
        private DbCommon _dbCommon;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZonesProvider"/> class.
        /// </summary>
        /// <param name="dbCommon">
        /// The db common.
        /// </param>
        public ZonesProvider(DbCommon dbCommon)
        {
            this._dbCommon = dbCommon;
        }

        /// <summary>
        /// Leaves _dbCommon unset, so an instance built this way suits only GetZone, GetZoneGroupe,
        /// GetPoints and GetAllDataTable, which open their own ConnectMySQL instead of asking
        /// _dbCommon for a connection.
        /// </summary>
        public ZonesProvider()
        {
            
        }

        #region Normal methods

        /// <summary>
        /// Saves the.
        /// </summary>
        /// <param name="zone">
        /// The zone.
        /// </param>
        public void Save(IZone zone)
        {
            // One command object carries the shared parameters below into every branch; each
            // branch then sets its own CommandText and adds @ZoneId where needed.
            using (var command = new MySqlCommand())
            {
                command.CommandType = CommandType.Text;
                
                // common parameters
                command.Parameters.Add("@Title", MySqlDbType.String).Value = zone.Name;
                command.Parameters.Add("@Description", MySqlDbType.String).Value = zone.Description;
                // ToArgb packs alpha and RGB into one signed 32-bit value, which GetForGroup turns
                // back into a colour with Color.FromArgb.
                command.Parameters.Add("@Color", MySqlDbType.Int32).Value = zone.Style.Color.ToArgb();
                command.Parameters.Add("@Square", MySqlDbType.Double).Value = zone.AreaKm;
                // A root group is always written as group 1, the same id that
                // ZoneGroupsProvider.Delete refuses to remove, so root zones keep a stable parent
                // row.
                int zonesGroupId = zone.Group.IsRoot ? 1 : zone.Group.Id;
                command.Parameters.Add("@ZonesGroupId", MySqlDbType.Int32).Value = zonesGroupId;

                // insert new zone
                if (zone.Id < 0)
                {
                    // A negative Id marks a zone not yet stored; the insert and SELECT
                    // LAST_INSERT_ID() run as one batch on one connection, so ExecuteScalar
                    // returns the key of the row just inserted.
                    command.CommandText = "INSERT INTO `zones` (`Name`, `Descr`, `ZoneColor`, `Square`, `ZonesGroupId`) VALUES (@Title, @Description, @Color, @Square, @ZonesGroupId); SELECT LAST_INSERT_ID()";

                    using (MySqlConnection connection = this._dbCommon.GetConnection())
                    {
                        command.Connection = connection;
                        connection.Open();

                        // The transaction spans the zone row and its points, so a failure while
                        // inserting points also undoes the zone row.
                        var trans = connection.BeginTransaction(IsolationLevel.ReadCommitted);
                        // Kept so the catch block can return the zone to its unsaved id after a
                        // rollback.
                        int previousId = zone.Id;
                        try
                        {
                            // after execute query we get identifier of the inserted record
                            zone.Id = Convert.ToInt32(command.ExecuteScalar());

                            // The points statement below is built as literal text, so the zone
                            // parameters are removed before the command is reused.
                            command.Parameters.Clear();

                            // insert all points for newly commited zone
                            var insertCommand = new StringBuilder("INSERT INTO `points` (`Latitude`, `Longitude`, `Zone_ID`) VALUES ");
                            foreach (PointLatLng currentPoint in zone.Points)
                            {
                                // Each vertex becomes a tuple of scaled integers; for example Lat
                                // 1.5 gives 900000, which SELECT_POINTS reads back as 1.5, and Lat
                                // 0.000001 gives Ceiling(0.6) = 1, which reads back as 0.000002.
                                // Ceiling yields whole numbers, so no decimal separator appears in
                                // the text.
                                insertCommand.AppendFormat(
                                    "({0},{1},{2}),",
                                    Math.Ceiling(currentPoint.Lat * 600000),
                                    Math.Ceiling(currentPoint.Lng * 600000),
                                    zone.Id);
                            }
                            // Trims the comma after the last tuple; two points give VALUES
                            // (a,b,id),(c,d,id).
                            insertCommand.Length--; // delete last comma

                            command.CommandText = insertCommand.ToString();
                            command.ExecuteNonQuery();

                            // Commits only after both the zone row and all its points are written.
                            trans.Commit();

                            // Clearing the flag makes the next Save of this zone take the plain
                            // update branch, which leaves points untouched.
                            zone.IsGeometryChanged = false;
                        }
                        catch (Exception)
                        {
                            // After the rollback the zone gets its previous id back, so it stays new;
                            // the failure is swallowed (the MIF import saves on a worker thread with
                            // no handler), and IsGeometryChanged stays true.
                            trans.Rollback();
                            zone.Id = previousId;
                        }
                    }
                }
                else
                {   // existing zone, we must use various queries according to that geometry was updated or not
                    // update existing zone and update geometry
                    if (zone.IsGeometryChanged)
                    {
                        // Vertices are replaced wholesale: all old points of the zone are deleted
                        // and the zone row updated in one batch, then the current points are
                        // inserted fresh below.
                        command.CommandText = "DELETE FROM `points` WHERE `Zone_ID` = @ZoneId; UPDATE `zones` SET `Name`=@Title, `Descr`=@Description, `ZoneColor`=@Color, `Square`=@Square, `ZonesGroupId`=@ZonesGroupId WHERE `Zone_ID`=@ZoneId";
                        // The batch uses @ZoneId in both statements, so one parameter serves both.
                        command.Parameters.Add("@ZoneId", MySqlDbType.Int32).Value = zone.Id;

                        using (MySqlConnection con = this._dbCommon.GetConnection())
                        {
                            command.Connection = con;
                            con.Open();

                            var trans = con.BeginTransaction(IsolationLevel.ReadCommitted);
                            try
                            {
                                command.ExecuteNonQuery();
                                // As in the insert branch, the literal points statement needs no
                                // parameters, so the zone parameters are dropped.
                                command.Parameters.Clear();

                                // insert all points for newly commited zone
                                var insertCommand = new StringBuilder("INSERT INTO `points` (`Latitude`, `Longitude`, `Zone_ID`) VALUES ");
                                foreach (PointLatLng currentPoint in zone.Points)
                                {
                                    insertCommand.AppendFormat(
                                        "({0},{1},{2}),",
                                        Math.Ceiling(currentPoint.Lat * 600000),
                                        Math.Ceiling(currentPoint.Lng * 600000),
                                        zone.Id);
                                }
                                insertCommand.Length--; // delete last comma

                                command.CommandText = insertCommand.ToString();
                                command.ExecuteNonQuery();

                                // Commit covers the delete, the update and the new points
                                // together, so a failure leaves the old geometry in place.
                                trans.Commit();

                                zone.IsGeometryChanged = false;
                            }
                            catch (Exception)
                            {
                                // The error reaches the caller and the geometry stays marked as
                                // changed.
                                trans.Rollback();
                                throw;
                            }
                        }
                    }
                    else
                    {   // update existing zone without update geometry
                        // Geometry is unchanged, so only the zone row is updated and the `points`
                        // rows stay as they are.
                        command.CommandText = "UPDATE `zones` SET `Name`=@Title, `Descr`=@Description, `ZoneColor`=@Color, `Square`=@Square, `ZonesGroupId`=@ZonesGroupId WHERE `Zone_ID`=@ZoneId";
                        command.Parameters.Add("@ZoneId", MySqlDbType.Int32).Value = zone.Id;
                        using (MySqlConnection con = this._dbCommon.GetConnection())
                        {
                            command.Connection = con;
                            con.Open();

                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the group changing.
        /// Right later after user change a zones's ZoneGroup property we must save these changes.
        /// </summary>
        /// <param name="zones">
        /// The zones.
        /// </param>
        public void SaveGroupChanging(IEnumerable<IZone> zones)
        {
            // there no need to store new zones in database (not yet)
            // it's enought to get group id from one of them.
            var groupId = -1;
            // Collects the ids of stored zones as a comma-separated list for the IN clause below.
            var sb = new StringBuilder();
            foreach (IZone zone in zones)
            {
                // Overwritten on every pass, so the group of the last zone in the sequence is the
                // one written for all of them.
                groupId = zone.Group.Id;

                if (!zone.IsNew)
                {
                    sb.AppendFormat("{0},", zone.Id);
                }
            }
            // A non-positive id falls back to group 1; an empty sequence keeps -1 here, but then
            // no query runs.
            groupId = groupId > 0 ? groupId : 1;

            // If every zone is new, the list is empty and nothing is sent to the database.
            if (sb.Length > 0)
            {
                sb.Length--; // remove last comma
                // Ids are integers formatted straight into the IN list; zones 4 and 9 give `WHERE
                // Zone_ID IN (4,9)`, while the group id stays a parameter.
                string formatQuery = string.Format("UPDATE `zones` SET `ZonesGroupId`=@GroupId WHERE `Zone_ID` IN ({0})", sb);
                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    using (var command = new MySqlCommand(formatQuery, connection))
                    {
                        command.Parameters.Add("@GroupId", MySqlDbType.Int32).Value = groupId;

                        // The connection was handed to the command's constructor, so it is opened
                        // through the command.
                        command.Connection.Open();
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the.
        /// </summary>
        /// <param name="zone">
        /// The zone.
        /// </param>
        public void Delete(IZone zone)
        {
            // Unlike ZoneGroupsProvider.Delete, there is no IsNew check, so the statement runs for
            // whatever Id the zone holds.
            using (var command = new MySqlCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = "DELETE FROM `zones` WHERE `Zone_ID`=@ZoneId";
                command.Parameters.Add("@ZoneId", MySqlDbType.Int32).Value = zone.Id;

                using (MySqlConnection connetction = this._dbCommon.GetConnection())
                {
                    command.Connection = connetction;
                    connetction.Open();
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes the specified zones.
        /// </summary>
        /// <param name="zones">
        /// The zones.
        /// </param>
        public void Delete(IEnumerable<IZone> zones)
        {
            // Each zone is deleted on its own connection with no transaction, so an exception
            // stops the loop and zones deleted before it stay deleted.
            foreach (IZone zone in zones)
            {
                this.Delete(zone);
            }
        }

        /// <summary>
        /// Get zones by specified group.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <returns>
        /// List of group's zones.
        /// </returns>
        public IList<IZone> GetForGroup(ZonesGroup group)
        {
            var zones = new List<IZone>();

            // get all zones for current group
            using (var command = new MySqlCommand())
            {
                command.CommandType = CommandType.Text;
                // if user don't specify zone group in the cod he would like select all zones.
                if (group != null)
                {
                    // Only zones whose stored group id equals this group's Id are read.
                    command.CommandText = "SELECT `Zone_ID`, `Name`, `Descr`, `ZoneColor` FROM `zones` WHERE `ZonesGroupId`=@ZonesGroupId";
                    command.Parameters.Add("@ZonesGroupId", MySqlDbType.Int32).Value = group.Id;
                }
                else
                {
                    // A null group selects every zone, and each of them is then built with a null
                    // group.
                    command.CommandText = "SELECT `Zone_ID`, `Name`, `Descr`, `ZoneColor` FROM `zones`";
                }
                
                
                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;

                    connection.Open();
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The group passed in is attached as is rather than reloaded, so all
                            // returned zones share that instance.
                            var zone = new Zone(
                                                reader.GetString("Name"),
                                                reader.GetString("Descr"),
                                                group,
                                                new ZonesStyle());
                            zone.Id = reader.GetInt32("Zone_ID");
                            // Restores the colour from the value Save wrote with ToArgb.
                            zone.Style.Color = Color.FromArgb(reader.GetInt32("ZoneColor"));
                            
                            zones.Add(zone);
                        }
                    }
                }

                // Zones without enough points are gathered here and removed after the loop,
                // because changing zones while zones.ForEach runs over it would break the
                // iteration.
                var badZones = new List<IZone>();

                // get points for every single zone
                command.Parameters.Clear();
                command.CommandText = SELECT_POINTS;
                // A single parameter is added once and its value at index 0 is replaced for each
                // zone, so the command text is set only once.
                command.Parameters.Add("@ZoneId", MySqlDbType.Int32);
                zones.ForEach(
                    z =>
                        {
                            command.Parameters[0].Value = z.Id;

                            // Each zone's points are read on a new connection, so a group of N
                            // zones opens N + 1 connections in total.
                            using (MySqlConnection connection = this._dbCommon.GetConnection())
                            {
                                command.Connection = connection;

                                connection.Open();
                                using (MySqlDataReader reader = command.ExecuteReader())
                                {
                                    var points = new List<PointLatLng>();

                                    while (reader.Read())
                                    {
                                        var point = new PointLatLng(reader.GetDouble("Lat"), reader.GetDouble("Lng"));
                                        points.Add(point);
                                    }

                                    // A polygon needs at least three vertices; with fewer, the
                                    // zone keeps whatever Points it had and is marked for removal.
                                    if (points.Count > 2)
                                    {
                                        z.Points = points.ToArray();
                                        z.IsGeometryChanged = false;
                                    }
                                    else
                                    {
                                        badZones.Add(z);
                                    }
                                }
                            }
                        });

                if (badZones.Count > 0)
                {
                    // Removal happens only after every zone has been read, so the returned list
                    // holds just zones with three or more points.
                    badZones.ForEach(z => zones.Remove(z));
                }
            }

            return zones;
        }
        #endregion


        /// <summary>
        /// Loads one zone by id through ConnectMySQL and returns null when no row matches; its
        /// group comes from a second query.
        /// </summary>
        public IZone GetZone(int zoneId)
        {
          

            using (var con = new ConnectMySQL())
            {
                string format_query = "SELECT zones.* FROM  zones WHERE zones.Zone_ID = @ID";
                MySqlParameter[] param = new MySqlParameter[1];
                param[0] = new MySqlParameter("@ID", MySqlDbType.Int32);
                param[0].Value = zoneId;

                using (var reader = con.GetDataReader(format_query, param))
                {
                    if (reader.Read())
                    {
                        // A NULL name or description becomes an empty string so the Zone
                        // constructor always gets text.
                        string name = reader.IsDBNull(reader.GetOrdinal("Name")) ? "" : reader.GetString("Name");
                        string descr = reader.IsDBNull(reader.GetOrdinal("Descr"))
                                           ? ""
                                           : reader.GetString("Descr");
                        // The group is read by a separate query with its own connection, while the
                        // zone's reader is still open.
                        var res = new Zone(name, descr, this.GetZoneGroupe(reader.GetInt32("ZonesGroupId")), new ZonesStyle());
                        res.Id = zoneId;
                        // The result of GetPoints is ignored, so a zone with fewer than three
                        // stored points is still returned, without points loaded from the
                        // database.
                        this.GetPoints(res);
                        return res;
                    }
                    // Null signals an unknown zone id to the caller.
                    return null;
                }
            }
        }

        /// <summary>
        /// Never returns null: an unknown id yields a group with empty title and description whose
        /// Id is not set here.
        /// </summary>
        public ZonesGroup GetZoneGroupe(int zoneGroupeId)
        {

            using (var con = new ConnectMySQL())
            {
                string format_query = "SELECT zonesgroup.* FROM  zonesgroup WHERE zonesgroup.Id = @ID";
                MySqlParameter[] param = new MySqlParameter[1];
                param[0] = new MySqlParameter("@ID", MySqlDbType.Int32);
                param[0].Value = zoneGroupeId;

                using (var reader = con.GetDataReader(format_query, param))
                {
                    if (reader.Read())
                    {
                        string name = reader.IsDBNull(reader.GetOrdinal("Title")) ? "" : reader.GetString("Title");
                        string descr = reader.IsDBNull(reader.GetOrdinal("Description"))
                                           ? ""
                                           : reader.GetString("Description");
                        var res = new ZonesGroup(name, descr);
                        res.Id = zoneGroupeId;
                        return res;
                    }
                    // Returned when no row matches; callers cannot tell it from a stored group by
                    // a null check.
                    return new ZonesGroup("", "");
                }
            }
        }


        /// <summary>
        /// Same point query and three-point rule as GetForGroup, but for one zone; returns true
        /// only when Points was replaced.
        /// </summary>
        public bool GetPoints(IZone z)
        {
    
            using (var con = new ConnectMySQL())
            {
                var param = new[] { new MySqlParameter("@ZoneId", MySqlDbType.Int32) { Value = z.Id } };
                using (var reader = con.GetDataReader(SELECT_POINTS, param))
                {
                    var points = new List<PointLatLng>();
                    while (reader.Read())
                    {
                        var point = new PointLatLng(reader.GetDouble("Lat"), reader.GetDouble("Lng"));
                        points.Add(point);
                    }
                    if (points.Count > 2)
                    {
                        z.Points = points.ToArray();
                        z.IsGeometryChanged = false;
                        return true;
                    }
                    // On false the zone's Points and IsGeometryChanged are left as they were.
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns one row per zone paired with its group's Id and Title; the inner join leaves out
        /// zones whose ZonesGroupId matches no group.
        /// </summary>
        public DataTable GetAllDataTable() 
        {
            using (ConnectMySQL con = new ConnectMySQL())
            {
                string format_query = "SELECT zonesgroup.Id , zonesgroup.Title, zones.Zone_ID, zones.Name FROM zones INNER JOIN zonesgroup ON zones.ZonesGroupId = zonesgroup.Id";
               
                // The table is filled before ConnectMySQL is disposed at the end of the using
                // block, so callers get data with no open connection.
                return con.GetDataTable(format_query);
            }
        }
    }
}
