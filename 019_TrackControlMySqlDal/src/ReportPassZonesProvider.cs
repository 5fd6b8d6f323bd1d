/*
 * Lists, adds and removes rows of `report_pass_zones`, each pairing an entry Id with a ZoneID.
 * Each call opens its own connection from the DbCommon given at construction and closes it on
 * leaving its using block; Save writes the generated Id back into the entity it was given, which
 * Delete then uses as its key.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

using ReportsOnPassengerTraffic;
using TrackControl.General;

namespace TrackControl.MySqlDal
{
    public class ReportPassZonesProvider :
        IReportPassZonesProvider
    {
        private DbCommon _dbCommon;

        public ReportPassZonesProvider(DbCommon dbCommon)
        {
            _dbCommon = dbCommon;
        }

        /// <summary>
        /// Returns one ReportPassZone per table row, built from ID and ZoneID, or an empty list for
        /// an empty table.
        /// </summary>
        public IList<ReportPassZone> GetAll()
        {
            List<ReportPassZone> result = new List<ReportPassZone>();
            const string SELECT =
                @"SELECT * FROM report_pass_zones";

            using (MySqlCommand command = new MySqlCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = SELECT;

                using (MySqlConnection connection = _dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            ReportPassZone reportPassZone = new ReportPassZone(
                                reader.GetInt32("ID"),
                                reader.GetInt32("ZoneID"));

                            result.Add(reportPassZone);
                        }
                    }
                }
            }
            return result;
        }

        public bool Save(ReportPassZone entity)
        {
            // Both statements run on one connection and LAST_INSERT_ID() is per connection, so the
            // SELECT returns the Id this INSERT created; the INSERT yields no result set, so
            // ExecuteScalar reads the SELECT's first cell.
            const string INSERT =
            "INSERT INTO report_pass_zones (ZoneID) VALUES (@ZoneID); " +
            "SELECT ID FROM report_pass_zones WHERE ID = LAST_INSERT_ID()";

            using (MySqlCommand command = new MySqlCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.UpdatedRowSource = System.Data.UpdateRowSource.FirstReturnedRecord;
                command.CommandText = INSERT;

                command.Parameters.Add("@ZoneID", MySqlDbType.Int32).Value = entity.ZoneID;

                using (MySqlConnection connection = _dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();

                    // A null result leaves entity.Id untouched and returns false; otherwise a new
                    // row with ID 42 sets entity.Id to 42.
                    int? newId = (int?)command.ExecuteScalar();

                    if (newId.HasValue)
                    {
                        entity.Id = newId.Value;
                        return true;
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes by entity.Id only; true when at least one row was removed, false when no row had
        /// that Id.
        /// </summary>
        public bool Delete(ReportPassZone entity)
        {
            const string DELETE = "DELETE FROM report_pass_zones WHERE ID = @ID";

            using (MySqlCommand command = new MySqlCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = DELETE;

                command.Parameters.Add("@ID", MySqlDbType.Int32).Value = entity.Id;
                
                using (MySqlConnection connection = _dbCommon.GetConnection())
                {
                    command.Connection = connection;
                    connection.Open();

                    return (command.ExecuteNonQuery() > 0);
                }
            }
        }

    }
}
