/*
 * Builds the main window. Its menu switches the content panel between the monitoring, reports and
 * settings modes, opens the Agro, route and motor depot windows, picks a skin and toggles the
 * notification service. Switching goes through setMode: the outgoing mode saves its layout and
 * unadvises, and the incoming one is advised with this window, places its view in the panel
 * through SetView, then restores its layout. Entries for notifications and modules appear only
 * when the current user's permissions allow them, checked once while the menu is built. Closing
 * the window sets the mode to null so the active mode is torn down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.Services;
using TrackControl.Notification;
using TrackControl.Online;
using TrackControl.Properties;
using TrackControl.Reports;
using TrackControl.Tuning;
using TrackControl.Zones.Tuning;
using MotorDepot;
using MotorDepot.MonitoringGps;

namespace TrackControl
{
    /// <summary>
    /// Главное окно: меню и режимы (IMode), вид текущего режима занимает окно под меню
    /// </summary>
    public class MainForm : XtraForm, IMainView
    {
        /// <summary>
        /// Created in the constructor rather than inline because its tunings are added there,
        /// including the zones tuning that needs AppModel's ZonesManager.
        /// </summary>
        private readonly TuningMode _tuningMode;
        /// <summary>
        /// Each mode object is created once and reused; setMode calls Advise on every entry, so a
        /// mode sets itself up again for each visit.
        /// </summary>
        private readonly OnlineMode _onlineMode = new OnlineMode();
        private readonly ReportsMode _reportsMode = new ReportsMode();
        private IMode _mode;
        /// <summary>
        /// The mode that was active before the current one; the settings mode returns to it when it
        /// raises LeavedOut.
        /// </summary>
        private IMode _previousMode;

        private MenuStrip _menu;
        private ToolStripMenuItem _notifications;
        private ToolStripMenuItem _noticesSettings;
        private ToolStripMenuItem _themes;
        private Panel _content;

        public MainForm()
        {
            // The saved skin is applied before the menu ticks its name
            UserLookAndFeel.Default.SetSkinStyle(SkinService.Get());

            InitializeComponent();

            _tuningMode = new TuningMode();
            _tuningMode.AddTuning(new UsersTuning());
            _tuningMode.AddTuning(new VehiclesTuning());
            _tuningMode.AddTuning(new DriversTuning());
            _tuningMode.AddTuning(new ZonesTuning(Singleton<AppModel>.Instance.ZonesManager));
            _tuningMode.LeavedOut += tuningMode_LeavedOut;

            UserBaseCurrent user = Singleton<UserBaseCurrent>.Instance;
            Text = String.Format("TrackControl - {0} ({1} / {2})", user.Name, user.Server, user.Database);
        }

        /// <summary>
        /// Вид режима в окне
        /// </summary>
        public void SetView(Control view)
        {
            // Setting Parent moves the control into the content panel; the view fills the panel
            // only through its own Dock setting.
            view.Parent = _content;
        }

        /// <summary>
        /// Переход в режим: текущий режим сохраняет вид и освобождает окно
        /// </summary>
        private void setMode(IMode mode)
        {
            // Choosing the current mode again does nothing, so its view is not rebuilt.
            if (_mode == mode) return;

            if (_mode != null)
            {
                _mode.SaveLayout();
                _mode.Unadvise();
            }

            // Saved before the switch so tuningMode_LeavedOut can go back; after going from
            // monitoring to settings, this holds the monitoring mode.
            _previousMode = _mode;
            _mode = mode;

            // A null target is allowed and leaves no mode active; closing the window uses this.
            if (_mode != null)
            {
                _mode.Advise(this);
                _mode.RestoreLayout();
            }
        }

        #region Обработчики событий

        private void tuningMode_LeavedOut()
        {
            // If settings was the first mode chosen, _previousMode is null, and leaving settings
            // clears the content with no mode active.
            setMode(_previousMode);
        }

        private void monitoring_Click(object sender, EventArgs e)
        {
            setMode(_onlineMode);
        }

        private void motoDeport_Click(object sender, EventArgs e)
        {
            // The module maps its vehicles and zones onto the application's models.
            EntityFrameworkModelConverter.VehiclesModel = Singleton<AppModel>.Instance.VehiclesModel;
            EntityFrameworkModelConverter.ZonesModel = Singleton<AppModel>.Instance.ZonesManager;
            // No setMode call here, so the current mode stays as it is while the module starts.
            Singleton<MDController>.Instance.Start();
        }

        private void reports_Click(object sender, EventArgs e)
        {
            setMode(_reportsMode);
        }

        private void settings_Click(object sender, EventArgs e)
        {
            setMode(_tuningMode);
        }

        private void vehicleSettings_Click(object sender, EventArgs e)
        {
            _tuningMode.SelectTuning(typeof(VehiclesTuning));
            setMode(_tuningMode);
        }

        private void driverSettings_Click(object sender, EventArgs e)
        {
            _tuningMode.SelectTuning(typeof(DriversTuning));
            setMode(_tuningMode);
        }

        private void zonesEditor_Click(object sender, EventArgs e)
        {
            _tuningMode.SelectTuning(typeof(ZonesTuning));
            setMode(_tuningMode);
        }

        private void theme_Click(object sender, EventArgs e)
        {
            // Only the theme items use this handler, so sender is one of them, and its text is the
            // skin name.
            ToolStripMenuItem chosen = (ToolStripMenuItem)sender;
            UserLookAndFeel.Default.SetSkinStyle(chosen.Text);
            SkinService.Save(chosen.Text);
            // Only the chosen item stays ticked.
            foreach (ToolStripMenuItem theme in _themes.DropDownItems)
                theme.Checked = theme == chosen;
        }

        /// <summary>
        /// Переключатель службы уведомлений: отмечен, пока она работает
        /// </summary>
        private void notifications_Click(object sender, EventArgs e)
        {
            // The service state is read again after the toggle, so the tick follows what the
            // service reports rather than what was requested.
            if (Singleton<AppModel>.Instance.Notifier.IsActive)
                Singleton<AppController>.Instance.StopNotifier();
            else
                Singleton<AppController>.Instance.RunNotifier();
            _notifications.Checked = Singleton<AppModel>.Instance.Notifier.IsActive;
        }

        private void noticesSettings_Click(object sender, EventArgs e)
        {
            using (NoticesForm form = new NoticesForm(Singleton<AppModel>.Instance.Notifier))
            {
                form.ShowDialog(this);
            }
            // The tick is read again once the dialog closes, so it follows the service state
            // whatever the dialog did.
            _notifications.Checked = Singleton<AppModel>.Instance.Notifier.IsActive;
        }

        private void agro_Click(object sender, EventArgs e)
        {
            // The static model slots are set before each form is created, so the module works with
            // the application's vehicles and zones.
            Agro.Documents.DocItem.VehiclesModel = Singleton<AppModel>.Instance.VehiclesModel;
            Agro.Documents.DocItem.ZonesModel = Singleton<AppModel>.Instance.ZonesManager;
            new Agro.AgroForm().Show();
        }

        private void routes_Click(object sender, EventArgs e)
        {
            Agro.Documents.DocItem.VehiclesModel = Singleton<AppModel>.Instance.VehiclesModel;
            Agro.Documents.DocItem.ZonesModel = Singleton<AppModel>.Instance.ZonesManager;
            // The as cast gives null if the zones manager does not implement ITreeModel<IZone>.
            BaseReports.Procedure.Algorithm.ZonesModel = Singleton<AppModel>.Instance.ZonesManager as ITreeModel<IZone>;
            // The geolocator singleton is assigned only when none is set, so an existing locator
            // is kept.
            if (BaseReports.Procedure.Algorithm.GeoLocator == null)
                BaseReports.Procedure.Algorithm.GeoLocator = Singleton<TrackControl.UkrGIS.SearchEngine.GeoLocator>.Instance;
            new Route.RouteForm().Show();
        }

        private void exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void about_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(
                String.Format("{0}\n\n{1} {2}\n{3}", Resources.Modal_About_Paragraph1,
                    Resources.Modal_About_Version, Application.ProductVersion, Resources.Modal_About_Copyright),
                Resources.Modal_About_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Leaving through setMode makes the active mode save its layout and unadvise before
            // the window goes away.
            setMode(null);
        }

        #endregion

        /// <summary>
        /// Builds the menu in code; the permission checks run here, so menu visibility reflects the
        /// user logged in when the window was created.
        /// </summary>
        private void InitializeComponent()
        {
            this._menu = new MenuStrip();
            this._content = new Panel();
            this._menu.SuspendLayout();
            this.SuspendLayout();
            // _menu
            bool notices = Singleton<UserBaseCurrent>.Instance.IsModuleVisible((int)TrackControlModules.Notifications);
            this._notifications = item(Resources.MainMenuNotifications, this.notifications_Click);
            this._notifications.Visible = notices;
            this._noticesSettings = item(Resources.MainMenuNoticesSettings, this.noticesSettings_Click);
            this._noticesSettings.Visible = notices;
            ToolStripMenuItem mode = menu(Resources.MainMenuMode,
                item(Resources.MainMenuModeMonitoring, this.monitoring_Click),
                item(Resources.Mode_Reports, this.reports_Click),
                this._notifications,
                item(Resources.MainMenuModeExit, this.exit_Click));
            // the settings mode stops the service and starts it again
            mode.DropDownOpening += delegate { this._notifications.Checked = Singleton<AppModel>.Instance.Notifier.IsActive; };
            this._menu.Items.Add(mode);
            this._themes = menu(Resources.MainMenuServicesThemes);
            foreach (SkinContainer skin in SkinManager.Default.Skins)
            {
                ToolStripMenuItem theme = item(skin.SkinName, this.theme_Click);
                theme.Checked = skin.SkinName == UserLookAndFeel.Default.SkinName;
                this._themes.DropDownItems.Add(theme);
            }
            this._menu.Items.Add(menu(Resources.MainMenuServices,
                item(Resources.MainMenuServicesSettings, this.settings_Click),
                item(Resources.MainMenuServicesVehicleSettings, this.vehicleSettings_Click),
                item(Resources.MainMenuServicesDriverSettings, this.driverSettings_Click),
                item(Resources.MainMenuServicesZonesEditor, this.zonesEditor_Click),
                this._themes,
                this._noticesSettings));
            ToolStripMenuItem modules = menu(Resources.MainMenuModules);
            if (Singleton<UserBaseCurrent>.Instance.IsModuleVisible((int)TrackControlModules.Agro))
                modules.DropDownItems.Add(item(Resources.MainMenuModulesAgro, this.agro_Click));
            if (Singleton<UserBaseCurrent>.Instance.IsModuleVisible((int)TrackControlModules.MotoDeport))
                modules.DropDownItems.Add(item(Resources.MainMenuModulesMotoDeport, this.motoDeport_Click));
            if (Singleton<UserBaseCurrent>.Instance.IsModuleVisible((int)TrackControlModules.Route))
                modules.DropDownItems.Add(item(Resources.MainMenuModulesRoutes, this.routes_Click));
            if (modules.DropDownItems.Count > 0) this._menu.Items.Add(modules);
            this._menu.Items.Add(menu(Resources.MainMenuHelp,
                item(Resources.MainMenuHelpAbout, this.about_Click)));
            this._menu.Name = "_menu";
            // _content
            this._content.Dock = DockStyle.Fill;
            this._content.Name = "_content";
            // MainForm
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this._content);
            this.Controls.Add(this._menu);
            this.MainMenuStrip = this._menu;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this._menu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates a submenu from the given items in order; with none it starts empty, as the
        /// themes and modules menus do before they are filled.
        /// </summary>
        private static ToolStripMenuItem menu(string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private static ToolStripMenuItem item(string text, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click);
        }
    }
}
