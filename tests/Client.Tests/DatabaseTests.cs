/*
 * Checks the client's two database access classes against the test database. DriverDb connects,
 * inspects the schema and runs parameterized inserts, scalars, updates, readers and tables.
 * ConnectMySQL reads scalars through its static connection string, and Parameters creates, reads
 * and sets a stored setting. Each test removes the rows it adds in a finally block.
 */
using System.Data;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using Xunit;

namespace Client.Tests
{
    [Collection("db")]
    public class DatabaseTests
    {
        public DatabaseTests() { Db.Use(); }

        [Fact]
        public void DriverRunsQueriesWithParameters()
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                Assert.True(db.CheckConnection());
                Assert.True(db.IsTableExist("users_list"));
                Assert.False(db.IsTableExist("no_such_table"));
                Assert.True(db.IsColumnExist("parameters", "Value"));
                Assert.False(db.IsColumnExist("parameters", "NoColumn"));

                // Parameters are staged on the driver. NewSqlParameterArray sizes the array, each
                // SetNewSqlParameter fills one slot, and GetSqlParameterArray hands them to the
                // command. ParamPrefics plus the name matches the ?Name marker in the SQL.
                db.NewSqlParameterArray(1);
                db.SetNewSqlParameter(db.ParamPrefics + "Name", "client-test role");
                int id = db.ExecuteReturnLastInsert("INSERT INTO users_acs_roles (Name) VALUES (?Name)", db.GetSqlParameterArray, "users_acs_roles");
                // The finally deletes the new role even when an assertion fails, so later runs do
                // not see it.
                try
                {
                    Assert.True(id > 0);
                    db.NewSqlParameterArray(1);
                    db.SetNewSqlParameter(db.ParamPrefics + "Id", id);
                    Assert.Equal(1, db.GetScalarValueIntNull("SELECT COUNT(*) FROM users_acs_roles WHERE Id = ?Id", db.GetSqlParameterArray));

                    db.NewSqlParameterArray(2);
                    db.SetNewSqlParameter(db.ParamPrefics + "Name", "client-test renamed");
                    db.SetNewSqlParameter(db.ParamPrefics + "Id", id);
                    db.ExecuteNonQueryCommand("UPDATE users_acs_roles SET Name = ?Name WHERE Id = ?Id", db.GetSqlParameterArray);

                    // The reader is closed before GetDataTable because MySQL allows only one open
                    // reader per connection.
                    db.GetDataReader("SELECT Id, Name FROM users_acs_roles WHERE Id = " + id);
                    Assert.True(db.Read());
                    Assert.Equal("client-test renamed", db.GetString("Name"));
                    db.CloseDataReader();

                    DataTable table = db.GetDataTable("SELECT Name FROM users_acs_roles WHERE Id = " + id);
                    Assert.Equal("client-test renamed", table.Rows[0]["Name"]);
                }
                finally
                {
                    db.ExecuteNonQueryCommand("DELETE FROM users_acs_roles WHERE Id = " + id);
                }
            }

            using (ConnectMySQL con = new ConnectMySQL())
            {
                // ConnectMySQL uses the static connection string that Db.Use set.
                Assert.Equal(1, con.GetScalarValueIntNull("SELECT COUNT(*) FROM users_list WHERE Name = 'admin'"));
            }
        }

        [Fact]
        public void StringScalarOfEmptyOrNumberColumn()
        {
            // A driver without an identifier: Identifier is NULL, id is a number.
            Db.Exec("INSERT INTO driver (Family, Name) VALUES ('client-test', 'driver')");
            try
            {
                using (DriverDb db = new DriverDb())
                {
                    db.ConnectDb();
                    // MAX(id) picks the driver just inserted.
                    int id = db.GetScalarValueIntNull("SELECT MAX(id) FROM driver WHERE Family = 'client-test'");
                    // Identifier is NULL, so the fallback "none" comes back. The numeric id comes
                    // back as its string form instead of the fallback.
                    Assert.Equal("none", db.GetScalarValueNull<string>("SELECT Identifier FROM driver WHERE id = " + id, "none"));
                    Assert.Equal(id.ToString(), db.GetScalarValueNull<string>("SELECT id FROM driver WHERE id = " + id, "none"));

                    using (ConnectMySQL con = new ConnectMySQL())
                    {
                        Assert.Equal("none", con.GetScalarValueNull<string>("SELECT Identifier FROM driver WHERE id = " + id, "none"));
                        Assert.Equal(id.ToString(), con.GetScalarValueNull<string>("SELECT id FROM driver WHERE id = " + id, "none"));
                    }
                }
            }
            finally
            {
                Db.Exec("DELETE FROM driver WHERE Family = 'client-test'");
            }
        }

        [Fact]
        public void ParametersAreCreatedReadAndSet()
        {
            Parameters.Numpar number = Parameters.Numpar.NtfTimeForControl;
            Db.Exec("DELETE FROM parameters WHERE Number = " + (int)number);
            try
            {
                // The row was deleted above, so the first read stores and returns the default 15.
                // The second read finds 15 and ignores 99.
                Assert.Equal("15", Parameters.ReadParTotal(number, "15"));
                Assert.Equal("15", Parameters.ReadParTotal(number, "99"));
                // The apostrophe checks that the value survives the SQL intact.
                Parameters.SetParTotal(number, "it's 20");
                Assert.Equal("it's 20", Parameters.ReadParTotal(number));
            }
            finally
            {
                Db.Exec("DELETE FROM parameters WHERE Number = " + (int)number);
            }
        }
    }
}
