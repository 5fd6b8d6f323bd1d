using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TrackControl.Notification.Properties;

namespace TrackControl.Notification
{
    /// <summary>
    /// Правила оповещения (добавление и изменение мастером, удаление, включение), журнал срабатываний
    /// с местоположением и общие настройки (NoticeSetItem). Работающий монитор после изменения правил
    /// перезапускается: правила он загружает только при запуске.
    /// </summary>
    public class NoticesForm : XtraForm
    {
        /// <summary>
        /// Can be null; NoticesChanged checks for it before restarting.
        /// </summary>
        private readonly NoticeMonitoring _monitor;
        private readonly NoticeSetItem _settings = new NoticeSetItem();

        public GridControl gcNotices;
        public GridView gvNotices;
        public SimpleButton sbAdd;
        public SimpleButton sbEdit;
        public SimpleButton sbDelete;
        public SimpleButton sbActive;

        public GridControl gcLog;
        public GridView gvLog;
        public DataGridView dgvLocation;
        public SimpleButton sbRead;
        public SimpleButton sbClearLog;
        public SimpleButton sbRefresh;

        public TextEdit teTimeForDelete;
        public TextEdit teTimeForControl;
        public TextEdit teTimePeriod;
        public SimpleButton sbSaveSettings;

        public NoticesForm(NoticeMonitoring monitor)
        {
            _monitor = monitor;
            InitializeComponent();
            LoadNotices();
            LoadLog();
            // The settings tab shows the current values when the form opens; only
            // sbSaveSettings_Click writes them back.
            teTimeForDelete.Text = _settings.TimeForDelete.ToString();
            teTimeForControl.Text = _settings.TimeForControl.ToString();
            teTimePeriod.Text = _settings.TimePeriod.ToString();
            // LogChanged is static, so the form must unsubscribe on close. Otherwise the event
            // keeps the closed form alive and LoadLog runs against disposed grids.
            NoticeMonitoring.LogChanged += LoadLog;
            FormClosed += delegate { NoticeMonitoring.LogChanged -= LoadLog; };
        }

        public void LoadNotices()
        {
            gcNotices.DataSource = NoticeProvider.GetNoticeList();
        }

        public void LoadLog()
        {
            DataTable log = NoticeProvider.GetLog();
            gcLog.DataSource = log;
            // the place follows the log grid's row through their one BindingContext;
            // Mono cannot bind the relation of an empty table
            dgvLocation.DataSource = log.Rows.Count == 0 ? null : log;
            dgvLocation.DataMember = "Местоположение";
        }

        /// <summary>Id правила выделенной строки, -1 если строки нет</summary>
        private int SelectedNoticeId()
        {
            if (gvNotices.SelectedRowsCount == 0) return -1;
            DataRow row = gvNotices.GetDataRow(gvNotices.GetSelectedRows()[0]);
            return row == null ? -1 : Convert.ToInt32(row["Id"]);
        }

        /// <summary>Правила загружаются монитором только при запуске</summary>
        private void NoticesChanged()
        {
            LoadNotices();
            // Stop then Start makes a running monitor reload the rules. A stopped monitor is left
            // stopped.
            if (_monitor != null && _monitor.IsActive)
            {
                _monitor.Stop();
                _monitor.Start();
            }
        }

        private void ShowWizard(NoticeItem ni)
        {
            // The wizard is disposed after the modal dialog. The rule list and monitor are
            // refreshed only when it closes with OK.
            using (NoticeWizard wizard = new NoticeWizard(ni))
            {
                if (wizard.ShowDialog(this) == DialogResult.OK)
                    NoticesChanged();
            }
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            ShowWizard(new NoticeItem());
        }

        private void sbEdit_Click(object sender, EventArgs e)
        {
            int id = SelectedNoticeId();
            // SelectedNoticeId gives -1 with no selection, so ids of zero or below open nothing.
            if (id > 0) ShowWizard(new NoticeItem(id, NoticeItem.LoadRegime.Events_ZonesBrief_Veh));
        }

        private void sbDelete_Click(object sender, EventArgs e)
        {
            int id = SelectedNoticeId();
            // The list and monitor are refreshed only when the delete reports success.
            if (id > 0 && NoticeProvider.DeleteRecord(id))
                NoticesChanged();
        }

        private void sbActive_Click(object sender, EventArgs e)
        {
            if (gvNotices.SelectedRowsCount == 0) return;
            DataRow row = gvNotices.GetDataRow(gvNotices.GetSelectedRows()[0]);
            // Toggles activity: writes 1 when the rule is currently inactive and 0 when it is
            // active.
            NoticeProvider.UpdateActivity(Convert.ToInt32(row["Id"]), Convert.ToBoolean(row["IsActive"]) ? 0 : 1);
            NoticesChanged();
        }

        private void sbRead_Click(object sender, EventArgs e)
        {
            // Every selected log row is marked as read, then the log is reloaded once.
            foreach (int handle in gvLog.GetSelectedRows())
                NoticeProvider.UpdateReading(Convert.ToInt32(gvLog.GetDataRow(handle)["Id"]));
            LoadLog();
        }

        private void sbClearLog_Click(object sender, EventArgs e)
        {
            NoticeProvider.ClearLog();
            LoadLog();
        }

        private void sbRefresh_Click(object sender, EventArgs e)
        {
            LoadLog();
        }

        private void sbSaveSettings_Click(object sender, EventArgs e)
        {
            int timeForDelete, timeForControl, timePeriod;
            // The non-short-circuit | runs all three TryParse calls, so each out variable is
            // assigned. Nothing is saved if any field is not an integer or the period is zero or
            // negative. Negative delete and control times pass.
            if (!Int32.TryParse(teTimeForDelete.Text, out timeForDelete) | !Int32.TryParse(teTimeForControl.Text, out timeForControl)
                | !Int32.TryParse(teTimePeriod.Text, out timePeriod) || timePeriod <= 0)
                return;
            _settings.TimeForDelete = timeForDelete;
            _settings.TimeForControl = timeForControl;
            _settings.TimePeriod = timePeriod;
        }

        private void InitializeComponent()
        {
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;

            TabPage page = new TabPage(Resources.NoticeMaster);
            gvNotices = grid(page, 40, 520, out gcNotices,
                new[] { "Id", "Title", "IsActive", "IsPopup", "CNT_VEH", "CNT_ZONE", "SPEED_MIN", "SPEED_MAX", "STOP", "LOSS_DATA", "LOSS_GPS" },
                new[] { "", Resources.Description, Resources.Active, Resources.NoticePopup, Resources.Vehicle, Resources.CHZ,
                        Resources.SpeedMin, Resources.SpeedMax, Resources.Stop, Resources.LossData, Resources.LossGPS });
            sbAdd = button(page, Resources.Add, 10, sbAdd_Click);
            sbEdit = button(page, Resources.Edit, 150, sbEdit_Click);
            sbDelete = button(page, Resources.Delete, 290, sbDelete_Click);
            sbActive = button(page, Resources.NoticeSwitch, 430, sbActive_Click);
            tabs.TabPages.Add(page);

            page = new TabPage(Resources.Notifications);
            gvLog = grid(page, 40, 400, out gcLog,
                new[] { "Id", "DateEvent", "NumberPlate", "Infor", "Speed", "IsRead" },
                new[] { "", Resources.Date, Resources.Number, Resources.Event, Resources.Speed, "Прочитано" });
            sbRead = button(page, "Прочитано", 10, sbRead_Click);
            sbClearLog = button(page, Resources.Delete, 150, sbClearLog_Click);
            sbRefresh = button(page, Resources.Refresh, 290, sbRefresh_Click);
            dgvLocation = new DataGridView();
            dgvLocation.ReadOnly = true;
            dgvLocation.AllowUserToAddRows = false;
            dgvLocation.RowHeadersVisible = false;
            dgvLocation.Location = new Point(10, 446);
            dgvLocation.Size = new Size(760, 110);
            dgvLocation.BindingContext = gvLog.Grid.BindingContext;
            page.Controls.Add(dgvLocation);
            tabs.TabPages.Add(page);

            page = new TabPage(Resources.NoticeSettings);
            teTimeForDelete = text(page, 20, Resources.TimeForDelete, "ч");
            teTimeForControl = text(page, 50, Resources.TimeForControl, "ч");
            teTimePeriod = text(page, 80, Resources.TimePeriod, "с");
            sbSaveSettings = button(page, "Сохранить", 10, sbSaveSettings_Click);
            sbSaveSettings.Top = 120;
            tabs.TabPages.Add(page);

            Controls.Add(tabs);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Name = "NoticesForm";
            Text = Resources.Notice;
        }

        private static GridView grid(TabPage page, int top, int height, out GridControl gc, string[] fields, string[] captions)
        {
            GridView gv = new GridView();
            // fields and captions are paired by index, so captions must be at least as long as
            // fields.
            for (int i = 0; i < fields.Length; i++)
            {
                GridColumn column = new GridColumn();
                column.FieldName = fields[i];
                column.Caption = captions[i];
                // Id columns are kept in the grid but hidden, which is why their captions are
                // empty.
                column.Visible = fields[i] != "Id";
                gv.Columns.Add(column);
            }
            gc = new GridControl();
            gc.Location = new Point(10, top);
            gc.Size = new Size(760, height);
            gc.MainView = gv;
            page.Controls.Add(gc);
            return gv;
        }

        private static SimpleButton button(TabPage page, string text, int left, EventHandler click)
        {
            SimpleButton sb = new SimpleButton();
            sb.Text = text;
            sb.Location = new Point(left, 8);
            sb.Size = new Size(130, 26);
            sb.Click += click;
            page.Controls.Add(sb);
            return sb;
        }

        private static TextEdit text(TabPage page, int top, string caption, string unit)
        {
            Label l = new Label();
            l.Text = caption;
            l.AutoSize = true;
            l.Location = new Point(10, top + 3);
            page.Controls.Add(l);
            TextEdit te = new TextEdit();
            te.Location = new Point(180, top);
            te.Width = 80;
            page.Controls.Add(te);
            Label u = new Label();
            u.Text = unit;
            u.AutoSize = true;
            u.Location = new Point(270, top + 3);
            page.Controls.Add(u);
            return te;
        }
    }
}
