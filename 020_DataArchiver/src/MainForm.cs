/*
 * Hosts the message list and drives one archive run. Load opens the log, takes the DSManager
 * instance, creates an Archiver bound to this form and starts DoArchive on a separate thread. The
 * archiver calls back through IMainForm, and those calls marshal to the UI thread with Invoke.
 * LockForm and UnLockForm set a flag that FormClosing checks, so the form refuses to close while
 * old data is deleted and recorded. When the run completes, the application exits.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Kernel.Services;
using Kernel.DataSet;
using System.Threading;

namespace DataArchiver
{
    public partial class MainForm : Form, IMainForm
    {
        private const string QUESTION_CLOSE_APP = "Вы действительно хотите прервать обработку данных \r\nи потерять всю сделанную работу? \r\n(В следующий раз буду делать все заново и потрачу много времени)";

        private DSManager _dsManager;
        private IArchiver _archiver;
        private Thread _arcThread;

        /// <summary>
        /// Static, so it is shared by every MainForm instance; the worker thread sets it and
        /// FormClosing reads it.
        /// </summary>
        private static bool _lockFlag;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Text = string.Format("{0} версия: {1}", DATA_ARCHIVER_TITLE, Assembly.GetExecutingAssembly().GetName().Version);
            LogService.Init("DataArchiver.log");
            CreateDataManager();
            CreateMySqlArchiver();
            // The archive runs off the UI thread so the list can show messages while it works.
            _arcThread = new Thread(_archiver.DoArchive);
            _arcThread.Start();
        }

        delegate void ArchiverServiceWorkDoneCallback();

        /// <summary>
        /// Called by the worker when the pass ends; Application.Exit closes the form with a reason
        /// other than UserClosing, so no confirmation is asked.
        /// </summary>
        public void ArchiverServiceWorkDone()
        {
            if (InvokeRequired)
            {
                ArchiverServiceWorkDoneCallback d = new ArchiverServiceWorkDoneCallback(ArchiverServiceWorkDone);
                Invoke(d);
            }
            else
                Application.Exit();
        }

        private void CreateDataManager()
        {
            try
            {
                _dsManager = DSManager.DSManagerInst;
            }
            catch (Exception ex)
            {
                string error = "Менеджер данных не создан: " + ex.Message;
                LogService.Write(error);
                throw new Exception(error);
            }
        }

        private void CreateMySqlArchiver()
        {
            _archiver = new Archiver(_dsManager, this);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Because this lock is shared with LockForm, either the close aborts the worker before
            // the flag is set, or the flag is set first and the close is refused.
            lock (this)
            {
                if (_lockFlag)
                {
                    WriteMessage("Внимание! В данный момент закрытие приложения запрещено");
                    e.Cancel = true;
                }
                else
                {
                    if (
                        (e.CloseReason == CloseReason.UserClosing) &&
                        (MessageBox.Show(QUESTION_CLOSE_APP, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) !=
                        DialogResult.Yes))
                        e.Cancel = true;
                    else
                    {
                        try
                        {
                            if (e.CloseReason == CloseReason.UserClosing)
                                LogService.Write("Приложение завершило работу по требованию администратора");
                            // Errors from logging or aborting are ignored, so the close goes
                            // ahead.
                            _arcThread.Abort();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        delegate void SetTextCallback(string aText);

        public void WriteMessage(string Message)
        {
            if (lboxMessages.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(WriteMessage);
                // Invoke blocks the worker until the message has been added.
                Invoke(d, new object[] { Message });
            }
            else
            {
                lboxMessages.Items.Add(Message);
                // Selecting the last item scrolls the list to the newest message.
                lboxMessages.SelectedIndex = lboxMessages.Items.Count - 1;
            }
        }

        public void LockForm()
        {
            lock (this)
                _lockFlag = true;
        }

        public void UnLockForm()
        {
            _lockFlag = false;
        }
    }
}
