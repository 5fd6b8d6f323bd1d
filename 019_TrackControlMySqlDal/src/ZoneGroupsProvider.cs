namespace TrackControl.MySqlDal
{
    using System.Collections.Generic;
    using System.Data;

    using MySql.Data.MySqlClient;

    using TrackControl.General;
    using TrackControl.Zones;

    /// <summary>
    /// Provider groups of zones that work with MySql database.
    /// </summary>
    public class ZoneGroupsProvider : IZoneGroupsProvider
    {
        #region Query strings

        private const string SELECT_ALL = "SELECT `Id`,`Title`,`Description` FROM `zonesgroup`";

        /// <summary>
        /// Sent as one command so that LAST_INSERT_ID() is read on the same connection that did the
        /// insert.
        /// </summary>
        private const string INSERT_ONE =
            "INSERT INTO `zonesgroup` (`Title`, `Description`) VALUES (@Title, @Description); SELECT LAST_INSERT_ID()";

        private const string UPDATE_ONE = "UPDATE `zonesgroup` SET `Title`=@Title, `Description`=@Description WHERE `Id`=@Id";

        private const string DELETE_ONE = "DELETE FROM `zonesgroup` WHERE `Id`=@Id";
        #endregion
        /// <summary>
        /// Class connection to database.
        /// </summary>
        private DbCommon _dbCommon;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneGroupsProvider"/> class.
        /// </summary>
        /// <param name="dbCommon">
        /// The db common.
        /// </param>
        public ZoneGroupsProvider(DbCommon dbCommon)
        {
            this._dbCommon = dbCommon;
        }

        /// <summary>
        /// Get all zonegroup.
        /// </summary>
        /// <returns>
        /// List of zonegroups.
        /// </returns>
        public IList<ZonesGroup> GetAll()
        {
            var groups = new List<ZonesGroup>();
            using (var command = new MySqlCommand(SELECT_ALL))
            {
                command.CommandType = CommandType.Text;

                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;

                    connection.Open();
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GetString throws on a NULL Title or Description, so such a row stops
                            // the whole load.
                            var group = new ZonesGroup(reader.GetString("Title"), reader.GetString("Description"))
                                                           {
                                                               Id =
                                                                   reader.GetInt32(
                                                                       "Id")
                                                           };
                            groups.Add(group);
                        }
                    }
                }
            }
            return groups;
        }

        /// <summary>
        /// Insert or update zonegroup.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <returns>
        /// Specifies whether operation complete wtyth success or not.
        /// </returns>
        public bool Save(ZonesGroup group)
        {
            using (var command = new MySqlCommand())
            {
                command.CommandType = CommandType.Text;
                command.Parameters.Add("@Title", MySqlDbType.String).Value = group.Name;
                command.Parameters.Add("@Description", MySqlDbType.String).Value = group.Description;
                if (group.IsNew)
                {
                    // The new id is written back into group, so a second Save of the same object
                    // updates instead of inserting again.
                    command.CommandText = INSERT_ONE;

                    using (MySqlConnection connection = this._dbCommon.GetConnection())
                    {
                        command.Connection = connection;
                        connection.Open();

                        // after execute query we get identifier of the inserted record
                        group.Id = System.Convert.ToInt32(command.ExecuteScalar());
                    }

                    return true;
                }
                else
                {
                    command.CommandText = UPDATE_ONE;
                    command.Parameters.Add("@Id", MySqlDbType.Int32).Value = group.Id;
                    using (MySqlConnection connection = this._dbCommon.GetConnection())
                    {
                        command.Connection = connection;
                        connection.Open();

                        command.ExecuteNonQuery();
                    }
                    // true is returned whenever no exception is thrown, even if no row matched the
                    // Id.
                    return true;
                }
            }
        }

        /// <summary>
        /// Delete zonegroup.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <returns>
        /// Specifies whether operation complete wtyth success or not.
        /// </returns>
        public bool Delete(ZonesGroup group)
        {
            // A new group has no row, so there is nothing to delete and the call counts as
            // success.
            if (group.IsNew)
            {
                return true;
            }

            // Root elements have to be unremovable. This rule was selected for simplify application, 
            // so we don't confuse the user with dialogs about what to do with zones after deleting group.
            if (1 == group.Id)
            {
                // Group 1 is the root; ZonesProvider saves root zones and zones with no valid
                // group under id 1, so that row has to stay.
                throw new System.Exception("It's not appropriate to remove root element in zones tree.");
            }

            using (var command = new MySqlCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = DELETE_ONE;
                command.Parameters.Add("@Id", MySqlDbType.Int32).Value = group.Id;

                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();

                    // Only the group row is removed; zones still pointing at this Id are not moved
                    // here.
                    command.ExecuteNonQuery();
                }
                return true;
            }
        }
    }
}
