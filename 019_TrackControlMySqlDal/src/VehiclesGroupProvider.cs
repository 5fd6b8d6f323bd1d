namespace TrackControl.MySqlDal
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using MySql.Data.MySqlClient;

    using TrackControl.General;
    using TrackControl.Vehicles;

    /// <summary>
    /// Vehicle group provider.
    /// </summary>
    public class VehiclesGroupProvider : IVehiclesGroupProvider
    {
        #region Query strings

        private const string SELECT_ALL = "SELECT `id`, `Name`, `Descr` FROM `team`";

        /// <summary>
        /// Every new team is created with Setting_id 1; there is no parameter for it.
        /// </summary>
        private const string INSERT_ONE =
            "INSERT INTO `team` (`Name`, `Descr`, `Setting_id`) VALUES (@Name, @Description, 1); SELECT LAST_INSERT_ID()";

        private const string UPDATE_ONE = "UPDATE `team` SET `Name`=@Name, `Descr`=@Description WHERE `id`=@Id";

        private const string DELETE_ONE = "DELETE FROM `team` WHERE `id`=@Id";
        #endregion
        /// <summary>
        /// Class connection to database.
        /// </summary>
        private DbCommon _dbCommon;

        /// <summary>
        /// Initializes a new instance of the <see cref="VehiclesGroupProvider"/> class.
        /// </summary>
        /// <param name="dbCommon">
        /// The db common.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Reference to DbCommon is null.
        /// </exception>
        public VehiclesGroupProvider(DbCommon dbCommon)
        {
            // This is the only provider here that rejects a null DbCommon up front rather than
            // failing later on GetConnection.
            if (dbCommon == null)
            {
                throw new ArgumentNullException("dbCommon");
            }

            this._dbCommon = dbCommon;
        }

        /// <summary>
        /// Load all VehicleGroup objects from database.
        /// </summary>
        /// <returns>
        /// List of VehicleGroup objects.
        /// </returns>
        public IList<VehiclesGroup> GetAll()
        {
            var groups = new List<VehiclesGroup>();
            using (var command = new MySqlCommand(SELECT_ALL))
            {
                using (MySqlConnection connection = this._dbCommon.GetConnection())
                {
                    command.Connection = connection;

                    connection.Open();
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GetString throws on a NULL Name or Descr, so a single such row stops
                            // the whole load.
                            var group = new VehiclesGroup(reader.GetString("Name"), reader.GetString("Descr"));

                            group.Id = reader.GetInt32("id");

                            groups.Add(group);
                        }
                    }
                }
            }

            return groups;
        }

        /// <summary>
        /// Saves the specified group.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <returns>
        /// Specifies whether operation complete wtyth success or not.
        /// </returns>
        public bool Save(VehiclesGroup group)
        {
            using (var command = new MySqlCommand())
            {
                command.Parameters.Add("@Name", MySqlDbType.String).Value = group.Name;
                command.Parameters.Add("@Description", MySqlDbType.String).Value = group.Description;
                if (group.IsNew)
                {
                    command.CommandText = INSERT_ONE;

                    using (MySqlConnection connection = this._dbCommon.GetConnection())
                    {
                        command.Connection = connection;
                        connection.Open();

                        // after execute query we get identifier of the inserted record
                        group.Id = Convert.ToInt32(command.ExecuteScalar());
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
                    // true means no exception was thrown; it does not mean a row was changed.
                    return true;
                }
            }
        }

        /// <summary>
        /// Deletes the specified group.
        /// </summary>
        /// <param name="group">
        /// The group.
        /// </param>
        /// <returns>
        /// Specifies whether operation complete wtyth success or not.
        /// </returns>
        public bool Delete(VehiclesGroup group)
        {
            // A new group has no row; the delete is skipped and still reported as a success.
            if (!group.IsNew)
            {
                using (var command = new MySqlCommand())
                {
                    command.CommandText = DELETE_ONE;
                    command.Parameters.Add("@Id", MySqlDbType.Int32).Value = group.Id;

                    using (MySqlConnection connection = this._dbCommon.GetConnection())
                    {
                        command.Connection = connection;
                        connection.Open();

                        command.ExecuteNonQuery();
                    }
                }
            }

            // Always true; database errors come out as exceptions, not as false.
            return true;
        }
    }
}
