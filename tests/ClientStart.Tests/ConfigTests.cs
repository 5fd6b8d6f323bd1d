/*
 * Checks how the program's startup code reads, rejects and rewrites its configuration. Each check
 * runs in a ConfigDomain, a separate application domain whose config file is a temporary copy of
 * the given text, so ConfigurationManager reads that file. The callback hands its result back
 * through AppDomain.SetData. A second domain built from domain.Text acts as the restarted program
 * reading what the first domain wrote.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using TrackControl;
using TrackControl.General;
using Xunit;

namespace ClientStart.Tests
{
    public class ConfigTests
    {
        private static string cs()
        {
            // Reads the encrypted 'CS' entry of the current domain's config and decrypts it; with
            // no 'CS' entry the indexer gives null, and reading ConnectionString throws
            // NullReferenceException.
            return Crypto.GetDecryptConnectionString(ConfigurationManager.ConnectionStrings["CS"].ConnectionString);
        }

        [Fact]
        public void ShippedConfigGivesAValidConnectionString()
        {
            using (ConfigDomain domain = new ConfigDomain(ConfigDomain.ShippedConfig()))
            {
                object result = domain.Run(() =>
                {
                    Crypto.CheckingStrTypeBD();
                    AppDomain.CurrentDomain.SetData("result", cs());
                });
                Assert.True(Crypto.isConnectString((string)result));
                // The decrypted shipped string names the trackcontrol database.
                Assert.Equal("trackcontrol", new MySqlConnectionStringBuilder((string)result).Database);
            }
        }

        [Fact]
        public void BrokenConfigsLeadToRepair()
        {
            // no database type key: a configuration error, which WritingNewConfig repairs
            using (ConfigDomain domain = new ConfigDomain("<configuration><appSettings /></configuration>"))
            {
                object result = domain.Run(() =>
                {
                    string steps = "";
                    try { Crypto.CheckingStrTypeBD(); }
                    catch (ConfigurationErrorsException) { steps += "error;"; }
                    AppDomain.CurrentDomain.SetData("result", steps + Crypto.WritingNewConfig());
                });
                // The bool from WritingNewConfig is appended as 'True' after the marker for the
                // caught error.
                Assert.Equal("error;True", result);
                // the restarted program reads the rewritten file: the type passes, the empty "CS" goes
                // to the connection dialog
                using (ConfigDomain restarted = new ConfigDomain(domain.Text))
                {
                    // The rewritten file passes the type check, but its 'CS' entry is not a usable
                    // connection string.
                    Assert.False((bool)restarted.Run(() =>
                    {
                        Crypto.CheckingStrTypeBD();
                        AppDomain.CurrentDomain.SetData("result", Crypto.isConnectString(cs()));
                    }));
                }
            }
            // a "CS" that does not decrypt is not a connection string
            using (ConfigDomain domain = new ConfigDomain(string.Format(ConfigDomain.TypeAndCs, "not encrypted")))
            {
                Assert.False((bool)domain.Run(() => AppDomain.CurrentDomain.SetData("result", Crypto.isConnectString(cs()))));
            }
            // no "CS" entry: reading it throws NullReferenceException, Program's other repair path
            using (ConfigDomain domain = new ConfigDomain("<configuration><appSettings><add key=\"MYSQL\" value=\"\" /></appSettings></configuration>"))
            {
                Assert.Equal("null", domain.Run(() =>
                {
                    try { cs(); } catch (NullReferenceException) { AppDomain.CurrentDomain.SetData("result", "null"); }
                }));
            }
        }

        [Fact]
        public void ConnectionDialogSavesTheConnectionString()
        {
            // The config starts with the database type key and an empty 'CS' entry.
            using (ConfigDomain domain = new ConfigDomain(string.Format(ConfigDomain.TypeAndCs, "")))
            {
                Assert.Equal("OK", domain.Run(() =>
                {
                    using (Login login = new Login(false))
                    {
                        // The dialog is given the test connection string, shown, and accepted
                        // through its AcceptButton; the result must be OK.
                        login.SetStrConnect(Db.ConnectionString);
                        login.Show();
                        login.AcceptButton.PerformClick();
                        AppDomain.CurrentDomain.SetData("result", login.DialogResult.ToString());
                    }
                }));
                MySqlConnectionStringBuilder saved;
                using (ConfigDomain restarted = new ConfigDomain(domain.Text))
                {
                    // The saved string is read and decrypted in a fresh domain, as a restarted
                    // program would read it.
                    saved = new MySqlConnectionStringBuilder((string)restarted.Run(() => AppDomain.CurrentDomain.SetData("result", cs())));
                }
                MySqlConnectionStringBuilder given = new MySqlConnectionStringBuilder(Db.ConnectionString);
                // Only the server, database, user and password are compared.
                Assert.Equal(given.Server, saved.Server);
                Assert.Equal(given.Database, saved.Database);
                Assert.Equal(given.UserID, saved.UserID);
                Assert.Equal(given.Password, saved.Password);
            }
        }
    }
}
