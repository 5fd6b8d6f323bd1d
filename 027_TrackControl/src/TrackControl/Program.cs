/*
 * Starts the desktop application. It sets up styles, skins and the UI-thread exception handler,
 * then decrypts and validates the connection string from the configuration file, checks that the
 * server answers and that the expected database objects exist, and shows the sign-in dialog.
 * Whenever the configuration, connection or schema check fails, the user may open the Login dialog
 * in its false mode; on OK the program starts a new copy of its own executable and kills the
 * current process instead of continuing. After sign-in, shared vehicle, driver and zone models and
 * the cached report dataset are placed in the AppModel singleton before the main form runs.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Threading;

using System.Reflection;
using System.Diagnostics;

using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.UserSkins;

using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using TrackControl.Zones;

using TrackControl.Properties;

using EventTracker;

namespace TrackControl
{
    /// <summary>
    /// The main class of the application 
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This must be attached before Application.Run; it receives exceptions thrown on the
            // UI thread only.
            Application.ThreadException += Application_ThreadException;
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            
            // strConnect is declared outside the try so that the catch blocks can hand it to
            // Login; there it is still empty if reading or decrypting the configuration threw.
            Login fNC = null;
            string strConnect = string.Empty;

            try
            {
                Crypto.CheckingStrTypeBD();

                #region Реализация Req № 15: Чтение конфигурационного файла

                // An unreadable configuration file throws ConfigurationErrorsException, and a
                // missing "CS" entry makes the indexer return null, so reading ConnectionString
                // throws the NullReferenceException handled below.
                strConnect = Crypto.GetDecryptConnectionString(ConfigurationManager.ConnectionStrings["CS"].ConnectionString);

                if (!Crypto.isConnectString(strConnect))
                {
                    XtraMessageBox.Show(
                        Resources.NonValidateConnParam,
                        Resources.ConnectParameter,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                  
                    // Passing false here, unlike the true used for the final sign-in, opens the
                    // dialog for connection setup.
                    fNC = new Login(false);

                    fNC.SetStrConnect(strConnect);

                    // Cancelling the dialog ends Main without restarting.
                    if (fNC.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    fNC.Close();

                    string strAppName = Assembly.GetExecutingAssembly().Location;
                            
                    // The new process starts first and the current one is then killed at once, so
                    // nothing after this runs and no normal shutdown happens.
                    Process.Start(strAppName);
                            
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                #endregion
            }
            catch (ConfigurationErrorsException C)
            {
                if (XtraMessageBox.Show(
                        C.Message + Resources.NonConfigFileValidate,
                        Resources.ConfigFile,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes tries to rewrite the configuration file; if that fails the user is told
                    // and Main exits, otherwise the application restarts.
                    if (!Crypto.WritingNewConfig())
                    {
                        XtraMessageBox.Show(
                            Resources.ConfigFileNonRestore,
                            Resources.ConfigFile,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }

                    string strAppName = Assembly.GetExecutingAssembly().Location;

                    Process.Start(strAppName);

                    Process.GetCurrentProcess().Kill();
                    return;
                }
                else
                {
                    XtraMessageBox.Show(
                        Resources.ConfigFileIsNotRestore,
                        Resources.ConfigFile,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }
            catch (NullReferenceException)
            {
                // This catches any NullReferenceException from the try, not only a missing "CS"
                // entry.
                if (XtraMessageBox.Show(
                        Resources.ParametersConnectMission,
                        Resources.ParametersConnect,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                {
                    
                    fNC = new Login(false);
                    
                    fNC.SetStrConnect(strConnect);

                    if (fNC.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    fNC.Close();

                    string strAppName = Assembly.GetExecutingAssembly().Location;
                            
                    Process.Start(strAppName);
                            
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                else
                {
                    XtraMessageBox.Show(
                        Resources.ParametersConnectNotRestore,
                        Resources.ParametersConnect,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }

            // This is reached only when the decrypted string passed validation.
            DriverDb driverDb = new DriverDb(strConnect);

            // The driver is stored before the connection check, so the singleton holds it even
            // when Main then exits.
            Singleton<AppModel>.Instance.DbCommon = driverDb;

            // если сервер не доступен
            if (!driverDb.CheckConnection())
            {
                // The return after this block runs for both answers, so declining exits quietly.
                if (XtraMessageBox.Show(
                      Resources.ConnectToDataBaseNotPresent,
                      Resources.DataBaseMessage,
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                {
                    fNC = new Login(false);
                    
                    fNC.SetStrConnect(strConnect);

                    if (fNC.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    fNC.Close();

                    string strAppName = Assembly.GetExecutingAssembly().Location;
                            
                    Process.Start(strAppName);
                            
                    Process.GetCurrentProcess().Kill();
                }
                return;
            }

            // check if has new table and new procedures
            DbCommon ncc = new DbCommon(strConnect);

            // The providers below use this separate DbCommon on the same string; driverDb later
            // supplies only the server and database names.
            TestNewDataBaseObjects TestNewDbObjs = new TestNewDataBaseObjects(ncc);

            if (!TestNewDbObjs.TestIsExistNewObjects())
            {
                // login for database instalation
                if (XtraMessageBox.Show(
                      Resources.NotConnectToDataBase,
                      Resources.DataBaseMessage,
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                {
                    fNC = new Login(false);
                    
                    fNC.SetStrConnect(strConnect);

                    if (fNC.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    fNC.Close();

                    string strAppName = Assembly.GetExecutingAssembly().Location;
                            
                    Process.Start(strAppName);
                            
                    Process.GetCurrentProcess().Kill();
                }

                return;
            }

            // This is the ordinary sign-in, and only OK lets startup continue.
            fNC = new Login(true);

            fNC.SetStrConnect(strConnect);

            if (fNC.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // These are recorded only after a successful sign-in.
            Singleton<UserBaseCurrent>.Instance.Server = driverDb.ServerName;
            Singleton<UserBaseCurrent>.Instance.Database = driverDb.DbName;

            // Transport, drivers and control zones shared by the modes
            Singleton<AppModel>.Instance.VehiclesModel = new VehiclesModel(new VehicleProvider(ncc), new DriverProvider(ncc));
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(ncc), new ZoneGroupsProvider(ncc));
            // The cast relies on ZonesManager holding the ZonesManager instance assigned just
            // above.
            BaseReports.Procedure.Algorithm.ZonesLocator = (ZonesManager)Singleton<AppModel>.Instance.ZonesManager;
            // hopper unloading sensors of the vehicles (Agro unloading report)
            foreach (Vehicle vehicle in Singleton<AppModel>.Instance.VehiclesModel.Vehicles)
            {
                // A vehicle with no configured unloading sensor yields an Id of 0 or less and is
                // skipped, so its LogicSensorUpload is left as it was.
                LogicSensor unload = new LogicSensor((int)TrackControl.Reports.AlgorithmType.SensorUnload, vehicle.MobitelId);
                if (unload.Id > 0) vehicle.LogicSensorUpload = unload;
            }
            // Reference tables of the reports (sensors, algorithms, vehicles, settings) for this session
            LocalCache.DataSetManager.ConnectionString = strConnect;
            // Constraints are not checked: the settings refill sensors and states while their child rows stay
            LocalCache.cymerioDataSet dataSet = new LocalCache.cymerioDataSet { EnforceConstraints = false };
            // ConnectionString is set before Fill, so the cache is filled from the same database
            // the user signed in to.
            LocalCache.DataSetManager.Fill(dataSet);
            Singleton<AppModel>.Instance.DataSet = dataSet;

            // The sounds stay installed for the lifetime of the main form, and the matching
            // uninstall runs once Run returns.
            EventTracker.Helper.InstallSounds(Globals.APP_DATA);
            
            Application.Run(new MainForm());
            
            EventTracker.Helper.UninstallSounds(Globals.APP_DATA);
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // ExitThread ends the message loop, so Run returns and Main still uninstalls the
            // sounds.
            AppController.ShowException(e.Exception);
            
            Application.ExitThread();
        }
    }
}
