/*
 * Frameless shell of the settings mode. It has a top bar with exit and navigation-panel buttons
 * and a caption, a left navigation panel of links to settings pages, and a page area that shows
 * one page's view at a time. The form only raises events for its buttons and links and displays
 * what it is given. Its callers decide which page to show and whether access is granted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.Properties;

namespace TrackControl.Tuning
{
    /// <summary>
    /// Вид режима настроек: навигация по страницам настроек (ITuning) и текущая страница
    /// </summary>
    public class TuningForm : XtraForm
    {
        private Panel _navigation;
        private FlowLayoutPanel _commonItems;
        private Panel _top;
        private Button _returnBtn;
        private Button _switchBtn;
        private Label _captionLbl;
        private Panel _page;
        private Label _deniedLbl;
        private ToolTip _toolTip;

        public TuningForm()
        {
            InitializeComponent();
        }

        #region События

        public event VoidHandler AccessGranted;
        public event VoidHandler AccessDenied;
        public event VoidHandler ReturnClicked;
        public event VoidHandler SwitchClicked;
        public event Action<ITuning> LinkClicked;

        #endregion

        /// <summary>
        /// Ссылка на страницу настроек в разделе "Общие"
        /// </summary>
        public void AddCommonItem(ITuning tuning)
        {
            LinkLabel link = new LinkLabel
            {
                Text = tuning.Caption,
                AutoSize = true,
                Margin = new Padding(10, 5, 3, 5)
            };
            link.LinkClicked += delegate
            {
                // Copying the delegate first means a handler removed between the null check and
                // the call cannot cause a call on null.
                Action<ITuning> local = LinkClicked;
                if (local != null) local(tuning);
            };
            _commonItems.Controls.Add(link);
        }

        /// <summary>
        /// Показ страницы настроек
        /// </summary>
        public void SetTuning(ITuning tuning)
        {
            // Clear detaches the previous page's view without disposing it, so the same page
            // object can be shown again later.
            _page.Controls.Clear();
            tuning.View.Dock = DockStyle.Fill;
            tuning.View.Parent = _page;
            _captionLbl.Text = tuning.Caption;
        }

        /// <summary>
        /// Доступ к настройкам разрешен
        /// </summary>
        public void GrantAccess()
        {
            _deniedLbl.Visible = false;
            _page.Visible = true;
            raise(AccessGranted);
        }

        /// <summary>
        /// Доступ к настройкам запрещен
        /// </summary>
        public void DenyAccess()
        {
            _page.Visible = false;
            _navigation.Visible = false;
            _switchBtn.Enabled = false;
            _deniedLbl.Visible = true;
            raise(AccessDenied);
        }

        public void ShowNavigation()
        {
            _navigation.Visible = true;
        }

        public void HideNavigation()
        {
            _navigation.Visible = false;
        }

        private static void raise(VoidHandler handler)
        {
            if (handler != null) handler();
        }

        /// <summary>
        /// The page and the denied label are both docked to fill, and the calls that toggle them
        /// never leave both visible. The top bar is added last, so it docks first and takes the top
        /// edge.
        /// </summary>
        private void InitializeComponent()
        {
            this._navigation = new Panel();
            this._commonItems = new FlowLayoutPanel();
            this._top = new Panel();
            this._returnBtn = new Button();
            this._switchBtn = new Button();
            this._captionLbl = new Label();
            this._page = new Panel();
            this._deniedLbl = new Label();
            this._toolTip = new ToolTip();
            this.SuspendLayout();
            // _navigation
            this._navigation.Dock = DockStyle.Left;
            this._navigation.Width = 200;
            this._navigation.BorderStyle = BorderStyle.FixedSingle;
            this._navigation.Controls.Add(this._commonItems);
            this._navigation.Controls.Add(new Label
            {
                Text = Resources.Tuning_Chapters_Common,
                Dock = DockStyle.Top,
                Font = new Font(Font, FontStyle.Bold)
            });
            this._navigation.Visible = false;
            // _commonItems
            this._commonItems.Dock = DockStyle.Fill;
            this._commonItems.FlowDirection = FlowDirection.TopDown;
            // _top
            this._top.Dock = DockStyle.Top;
            this._top.Height = 34;
            this._top.Controls.Add(this._captionLbl);
            this._top.Controls.Add(this._switchBtn);
            this._top.Controls.Add(this._returnBtn);
            // _returnBtn
            this._returnBtn.Dock = DockStyle.Left;
            this._returnBtn.Width = 110;
            this._returnBtn.Text = Resources.Tuning_Exit;
            this._returnBtn.Click += delegate { raise(ReturnClicked); };
            // _switchBtn
            this._switchBtn.Dock = DockStyle.Left;
            this._switchBtn.Width = 140;
            this._switchBtn.Text = Resources.Tuning_NavPanel;
            this._toolTip.SetToolTip(this._switchBtn, Resources.Tuning_NavPanelHint);
            this._switchBtn.Click += delegate { raise(SwitchClicked); };
            // _captionLbl
            this._captionLbl.Dock = DockStyle.Fill;
            this._captionLbl.TextAlign = ContentAlignment.MiddleLeft;
            this._captionLbl.Padding = new Padding(10, 0, 0, 0);
            this._captionLbl.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            this._captionLbl.Text = Resources.Tuning_Settings;
            // _page
            this._page.Dock = DockStyle.Fill;
            this._page.Visible = false;
            // _deniedLbl
            this._deniedLbl.Dock = DockStyle.Fill;
            this._deniedLbl.TextAlign = ContentAlignment.MiddleCenter;
            this._deniedLbl.Text = Resources.Tuning_AccessDenied;
            this._deniedLbl.Visible = false;
            // TuningForm
            this.Controls.Add(this._page);
            this.Controls.Add(this._deniedLbl);
            this.Controls.Add(this._navigation);
            this.Controls.Add(this._top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TuningForm";
            this.Text = Resources.Tuning_Settings;
            this.ResumeLayout(false);
        }
    }
}
