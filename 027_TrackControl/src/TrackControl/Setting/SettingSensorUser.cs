/*
 * Backs the sensor settings screen for one vehicle using the application's shared typed DataSet.
 * At load it binds six BindingSources to that DataSet's tables, gives each of five table adapters
 * its own connection built from the decrypted "CS" connection string, and fills the calibration
 * table. Callers narrow the sensor list to a vehicle with GetBindingSensors, and most later
 * methods then look up a sensor by id in that filtered list before acting on it. Adding a sensor
 * saves its row, then creates and saves its algorithm link; deleting runs direct SQL and refills
 * the affected cached tables. Calibration, state and transition editing happen in modal dialogs
 * that receive the same DataSet, and calibration is saved and reloaded once its dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Configuration;
using System.Data.SqlClient;
using DevExpress.XtraLayout;

namespace TrackControl.Setting
{
    /// <summary>
    /// Summary description for SettingSensorUser.
    /// </summary>
    public class SettingSensorUser : UserControl
    {
        /// <summary>
        /// Set at load from Singleton&lt;AppModel&gt;.Instance.DataSet; every fill, update, Select
        /// and row lookup in this control goes through it.
        /// </summary>
        private cymerioDataSet cymerioDataSet;
        /// <summary>
        /// The adapters are created here with their default connections, and
        /// SettingsSensorControlLoad replaces each Connection with one from its own DriverDb.
        /// </summary>
        private SensorsTableAdapter _sensorAdapter = new SensorsTableAdapter();

        private RelationalgorithmsTableAdapter _relationalgorithmAdapter =
        new RelationalgorithmsTableAdapter();

        private SensorcoefficientTableAdapter _sensorcoefficientAdapter =
                new SensorcoefficientTableAdapter();

        /// <summary>
        /// The state and transition adapters are never filled at load; they are handed to the state
        /// and transition dialogs and refilled only after a delete.
        /// </summary>
        private StateTableAdapter _stateTableAdapter = new StateTableAdapter();
        private TransitionTableAdapter _transitionTableAdapter = new TransitionTableAdapter();



        #region MyRegion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BindingSource mobitelsBindingSource;
        /// <summary>
        /// Every lookup of a sensor by id walks this source, so only sensors that pass its current
        /// filter can be found.
        /// </summary>
        private BindingSource sensorsBindingSource;
        private BindingSource sensoralgorithmsBindingSource;
        /// <summary>
        /// ShowTarirovka narrows this source to a single sensor, and that filter is still in place
        /// after the dialog returns.
        /// </summary>
        private BindingSource sensorcoefficientBindingSource;
        private BindingSource relationalgorithmsBindingSource;
        /// <summary>
        /// Only its Current is read, in AddNewSetting, to decide whether the mobitels position is
        /// moved.
        /// </summary>
        private BindingSource vehicleBindingSource;


        /// <summary>
        /// The designer setup has to run before the load, because the load replaces the DataSource,
        /// Filter and Sort values the designer assigned.
        /// </summary>
        public SettingSensorUser()
        {
            // This line is required for the Windows Forms designer support.
            InitializeComponent();
            // Errors inside the load are shown in a message box and are not thrown to the code
            // creating the control.
            SettingsSensorControlLoad();
        }
        //-------------------------------------------------------------------------------------
        public DataTable GetSensorsID(int mobitelid) // получение ID датчиков по заданному ID-объекта
        {
            // This table is returned even after a caught exception, so a failed query gives the
            // caller an empty table rather than null.
            DataTable marsSenssIDDataTable = new DataTable();
            try
            {
                // Each call opens its own DriverDb connection and closes it once the query has
                // run.
                DriverDb marsSenssIDDd = new DriverDb();
                marsSenssIDDd.ConnectDb();
                // Reads the sensors table in the database, not the cached DataSet, so the "Length
                // <> 1" filter used by the binding source is not applied here.
                String msSQL = "SELECT id FROM sensors WHERE mobitel_id = " + mobitelid;
                marsSenssIDDataTable = marsSenssIDDd.GetDataTable(msSQL);
                marsSenssIDDd.CloseDbConnection();
               
                return marsSenssIDDataTable;
            }
            catch (Exception esNew)
            {
                XtraMessageBox.Show(esNew.Message, "Error Get ID sensors", MessageBoxButtons.OK);
                return marsSenssIDDataTable;
            }
        }
        //------------------------------------------
        public BindingSource GetBindingSensors(int mobitelid)
        {
            // sensorsBindingSource lists the sensors table itself (Mono's BindingSource does not
            // follow the mobitels_sensors relation), so it is narrowed to the vehicle here too.
            mobitelsBindingSource.Filter = String.Format("Mobitel_id = {0}", mobitelid);
            // For example, mobitelid 12 gives "mobitel_id = 12 AND Length <> 1". The same instance
            // is returned on every call, so a later call also changes the rows that earlier
            // callers see.
            sensorsBindingSource.Filter = String.Format("mobitel_id = {0} AND Length <> 1", mobitelid);
            return sensorsBindingSource;
        }
        /// <summary>
        /// Reloads the cached sensors table from the database; unlike AcsseptChange, it does not
        /// save pending sensor edits first.
        /// </summary>
        public void FillSensorBindingSource()
        {
            _sensorAdapter.Fill(cymerioDataSet.sensors);
        }
        //-------------------------------------------------------------------------------------
        private void SettingsSensorControlLoad()
        {
            try
            {
                //---- назначение источника данных компонентам -------------
                cymerioDataSet = Singleton<AppModel>.Instance.DataSet;

                // Mono's BindingSource does not follow the mobitels_sensors relation: the sensors
                // source took the mobitels source as its list and passed its "Length <> 1" filter
                // on to it. The sensors source lists its own table (GetBindingSensors narrows it).
                sensorsBindingSource.DataSource = cymerioDataSet.sensors;
                // Cleared before the rebind so that the mobitels list starts out unfiltered.
                mobitelsBindingSource.Filter = null;
                mobitelsBindingSource.DataSource = cymerioDataSet.mobitels;
                sensoralgorithmsBindingSource.DataSource = cymerioDataSet.sensoralgorithms;
                relationalgorithmsBindingSource.DataSource = cymerioDataSet.relationalgorithms;
                sensorcoefficientBindingSource.DataSource = cymerioDataSet.sensorcoefficient;
                vehicleBindingSource.DataSource = cymerioDataSet.vehicle;
                // Sorted once bound to the tables: Mono's BindingSource rejects a sort on the
                // designer's type-only source instead of deferring it.
                mobitelsBindingSource.Sort = "Mobitel_ID";
                // Sensors are ordered by start bit and then by name, so StartBit 0 comes before
                // StartBit 8, and two rows at StartBit 0 are ordered by Name.
                sensorsBindingSource.Sort = "StartBit ASC, Name ASC";
                vehicleBindingSource.Sort = "Mobitel_id";
                //-----------------------------------------------------

                string srtCnctSttngsSnsrCntrlLd = ConfigurationManager.ConnectionStrings["CS"].ConnectionString;
                // Decrypted only once; each adapter below gets a separate DriverDb built from this
                // same string, so no two adapters share a connection object.
                srtCnctSttngsSnsrCntrlLd = Crypto.GetDecryptConnectionString(srtCnctSttngsSnsrCntrlLd);
                var ddSttns = new DriverDb();
                ddSttns.AdapNewConnection(srtCnctSttngsSnsrCntrlLd);
                _sensorAdapter.Connection = ddSttns.Connection;

                var difromsprSttngsCntrlLd = new DriverDb();
                difromsprSttngsCntrlLd.AdapNewConnection(srtCnctSttngsSnsrCntrlLd);
                _relationalgorithmAdapter.Connection = difromsprSttngsCntrlLd.Connection;

                var dd1 = new DriverDb();
                dd1.AdapNewConnection(srtCnctSttngsSnsrCntrlLd);
                _sensorcoefficientAdapter.Connection = dd1.Connection;

                var dd = new DriverDb();
                dd.AdapNewConnection(srtCnctSttngsSnsrCntrlLd);
                _stateTableAdapter.Connection = dd.Connection;

                var dd2 = new DriverDb();
                dd2.AdapNewConnection(srtCnctSttngsSnsrCntrlLd);
                _transitionTableAdapter.Connection = dd2.Connection;


                // Only the calibration table is filled here; the sensors and algorithm-link tables
                // show whatever the shared DataSet already holds until a fill, an add or a delete
                // reloads them.
                _sensorcoefficientAdapter.Fill(cymerioDataSet.sensorcoefficient);
            }
            catch (Exception es)
            {
                // Any exception skips the remaining steps, so an error before the Fill leaves the
                // calibration table unloaded, and adapters after the failing step keep the
                // connection they were created with.
                XtraMessageBox.Show(es.Message, "Error", MessageBoxButtons.OK);
            }
        }
        //-------------------------------------------------------------------------------------
        public void InitialComboBoxAlgorithm(RepositoryItemComboBox columnAlgoritmComboBox)
        {
            // The list is rebuilt from scratch with one item per algorithm Name;
            // changeRelateAlgoritm later maps the chosen text back to an AlgorithmID.
            columnAlgoritmComboBox.Items.Clear();
            // The load must have bound this source to the sensoralgorithms table; the designer's
            // type-only DataSource would not pass this cast.
            foreach (cymerioDataSet.sensoralgorithmsRow row in (cymerioDataSet.sensoralgorithmsDataTable)sensoralgorithmsBindingSource.DataSource)
            {
                columnAlgoritmComboBox.Items.Add(row.Name);
            }
        }
        //-------------------------------------------------------------------------------
        // получение номера строки из базы
        public string GetTarirovkaNumber(int idRow)
        {
            // Linear search of the visible (filtered and sorted) sensor rows for the one whose id
            // equals idRow; the same search begins GetTarirovkaTable, GetSituationData,
            // GetAlgorithmData, GetStateData and sensorsAlgorithmSave.
            DataRowView row = null;
            for (int i = 0; i < sensorsBindingSource.Count; i++)
            {
                row = (DataRowView)sensorsBindingSource[i];
                if ((int)row.Row["id"] == idRow)
                {
                    break;
                }
            }
            cymerioDataSet.sensorsRow rr = (cymerioDataSet.sensorsRow)row.Row;

            string s = GetTextNumberTarirovok(rr.id);

            return s;
        }

        //-------------------------------------------------------------------------------
        // получение таблицы
        public string GetTarirovkaTable(int idRow)
        {
            try
            {
                DataRowView row = null;
                for (int i = 0; i < sensorsBindingSource.Count; i++)
                {
                    row = (DataRowView)sensorsBindingSource[i];
                    if ((int)row.Row["id"] == idRow)
                    {
                        break;
                    }
                }
                cymerioDataSet.sensorsRow rr = (cymerioDataSet.sensorsRow)row.Row;
                // The dialog runs first, so the count returned next reflects the calibration rows
                // after the dialog's save and reload.
                ShowTarirovka(rr.id);
                string s = GetTextNumberTarirovok(rr.id);
                return s;
            }
            catch (Exception ett)
            {
                XtraMessageBox.Show(ett.Message, "Error Get Tarirovka Table", MessageBoxButtons.OK);
                // Returns an empty string on error, which differs from the "X" and "!" markers
                // that GetTextNumberTarirovok returns.
                return "";
            }
        }
        //-------------------------------------------------------------------------------
        private void ShowTarirovka(int sensorid)
        {
            try
            {
                // Pending edits are committed before the dialog opens so that it works on the
                // current values.
                sensorsBindingSource.EndEdit();
                sensorcoefficientBindingSource.EndEdit();
                ExcelFormDvx tarr = new ExcelFormDvx();
                tarr.atlDataSet = cymerioDataSet;
                tarr.sensorIdentificator = sensorid;
                // For example, sensorid 7 gives "Sensor_id = 7", and the dialog then sees only the
                // calibration rows of that sensor.
                sensorcoefficientBindingSource.Filter = String.Format("Sensor_id = {0}", sensorid);
                tarr.bindingSource = sensorcoefficientBindingSource;
                tarr.ShowDialog(this);
                // After the dialog closes, its edits are committed, saved through the adapter and
                // reloaded from the database. The ShowDialog result is not checked, so this
                // happens however the dialog was closed.
                sensorcoefficientBindingSource.EndEdit();
                _sensorcoefficientAdapter.Update(cymerioDataSet.sensorcoefficient);
                _sensorcoefficientAdapter.Fill(cymerioDataSet.sensorcoefficient);
            }
            catch (Exception ett)
            {
                // Errors from the dialog, the save or the reload are only reported here; the
                // caller goes on to count the rows.
                XtraMessageBox.Show(ett.Message, "Error ShowTarirovka", MessageBoxButtons.OK);
            }
        }

        //-------------------------------------------------------------------------------
        public string GetTextNumberTarirovok(int sensor_id)
        {
            string str = null;
            try
            {
                // Counts rows in the cached calibration table only, which
                // SettingsSensorControlLoad and ShowTarirovka keep filled.
                var rows = cymerioDataSet.sensorcoefficient.Select(String.Format("Sensor_ID={0}", sensor_id));

                // Three calibration rows for the sensor give "3...", none give "X", and any
                // exception from the Select gives "!".
                if ((rows != null) && (rows.Length > 0))
                {
                    str = String.Format("{0}...", rows.Length);
                }
                else
                {
                    str = "X";
                }
            }
            catch (Exception)
            {
                str = "!";
            }
            return str;
        }
        //-------------------------------------------------------------------------------
        public int GetCountOldSetting(int mobitel)
        {
            int countOldSetting = -1;
            // Find returns -1 when no cached mobitel has this id.
            int idxOfmbtls = mobitelsBindingSource.Find("Mobitel_ID", mobitel);
            mobitelsBindingSource.Position = idxOfmbtls;
            // The sensors source lists its own table, so moving the mobitels position does not
            // affect this count. The count is the number of sensor rows that pass the sensors
            // source's current filter, such as the one GetBindingSensors sets.
            countOldSetting = sensorsBindingSource.Count;
            return countOldSetting;
        }
        //-------------------------------------------------------------------------------
        public void GetSituationData(int idRow)
        {
            DataRowView row = null;
            for (int i = 0; i < sensorsBindingSource.Count; i++)
            {
                row = (DataRowView)sensorsBindingSource[i];
                if ((int)row.Row["id"] == idRow)
                {
                    break;
                }
            }
            cymerioDataSet.sensorsRow rr = (cymerioDataSet.sensorsRow)row.Row;

            // если не хватает данных для перехода то выводим сообщение
            cymerioDataSet.StateRow[] staterows = rr.GetStateRows();
            // The transition dialog opens only when the sensor has two or more rows in the cached
            // State table; with zero or one, the resource message is shown instead.
            if (staterows.Length > 1)
            {
                // The dialog receives the transition adapter, the shared DataSet and the sensor
                // row; nothing is saved here after it closes.
                SensorTransitionFormDvx frmSens =
                    new SensorTransitionFormDvx(_transitionTableAdapter, cymerioDataSet, rr);
                frmSens.ShowDialog(this);
            }
            else
            {
                XtraMessageBox.Show(Properties.Resources.Err_NotEnoughStatesForTransition, "Info",
                                      MessageBoxButtons.OK);
            }
        }
        //----------------------------------------     Типы данных: 
        //---------------------
        // определение привязанного алгоритма для типа данных
        public string GetAlgorithmData(int idRow)
        {
            DataRowView row = null;
            for (int i = 0; i < sensorsBindingSource.Count; i++)
            {
                row = (DataRowView)sensorsBindingSource[i];
                if ((int)row.Row["id"] == idRow)
                {
                    break;
                }
            }
            cymerioDataSet.sensorsRow rr = (cymerioDataSet.sensorsRow)row.Row;

            // Scans all cached link rows, and the first one whose SensorID matches decides the
            // result, so later duplicates are ignored.
            foreach (cymerioDataSet.relationalgorithmsRow relrw in cymerioDataSet.relationalgorithms)
            {
                if (relrw.SensorID == rr.id)
                {
                    // определение алгоритма 
                    int valueAlgorithmID = (int)relrw.AlgorithmID;
                    // -1 is the value changeRelateAlgoritm stores when the chosen name matches no
                    // algorithm, and it is shown as not assigned.
                    if (valueAlgorithmID == -1)
                        return "-- Алгоритм не назначен --";

                    cymerioDataSet.sensoralgorithmsDataTable atlDtSttgsSnsCntrl =
                        cymerioDataSet.sensoralgorithms;
                    // Looks up the linked id in the cached algorithms table and returns the Name
                    // of the first match.
                    var alsgrws =
                        (cymerioDataSet.sensoralgorithmsRow[])
                        atlDtSttgsSnsCntrl.Select("AlgorithmID = " + valueAlgorithmID);
                    if (alsgrws.Length > 0)
                    {
                        return (string)alsgrws[0]["Name"];
                    }
                    else
                    {
                        // Reached when the link points to an AlgorithmID that is not in the cached
                        // algorithms table.
                        return "-- Алгоритм не назначен --";
                    }
                }
            }
            // Reached when no link row exists for the sensor.
            return "-- Алгоритм не назначен --";
        }
        //---------------------
        // Добавление новой записи при нажатии на кнопку "Добавить"
        public void AddNewSetting(int idmobitel, string typedata, double kK, double bB, bool sign,
                                   int strtBt, int lngthBt, string nameval,
                                   int numalgorithm)
        {
            try
            {
                //---------
                sensorsBindingSource.SuspendBinding();
                // NewRow supplies the table's defaults for every column not set below.
                cymerioDataSet.sensorsRow rwwrwrw =
                    (cymerioDataSet.sensorsRow)cymerioDataSet.sensors.NewRow();
                rwwrwrw.Description = "";
                rwwrwrw.K = kK;
                rwwrwrw.B = bB;
                rwwrwrw.S = sign;
                rwwrwrw.Length = lngthBt;
                rwwrwrw.mobitel_id = idmobitel;
                rwwrwrw.NameUnit = nameval;
                rwwrwrw.StartBit = strtBt;
                rwwrwrw.Name = typedata;
                // новые поля, которые описаны в запросе выборки из базы. Описаны для корректного просмотра в гриде
                rwwrwrw.MobitelName = "";
                rwwrwrw.MobitelDescr = "";

                // The row is added to the shared table, so it also appears in the filtered sensors
                // list if its mobitel and Length match the filter.
                cymerioDataSet.sensors.AddsensorsRow(rwwrwrw);
                //-----------
                // privyazka Algoritmov k sensoram
                sensorsBindingSource.ResumeBinding();
                sensorsBindingSource.EndEdit();
                // The sensor is saved before its link is built, and the link below reads
                // rwwrwrw.id after this Update has run.
                _sensorAdapter.Update(cymerioDataSet.sensors);
                //---------
                cymerioDataSet.relationalgorithmsRow rww =
                    (cymerioDataSet.relationalgorithmsRow)cymerioDataSet.relationalgorithms.NewRow();
                // numalgorithm is stored as given; it is not checked against the sensoralgorithms
                // table.
                rww.AlgorithmID = numalgorithm;
                rww.SensorID = rwwrwrw.id;
                cymerioDataSet.relationalgorithms.AddrelationalgorithmsRow(rww);
                relationalgorithmsBindingSource.ResumeBinding();
                relationalgorithmsBindingSource.EndEdit();
                // The links are saved and then reloaded from the database, replacing the cached
                // link rows.
                _relationalgorithmAdapter.Update(cymerioDataSet.relationalgorithms);
                _relationalgorithmAdapter.Fill(cymerioDataSet.relationalgorithms);

                if (this.vehicleBindingSource.Current != null)
                {
                    // Moves the mobitels list to the vehicle that received the new sensor.
                    int idxOfmbtls_plus = mobitelsBindingSource.Find("Mobitel_ID", idmobitel);
                    mobitelsBindingSource.Position = idxOfmbtls_plus;
                    if (idxOfmbtls_plus == -1)
                        return;
                }
                // Marks every row in the shared DataSet as unchanged, so it runs only when both
                // saves succeeded; after a failed save the rows stay pending for the next Update.
                // The early return above skips it.
                cymerioDataSet.AcceptChanges();
            }
            catch (Exception es)
            {
                // Appends the inner exception text to the message, because adapter errors often
                // carry their detail there.
                XtraMessageBox.Show(es.Message + " "+es.InnerException, "AddNewRow Error");
            }
        }
        /// <summary>
        /// Follows the same two-save sequence as AddNewSetting, but uses fixed placeholder values
        /// and algorithm link 1, and does not move the mobitels position.
        /// </summary>
        public void bindingNavigatorAddNewItem(int idmobitel)
        {
            try
            {
                sensorsBindingSource.SuspendBinding();
                cymerioDataSet.sensorsRow rwwOnclckAdd =
                    (cymerioDataSet.sensorsRow)cymerioDataSet.sensors.NewRow();
                rwwOnclckAdd.mobitel_id = idmobitel;
                rwwOnclckAdd.Name = "XXXXX";
                rwwOnclckAdd.Description = "Новая";
                rwwOnclckAdd.StartBit = 0;
                // Length 0 passes the "Length <> 1" filter, so the new placeholder row shows in
                // the vehicle's filtered sensor list.
                rwwOnclckAdd.Length = 0;
                rwwOnclckAdd.NameUnit = "";
                rwwOnclckAdd.K = 1;
                rwwOnclckAdd.B = 0;
                rwwOnclckAdd.S = false;
                cymerioDataSet.sensors.AddsensorsRow(rwwOnclckAdd);
                sensorsBindingSource.ResumeBinding();
                sensorsBindingSource.EndEdit();
                _sensorAdapter.Update(cymerioDataSet.sensors);

                cymerioDataSet.relationalgorithmsRow rww =
    (cymerioDataSet.relationalgorithmsRow)cymerioDataSet.relationalgorithms.NewRow();
                // GetAlgorithmData shows this link as the Name of the algorithm row with id 1, or
                // as not assigned if that row is missing.
                rww.AlgorithmID = 1;
                rww.SensorID = rwwOnclckAdd.id;
                cymerioDataSet.relationalgorithms.AddrelationalgorithmsRow(rww);
                relationalgorithmsBindingSource.ResumeBinding();
                relationalgorithmsBindingSource.EndEdit();
                _relationalgorithmAdapter.Update(cymerioDataSet.relationalgorithms);
                _relationalgorithmAdapter.Fill(cymerioDataSet.relationalgorithms);

                // Only when both saves succeeded; after a failed save the rows stay pending.
                cymerioDataSet.AcceptChanges();
            }
            catch (Exception es)
            {
                XtraMessageBox.Show(es.Message + " " + es.InnerException, "AddNewRow Error");
            }
        }
        //-------------------------------------------------------------------------------
        // Удаление текущей записи
        public void bindingNavigatorDeleteItem(int idRow)
        {
            try
            {
                // A single DriverDb connection is used for every delete in this call.
                DriverDb marsDd1 = new DriverDb();
                marsDd1.ConnectDb();
                // The deletes run as direct SQL that bypasses the DataSet, so each branch refills
                // its cached table afterwards. Dependent rows go first (algorithm link, states
                // with their transitions, calibration) and the sensor goes last, so nothing is left pointing at a removed
                // id. Each check reads the local cache, so a row that exists only in the database
                // is not deleted.
                DataRow[] rowsaRelAlgoritm = cymerioDataSet.relationalgorithms.Select("SensorID = " + idRow);
                if (rowsaRelAlgoritm.Length > 0)   // удаление связи с таблицей алгоритмов если она существует 
                {
                    string sql3 = "DELETE FROM relationalgorithms WHERE SensorID = " + idRow;
                    marsDd1.ExecuteNonQueryCommand(sql3);
                    _relationalgorithmAdapter.Fill(cymerioDataSet.relationalgorithms);
                }
                rowsaRelAlgoritm = cymerioDataSet.State.Select("SensorId = " + idRow);
                if (rowsaRelAlgoritm.Length > 0)  // удаление состояний датчика!!!
                {
                    string sql3 = "DELETE FROM State WHERE SensorId = " + idRow;
                    marsDd1.ExecuteNonQueryCommand(sql3);
                    // The transition delete passes the sensor id as one named parameter built with
                    // the driver's ParamPrefics rather than placing it in the SQL text.
                    marsDd1.NewSqlParameterArray(1);
                    marsDd1.SetNewSqlParameter(marsDd1.ParamPrefics + "SensorId", idRow);
                    marsDd1.ExecuteNonQueryCommand("DELETE FROM Transition WHERE SensorId = " + marsDd1.ParamPrefics + "SensorId",
                        marsDd1.GetSqlParameterArray);
                    _stateTableAdapter.Fill(cymerioDataSet.State);
                    _transitionTableAdapter.Fill(cymerioDataSet.Transition);
                }
                rowsaRelAlgoritm = cymerioDataSet.sensorcoefficient.Select("Sensor_id = " + idRow);
                if (rowsaRelAlgoritm.Length > 0)  // удаление коэффициентов тарировки  
                {
                    string sql4 = "DELETE FROM sensorcoefficient WHERE Sensor_id = " + idRow;
                    marsDd1.ExecuteNonQueryCommand(sql4);
                    _sensorcoefficientAdapter.Fill(cymerioDataSet.sensorcoefficient);
                }
                // The sensor row is deleted last, and the sensors table is then refilled, which
                // drops the row from the bound list.
                rowsaRelAlgoritm = cymerioDataSet.sensors.Select("id = " + idRow);
                if (rowsaRelAlgoritm.Length > 0)  // удаление описания типа данных  
                {
                    string sql5 = "DELETE FROM sensors WHERE id = " + idRow;
                    marsDd1.ExecuteNonQueryCommand(sql5);
                    _sensorAdapter.Fill(cymerioDataSet.sensors);
                }
                // On an exception this line is skipped, and the message box shows the stack trace
                // together with the message.
                marsDd1.CloseDbConnection();
            }
            catch (Exception esDel)
            {
                XtraMessageBox.Show(esDel.Message + "\n" + esDel.StackTrace, "DeleteRow Error");
            }
        }
        public void GetStateData(int idRow)
        {
            DataRowView row = null;
            for (int i = 0; i < sensorsBindingSource.Count; i++)
            {
                row = (DataRowView)sensorsBindingSource[i];
                if ((int)row.Row["id"] == idRow)
                {
                    break;
                }
            }
            cymerioDataSet.sensorsRow rr = (cymerioDataSet.sensorsRow)row.Row;
            // The state dialog receives both the state and transition adapters and the shared
            // DataSet; nothing is saved or refilled here after it closes.
            SensorStateFormDvx frm = new SensorStateFormDvx(_stateTableAdapter, _transitionTableAdapter, cymerioDataSet, rr);
            frm.ShowDialog(this);
        }

        public void sensorsAlgorithmSave(string ValueName, int idRow)
        {
            DataRowView row = null;
            for (int i = 0; i < sensorsBindingSource.Count; i++)
            {
                row = (DataRowView)sensorsBindingSource[i];
                if ((int)row.Row["id"] == idRow)
                {
                    break;
                }
            }
            cymerioDataSet.sensorsRow rr = (cymerioDataSet.sensorsRow)row.Row;
            // Passes the found row's id, so the chosen algorithm name is saved as that sensor's
            // link.
            changeRelateAlgoritm(ValueName, rr.id);
        }
        //-------------------------------------------------------------------------------
        public void SuspendBindingSensor()
        {
            // Suspends only the algorithm list source; the sensors source is not touched.
            sensoralgorithmsBindingSource.SuspendBinding();
        }
        public void AcsseptChange()
        {
            // Saves pending sensor edits and then reloads the table, so the cached rows match the
            // database afterwards.
            _sensorAdapter.Update(cymerioDataSet.sensors);
            _sensorAdapter.Fill(cymerioDataSet.sensors);
        }
        //------------------------------------
        private void changeRelateAlgoritm(string ValueName, int sensorId)
        {
            // Stays -1 when no algorithm has the given name, and -1 is then saved as the link.
            int valueAlgorithm = -1;
            cymerioDataSet.sensoralgorithmsDataTable rowAlg = (cymerioDataSet.sensoralgorithmsDataTable)sensoralgorithmsBindingSource.DataSource;

            foreach (cymerioDataSet.sensoralgorithmsRow row in rowAlg.Rows)
            {
                // The match is an exact, case-sensitive string comparison, and the first match
                // wins, so duplicate names resolve to the first row.
                if (row.Name == ValueName)
                {
                    valueAlgorithm = row.AlgorithmID;
                    break;
                }
            }

            try
            {
                relationalgorithmsBindingSource.SuspendBinding();
                cymerioDataSet.relationalgorithmsDataTable relgrDtTpl =
                    (cymerioDataSet.relationalgorithmsDataTable)(relationalgorithmsBindingSource.DataSource);
                // An existing link is updated in place (only the first one, if there are several);
                // otherwise a new link row is added.
                DataRow[] findRws = relgrDtTpl.Select("SensorID = " + sensorId);
                if (findRws.Length > 0)
                {
                    ((cymerioDataSet.relationalgorithmsRow)(findRws[0])).AlgorithmID = valueAlgorithm;
                }
                else
                {
                    cymerioDataSet.relationalgorithmsRow rw = (cymerioDataSet.relationalgorithmsRow)cymerioDataSet.relationalgorithms.NewRow();
                    rw.AlgorithmID = valueAlgorithm;
                    rw.SensorID = sensorId;
                    cymerioDataSet.relationalgorithms.AddrelationalgorithmsRow(rw);
                }
            }
            finally
            {
                // Sits in finally, so the save and reload also run when the edit above throws;
                // that exception still reaches the caller, since there is no catch.
                relationalgorithmsBindingSource.ResumeBinding();
                relationalgorithmsBindingSource.EndEdit();
                _relationalgorithmAdapter.Update(cymerioDataSet.relationalgorithms);
                _relationalgorithmAdapter.Fill(cymerioDataSet.relationalgorithms);
            }
        }
           
           
        #endregion
        //-------------------------------------------------------------------------------       
        #region Component Designer generated code
        //-------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the six binding sources created in InitializeComponent; the table
            // adapters were never added to it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        //-------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mobitelsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sensorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sensoralgorithmsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sensorcoefficientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.relationalgorithmsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vehicleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mobitelsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensoralgorithmsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensorcoefficientBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relationalgorithmsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mobitelsBindingSource
            // 
            this.mobitelsBindingSource.DataMember = "mobitels";
            this.mobitelsBindingSource.DataSource = typeof(LocalCache.cymerioDataSet);
            // 
            // sensorsBindingSource
            // 
            this.sensorsBindingSource.DataMember = "mobitels_sensors";
            this.sensorsBindingSource.DataSource = this.mobitelsBindingSource;
            this.sensorsBindingSource.Filter = "Length <> 1";
            // 
            // sensoralgorithmsBindingSource
            // 
            this.sensoralgorithmsBindingSource.DataMember = "sensoralgorithms";
            this.sensoralgorithmsBindingSource.DataSource = typeof(LocalCache.cymerioDataSet);
            // 
            // sensorcoefficientBindingSource
            // 
            this.sensorcoefficientBindingSource.DataMember = "sensors_sensorcoefficient";
            this.sensorcoefficientBindingSource.DataSource = this.sensorsBindingSource;
            // 
            // relationalgorithmsBindingSource
            // 
            this.relationalgorithmsBindingSource.DataMember = "sensors_relationalgorithms";
            this.relationalgorithmsBindingSource.DataSource = this.sensorsBindingSource;
            // 
            // vehicleBindingSource
            // 
            this.vehicleBindingSource.DataMember = "vehicle";
            this.vehicleBindingSource.DataSource = typeof(LocalCache.cymerioDataSet);
            // 
            // SettingSensorUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SettingSensorUser";
            this.Size = new System.Drawing.Size(268, 142);
            ((System.ComponentModel.ISupportInitialize)(this.mobitelsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensoralgorithmsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sensorcoefficientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relationalgorithmsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vehicleBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
