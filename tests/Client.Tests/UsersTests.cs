/*
 * Runs the client's user, role, hidden-object and action-log code against the test database. Each
 * test makes its own rows, marked by a 'client-test' name prefix or the id 93001, and its finally
 * block deletes them by those markers even when an assertion fails. The collection attribute keeps
 * these tests from running in parallel with others in the same collection. The constructor runs
 * before every test and calls Db.Use. The visibility checks go through the process-wide
 * UserBaseCurrent singleton, so the user set there stays current after the test.
 */
using System.Collections.Generic;
using System.Linq;
using TrackControl.General;
using TrackControl.General.Core;
using Xunit;

namespace Client.Tests
{
    [Collection("db")]
    public class UsersTests
    {
        public UsersTests() { Db.Use(); }

        [Fact]
        public void ServerListsItsDatabases()
        {
            // The database name is parsed out of the shared connection string, so the list must
            // include whatever database the tests point at.
            string name = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Db.ConnectionString).Database;
            Assert.Contains(UserBaseProvider.GetDataBaseList(), d => d.NameDB == name);
        }

        [Fact]
        public void SavingHiddenItemsLeavesNoConnectionOpen()
        {
            UserRole role = new UserRole(-1, "client-test role");
            role.Id = UserBaseProvider.InsertUserRole(role);
            try
            {
                // A first save outside the count, so any connection this first call opens and
                // keeps is already part of the baseline.
                UserBaseProvider.SaveUnvisibleRoleItems((int)UserAccessObjectsTypes.Vehicles, role.Id, null);
                int before = OpenConnections();
                for (int i = 0; i < 5; i++)
                    UserBaseProvider.SaveUnvisibleRoleItems((int)UserAccessObjectsTypes.Vehicles, role.Id,
                        new List<IEntity> { new UserRole(93001, "v1") });
                // Five saves may add at most one connection: with 3 before, 4 after passes and 5
                // fails.
                Assert.True(OpenConnections() - before < 2);
            }
            finally
            {
                Db.Exec("DELETE FROM users_acs_roles WHERE Name LIKE 'client-test%'");
                Db.Exec("DELETE FROM users_acs_objects WHERE Id_role = " + role.Id);
            }
        }

        /// <summary>
        /// Counts the server's processes on the test database; the count includes the connection it
        /// runs on, which is the same in both calls and cancels out of the difference.
        /// </summary>
        private static int OpenConnections()
        {
            string name = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Db.ConnectionString).Database;
            using (ConnectMySQL con = new ConnectMySQL())
                return con.GetScalarValueIntNull("SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE DB = '" + name + "'");
        }

        [Fact]
        public void UserAndRoleLifeCycle()
        {
            UserRole role = new UserRole(-1, "client-test role");
            role.Id = UserBaseProvider.InsertUserRole(role);
            UserBase user = new UserBase { Name = "client-test user", WinLogin = "client-test-login" };
            try
            {
                Assert.True(role.Id > 0);
                Assert.False(user.Save()); // no password yet
                user.SetPassword("secret");
                user.Role = role;
                Assert.True(user.Save());
                Assert.Contains(UserBaseProvider.GetList(), u => u.Id == user.Id && u.Name == "client-test user");
                Assert.Equal(1, UserBaseProvider.CountUsersHasRole(role));
                // A user with another id sees the saved login as taken while the saved user itself
                // does not, so the check leaves out the caller's own id.
                Assert.True(new UserBase { Id = -5 }.IsWinLoginExist("client-test-login"));
                Assert.False(user.IsWinLoginExist("client-test-login"));

                user.Name = "client-test edited";
                Assert.True(user.Save());
                UserBase loaded = UserBaseProvider.GetUserBase(user.Id);
                Assert.Equal("client-test edited", loaded.Name);
                // A fresh object validates the stored password by id, so renaming and saving again
                // kept the password.
                Assert.True(new UserBase().Validate(user.Id, "secret"));

                // Hidden objects of the role.
                UserBaseProvider.SaveUnvisibleRoleItems((int)UserAccessObjectsTypes.Vehicles, role.Id,
                    new List<IEntity> { new UserRole(93001, "v1"), new UserRole(93002, "v2") });
                UserBaseProvider.SaveUnvisibleRoleItems((int)UserAccessObjectsTypes.ModulesList, role.Id,
                    new List<IEntity> { new TCModule(TrackControlModules.Route) });
                UserBaseCurrent current = Singleton<UserBaseCurrent>.Instance;
                current.SetUserBase(loaded);
                // 93001 and 93002 are hidden as vehicles only: 93003 was never listed, and the
                // same id 93001 stays visible as a zone.
                Assert.False(current.IsVehicleVisibleForRole(93002));
                Assert.True(current.IsVehicleVisibleForRole(93003));
                Assert.True(current.IsZoneVisibleForRole(93001));
                Assert.False(current.IsModuleVisible((int)TrackControlModules.Route));
                Assert.True(current.IsModuleVisible((int)TrackControlModules.Agro));
                // Module number 99, which is in neither saved list, is expected to be reported as
                // not visible.
                Assert.False(current.IsModuleVisible(99));

                // Action log.
                UserBaseProvider.InsertLog(UserLogTypes.Settings, "client-test entry", 93001);
                var log = UserBaseProvider.GetLog(UserLogTypes.Settings, 93001);
                Assert.Equal("client-test entry", log.Rows[0]["TextLog"]);
                // The entry's UserName is the edited name, which is the name of the user made
                // current above.
                Assert.Equal("client-test edited", log.Rows[0]["UserName"]);

                Assert.True(user.Delete());
                Assert.Null(UserBaseProvider.GetUserBase(user.Id));
                Assert.True(UserBaseProvider.DeleteUserRole(role));
                Assert.DoesNotContain(UserBaseProvider.GetRolesList(), r => r.Id == role.Id);
            }
            finally
            {
                Db.Exec("DELETE FROM users_list WHERE Name LIKE 'client-test%'");
                Db.Exec("DELETE FROM users_acs_roles WHERE Name LIKE 'client-test%'");
                Db.Exec("DELETE FROM users_acs_objects WHERE Id_role = " + role.Id);
                Db.Exec("DELETE FROM users_actions_log WHERE Id_document = 93001");
            }
        }
    }
}
