/*
 * Loads, inserts, updates and deletes rows of the driver table as Driver objects, using
 * connections obtained from a shared DbCommon. Each method opens its own connection and closes it
 * when done. Save picks insert or update by Driver.IsNew, and for an insert writes the new
 * database id back into the driver. Photos pass through ImageService in both directions.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.Vehicles;

namespace TrackControl.MySqlDal
{
  public class DriverProvider : IDriverProvider
  {
    /// <summary>
    /// Rows with id 1 or lower are left out of GetAll.
    /// </summary>
    private const string SELECT_ALL =
"SELECT id, Name, Family, ByrdDay, Category, Permis, Identifier, foto " +
"FROM driver " +
"WHERE id > 1";

    /// <summary>
    /// The INSERT and LAST_INSERT_ID run as one command on one connection; LAST_INSERT_ID is kept
    /// per connection, so a separate call on another connection would not return this row's id.
    /// </summary>
    private const string INSERT_ONE =
       @"INSERT INTO driver (Name, Family, ByrdDay, Category, Permis, Identifier, foto)
        VALUES (@FirstName, @LastName, @DateOfBirth, @Categories, @DrivingLicence, @Identifier, @Photo);
        SELECT LAST_INSERT_ID()";

    private const string UPDATE_ONE =
       @"UPDATE driver SET Name=@FirstName, Family=@LastName, ByrdDay=@DateOfBirth,
          Category=@Categories, Permis=@DrivingLicence, Identifier=@Identifier, foto=@Photo
        WHERE id=@Id";

    private const string DELETE_ONE =
          "DELETE FROM driver WHERE id=@Id";

    private DbCommon _dbCommon;

    public DriverProvider(DbCommon dbCommon)
    {
      if (dbCommon == null)
      {
        throw new ArgumentNullException("dbCommon");
      }
      _dbCommon = dbCommon;
    }

    public IList<Driver> GetAll()
    {
      // Returns an empty list when no row matches; the order is whatever the server returns, as
      // the query has no ORDER BY.
      List<Driver> driverList = new List<Driver>();
      using (MySqlConnection cn = _dbCommon.GetConnection())
      {
        using (MySqlCommand command = new MySqlCommand(SELECT_ALL, cn))
        {
          cn.Open();
          using (MySqlDataReader reader = command.ExecuteReader())
          {
            while (reader.Read())
            {
              // Ordinals are looked up for the three nullable columns so IsDBNull can test them;
              // the other text columns are read directly by name.
              int birth = reader.GetOrdinal("ByrdDay");
              int identifier = reader.GetOrdinal("Identifier");
              int foto = reader.GetOrdinal("foto");
              // A null birth date or identifier becomes a null nullable value and a null foto a
              // null image; the last two constructor arguments are passed as empty strings.
              Driver driver = new Driver(reader.GetString("Name"), reader.GetString("Family"),
                reader.IsDBNull(birth) ? (DateTime?)null : reader.GetDateTime(birth),
                reader.GetString("Category"), reader.GetString("Permis"),
                reader.IsDBNull(identifier) ? (ushort?)null : reader.GetUInt16(identifier),
                reader.IsDBNull(foto) ? null : ImageService.ToImage((byte[])reader.GetValue(foto)), "", "");
              // Id is assigned after construction from the row's key.
              driver.Id = reader.GetInt32("id");
              driverList.Add(driver);
            }
          }
        }
      }

      return driverList;
    }

    /// <summary>
    /// Returns true on every path that does not throw; database errors reach the caller as
    /// exceptions.
    /// </summary>
    public bool Save(Driver driver)
    {
      using (MySqlCommand command = new MySqlCommand())
      {
        // All fields are bound before choosing insert or update because both statements use the
        // same parameter names; @Id is added only for the update.
        command.Parameters.Add("@FirstName", MySqlDbType.VarChar).Value = driver.FirstName;
        command.Parameters.Add("@LastName", MySqlDbType.VarChar).Value = driver.LastName;
        command.Parameters.Add("@DateOfBirth", MySqlDbType.DateTime).Value = driver.DayOfBirth;
        command.Parameters.Add("@Categories", MySqlDbType.VarChar).Value = driver.Categories;
        command.Parameters.Add("@DrivingLicence", MySqlDbType.VarChar).Value = driver.License;
        command.Parameters.Add("@Identifier", MySqlDbType.UInt16).Value = driver.Identifier;
        // A missing photo is bound as null, storing NULL in foto.
        command.Parameters.Add("@Photo", MySqlDbType.Binary).Value = driver.Photo != null ? ImageService.ToBytes(driver.Photo) : null;
        
        if (driver.IsNew)
        {
          command.CommandText = INSERT_ONE;

		  using (MySqlConnection cn = _dbCommon.GetConnection())
	      {
		    command.Connection = cn;
            cn.Open();

            // LAST_INSERT_ID() comes back as a 64-bit integer (unsigned on MariaDB) and is converted
            // to the int Id; ids above int.MaxValue would not fit.
            driver.Id = Convert.ToInt32(command.ExecuteScalar()); 
		  }	

          return true;
        }

        command.CommandText = UPDATE_ONE;

        // The update matches by Id; if no row has it, nothing changes and true is still returned.
        command.Parameters.Add("@Id", MySqlDbType.Int32).Value = driver.Id;


        using (MySqlConnection cn = _dbCommon.GetConnection())
        {
          command.Connection = cn;
          cn.Open();

 		  command.ExecuteNonQuery();
		}	

        return true;
      }
    }

    public bool Delete(Driver driver)
    {
      // A driver that was never saved has no row, so nothing is sent and true is returned.
      if (!driver.IsNew)
      {
        using (MySqlConnection cn = _dbCommon.GetConnection())
        {
          using (MySqlCommand command = new MySqlCommand(DELETE_ONE, cn))
          {
            command.Parameters.Add("@Id", MySqlDbType.Int32).Value = driver.Id;
            command.Connection.Open();

            command.ExecuteNonQuery();
          }

        }
      }

      return true;
    }
  }
}
