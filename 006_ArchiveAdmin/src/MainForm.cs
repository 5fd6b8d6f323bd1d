/*
 * Shows the archive registry in two grids, split by the Restored flag, and lets the user restore
 * selected archives or delete their restored data through an IArchiveAdmin. On load the form sets
 * up logging, obtains the shared DSManager and builds ArcAdmin with the form itself as its status
 * bar, so the core reports messages and progress into the status strip. Both buttons go through
 * Execute, which hands the selected rows to the core and then saves and rereads the registry
 * whether or not the action failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Kernel.DataSet;
using Kernel.Entities;
using Kernel.Services;

namespace ArchiveAdmin
{
    /// <summary>
    /// Окно администратора архивов: невосстановленные и восстановленные архивы реестра,
    /// восстановление и удаление восстановленных данных через ArcAdmin.
    /// </summary>
    public partial class MainForm : Form, IStatusBar
    {
        private DSManager _dsManager;
        private IArchiveAdmin _arcAdmin;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Logging is started first so that a failure to obtain the data manager just below can
            // be written to the log.
            LogService.Init("ArchiveAdmin.log");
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
            // The form passes itself as IStatusBar, so messages and progress reported by the core
            // land in lblStatus and pbProgress.
            _arcAdmin = new ArcAdmin(_dsManager, this);

            // Both views filter the same ArchivesTable on Restored, so a row with 0 or 1 shows in
            // exactly one grid and a row with any other value shows in neither.
            dgvArchives.DataSource = new DataView(_dsManager.ArchivesTable, "Restored=0", "", DataViewRowState.CurrentRows);
            dgvRestored.DataSource = new DataView(_dsManager.ArchivesTable, "Restored=1", "", DataViewRowState.CurrentRows);
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            Execute(_arcAdmin.Restore, dgvArchives);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Execute(_arcAdmin.DeleteRestoredData, dgvRestored);
        }

        /// <summary>
        /// Передает выбранные строки ядру, затем сохраняет реестр архивов и перечитывает его
        /// </summary>
        private void Execute(Action<List<DataGridViewRow>> action, DataGridView grid)
        {
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in grid.SelectedRows)
                selectedRows.Add(row);
            // With nothing selected the method returns before the save and refresh below.
            if (selectedRows.Count == 0)
                return;

            try
            {
                action(selectedRows);
            }
            catch (Exception ex)
            {
                // Errors are shown in the status label and logged, not rethrown, so the form stays
                // usable.
                WriteMessage("ОШИБКА: " + ex.Message);
                LogService.Write(ex.Message);
            }
            finally
            {
                // Saving and refreshing run even when the action threw, so whatever it changed
                // before failing is stored and the table is reread.
                _dsManager.SaveArchiveTable();
                _dsManager.Refresh();
            }
        }

        #region IStatusBar

        public void WriteMessage(string message)
        {
            lblStatus.Text = message;
        }

        public void SetProgressBarMaxValue(int maxValue)
        {
            pbProgress.Maximum = maxValue;
        }

        public void IncProgressBarValue()
        {
            // Increment stops at Maximum, so extra calls beyond the value set by
            // SetProgressBarMaxValue leave the bar full.
            pbProgress.Increment(1);
        }

        public void ResetProgressBarValue()
        {
            pbProgress.Value = 0;
        }

        #endregion
    }
}
