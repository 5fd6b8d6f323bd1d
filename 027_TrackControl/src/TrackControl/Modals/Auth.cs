/*
 * Shows a borderless login dialog that checks a login and password against the IAuthProvider
 * passed to the constructor. The outcome is reported through DialogResult: OK on a match, Abort
 * when the close label is clicked. The input table and the access-denied table share one area, and
 * showLoginPanel and showAccessDenied swap which one is visible. The single button changes role
 * with them, and it gets its first Click handler only when Load calls showLoginPanel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.Properties;

namespace TrackControl.Modals
{
    public class Auth : Form
    {
        /// <summary>
        /// Windows API message and hit-test codes: sent together, they make a press on the caption
        /// labels act like a press on a title bar, so the borderless form can be dragged.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        private IAuthProvider _provider;

        private IContainer components;
        private TableLayoutPanel mainTable;
        private Button _button;
        private Label capture;
        private Label closeLbl;
        private Label captureEnd;
        private Panel _panel;
        private TableLayoutPanel _inputTable;
        private Label loginLbl;
        private Label passLbl;
        private TextBox _loginBox;
        private TextBox _passBox;
        private TableLayoutPanel _deniedTable;
        private Label iconDenied;
        private Label deniedTextLbl;

        public Auth(IAuthProvider provider)
        {
            _provider = provider;

            InitializeComponent();

            init();
        }

        #region -- Events --

        private void Auth_Load(object sender, EventArgs e)
        {
            showLoginPanel();
        }

        private void capture_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released first so the press passes to the window drag instead
                // of staying with the label.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void closeLbl_Click(object sender, EventArgs e)
        {
           DialogResult = DialogResult.Abort;
           Close();
        }

        #endregion

        #region -- Private Methods --

        private void showAccessDenied()
        {
            _inputTable.Enabled = false;
            _inputTable.Dock = DockStyle.None;
            _inputTable.Visible = false;

            _deniedTable.Enabled = true;
            _deniedTable.Dock = DockStyle.Fill;
            _deniedTable.Visible = true;

            _button.Text = Resources.Modal_Auth_OneMore;
            // Removing one handler before adding the other makes the button run either the login
            // check or the return to the login panel, never both. Removing a handler that is not
            // attached does nothing.
            _button.Click -= login_Click;
            _button.Click += denied_Click;
        }

        private void showLoginPanel()
        {
            _deniedTable.Enabled = false;
            _deniedTable.Dock = DockStyle.None;
            _deniedTable.Visible = false;

            _inputTable.Enabled = true;
            _inputTable.Dock = DockStyle.Fill;
            _inputTable.Visible = true;

            _button.Text = Resources.Modal_Auth_ComeIn;
            _button.Click -= denied_Click;
            _button.Click += login_Click;

            _loginBox.Text = "";
            _passBox.Text = "";
            _loginBox.Focus();
        }

        #region -- Actions --

        private void login_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so an empty login goes straight to the denied panel without
            // asking the provider. An empty password is still passed on.
            if (validate() && _provider.IsValidLogin(_loginBox.Text, _passBox.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                showAccessDenied();
            }
        }

        private void denied_Click(object sender, EventArgs e)
        {
            showLoginPanel();
        }

        #endregion

        #region -- Controls --

        private bool validate()
        {
            if (_loginBox.Text.Length == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #endregion

        private void _passBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "\r")
            {
                // login_Click does not read its arguments, so passing nulls here works.
                login_Click(null, null);
            }
        }

        private void _loginBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "\r")
            {
                // Enter in the login field only moves focus to the password field; it does not
                // submit.
                _passBox.Focus();
            }
        }

        private void Auth_Shown(object sender, EventArgs e)
        {
            _loginBox.Focus();
        }

        void init()
        {
            Text = Resources.Modal_Auth_Caption;
            _button.Text = Resources.Modal_Auth_ComeIn;

            deniedTextLbl.Text = Resources.Modal_Auth_AccessDenied;

            loginLbl.Text = Resources.Login;
            passLbl.Text = Resources.Password;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Auth));
            mainTable = new TableLayoutPanel();
            _button = new Button();
            capture = new Label();
            closeLbl = new Label();
            captureEnd = new Label();
            _panel = new Panel();
            _deniedTable = new TableLayoutPanel();
            iconDenied = new Label();
            deniedTextLbl = new Label();
            _inputTable = new TableLayoutPanel();
            loginLbl = new Label();
            passLbl = new Label();
            _loginBox = new TextBox();
            _passBox = new TextBox();
            mainTable.SuspendLayout();
            _panel.SuspendLayout();
            _deniedTable.SuspendLayout();
            _inputTable.SuspendLayout();
            SuspendLayout();
            //
            // mainTable
            //
            mainTable.BackColor = Color.Transparent;
            mainTable.ColumnCount = 4;
            mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 61F));
            mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 29F));
            mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            mainTable.Controls.Add(_button, 1, 2);
            mainTable.Controls.Add(capture, 0, 0);
            mainTable.Controls.Add(closeLbl, 2, 0);
            mainTable.Controls.Add(captureEnd, 3, 0);
            mainTable.Controls.Add(_panel, 0, 1);
            mainTable.Dock = DockStyle.Fill;
            mainTable.Location = new Point(5, 0);
            mainTable.Name = "mainTable";
            mainTable.RowCount = 3;
            mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 144F));
            mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mainTable.Size = new Size(340, 215);
            mainTable.TabIndex = 0;
            //
            // _button
            //
            mainTable.SetColumnSpan(_button, 2);
            _button.Dock = DockStyle.Fill;
            _button.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            _button.ForeColor = Color.DarkBlue;
            _button.Location = new Point(245, 186);
            _button.Margin = new Padding(3, 10, 3, 5);
            _button.Name = "_button";
            _button.Size = new Size(84, 24);
            _button.TabIndex = 0;
            _button.Text = "Войти";
            _button.UseVisualStyleBackColor = true;
            //
            // capture
            //
            capture.AutoSize = true;
            mainTable.SetColumnSpan(capture, 2);
            capture.Dock = DockStyle.Fill;
            capture.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 204);
            capture.ForeColor = Color.White;
            capture.Location = new Point(3, 0);
            capture.Name = "capture";
            capture.Padding = new Padding(30, 0, 0, 0);
            capture.Size = new Size(297, 32);
            capture.TabIndex = 1;
            capture.Text = "TrackControl";
            capture.TextAlign = ContentAlignment.MiddleLeft;
            capture.MouseDown += capture_MouseDown;
            //
            // closeLbl
            //
            closeLbl.AutoSize = true;
            closeLbl.BackColor = Color.LightCyan;
            closeLbl.BorderStyle = BorderStyle.Fixed3D;
            closeLbl.Cursor = Cursors.Hand;
            closeLbl.Dock = DockStyle.Fill;
            closeLbl.Image = (Image)resources.GetObject("closeLbl.Image");
            closeLbl.Location = new Point(305, 2);
            closeLbl.Margin = new Padding(2, 2, 2, 15);
            closeLbl.Name = "closeLbl";
            closeLbl.Size = new Size(25, 15);
            closeLbl.TabIndex = 2;
            closeLbl.Click += closeLbl_Click;
            //
            // captureEnd
            //
            captureEnd.AutoSize = true;
            captureEnd.Dock = DockStyle.Fill;
            captureEnd.Location = new Point(332, 0);
            captureEnd.Margin = new Padding(0);
            captureEnd.Name = "captureEnd";
            captureEnd.Size = new Size(8, 32);
            captureEnd.TabIndex = 3;
            captureEnd.MouseDown += capture_MouseDown;
            //
            // _panel
            //
            mainTable.SetColumnSpan(_panel, 3);
            _panel.Controls.Add(_deniedTable);
            _panel.Controls.Add(_inputTable);
            _panel.Dock = DockStyle.Fill;
            _panel.Location = new Point(10, 32);
            _panel.Margin = new Padding(10, 0, 2, 0);
            _panel.Name = "_panel";
            _panel.Padding = new Padding(10, 0, 10, 0);
            _panel.Size = new Size(320, 144);
            _panel.TabIndex = 4;
            //
            // _deniedTable
            //
            _deniedTable.ColumnCount = 3;
            _deniedTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            _deniedTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48F));
            _deniedTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _deniedTable.Controls.Add(iconDenied, 1, 1);
            _deniedTable.Controls.Add(deniedTextLbl, 2, 1);
            _deniedTable.Location = new Point(171, 23);
            _deniedTable.Name = "_deniedTable";
            _deniedTable.RowCount = 3;
            _deniedTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 73F));
            _deniedTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            _deniedTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _deniedTable.Size = new Size(136, 77);
            _deniedTable.TabIndex = 1;
            //
            // iconDenied
            //
            iconDenied.AutoSize = true;
            iconDenied.Dock = DockStyle.Fill;
            iconDenied.Image = (Image)resources.GetObject("iconDenied.Image");
            iconDenied.Location = new Point(32, 73);
            iconDenied.Margin = new Padding(0);
            iconDenied.Name = "iconDenied";
            iconDenied.Size = new Size(48, 48);
            iconDenied.TabIndex = 0;
            //
            // deniedTextLbl
            //
            deniedTextLbl.AutoSize = true;
            deniedTextLbl.Dock = DockStyle.Fill;
            deniedTextLbl.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            deniedTextLbl.ForeColor = Color.Brown;
            deniedTextLbl.Location = new Point(80, 73);
            deniedTextLbl.Margin = new Padding(0);
            deniedTextLbl.Name = "deniedTextLbl";
            deniedTextLbl.Padding = new Padding(10, 0, 0, 0);
            deniedTextLbl.Size = new Size(56, 48);
            deniedTextLbl.TabIndex = 1;
            deniedTextLbl.Text = "Доступ запрещен";
            deniedTextLbl.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _inputTable
            //
            _inputTable.ColumnCount = 2;
            _inputTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 73F));
            _inputTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _inputTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _inputTable.Controls.Add(loginLbl, 0, 1);
            _inputTable.Controls.Add(passLbl, 0, 2);
            _inputTable.Controls.Add(_loginBox, 1, 1);
            _inputTable.Controls.Add(_passBox, 1, 2);
            _inputTable.Location = new Point(0, 3);
            _inputTable.Name = "_inputTable";
            _inputTable.RowCount = 4;
            _inputTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 77F));
            _inputTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            _inputTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            _inputTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _inputTable.Size = new Size(152, 138);
            _inputTable.TabIndex = 0;
            //
            // loginLbl
            //
            loginLbl.AutoSize = true;
            loginLbl.Dock = DockStyle.Fill;
            loginLbl.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            loginLbl.ForeColor = Color.Navy;
            loginLbl.Location = new Point(3, 77);
            loginLbl.Name = "loginLbl";
            loginLbl.Size = new Size(67, 26);
            loginLbl.TabIndex = 0;
            loginLbl.Text = "Логин:";
            loginLbl.TextAlign = ContentAlignment.MiddleLeft;
            //
            // passLbl
            //
            passLbl.AutoSize = true;
            passLbl.Dock = DockStyle.Fill;
            passLbl.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            passLbl.ForeColor = Color.Navy;
            passLbl.Location = new Point(3, 103);
            passLbl.Name = "passLbl";
            passLbl.Size = new Size(67, 26);
            passLbl.TabIndex = 1;
            passLbl.Text = "Пароль:";
            passLbl.TextAlign = ContentAlignment.MiddleLeft;
            //
            // _loginBox
            //
            _loginBox.Dock = DockStyle.Fill;
            _loginBox.Location = new Point(76, 80);
            _loginBox.MaxLength = 50;
            _loginBox.Name = "_loginBox";
            _loginBox.Size = new Size(73, 20);
            _loginBox.TabIndex = 2;
            _loginBox.KeyPress += _loginBox_KeyPress;
            //
            // _passBox
            //
            _passBox.Dock = DockStyle.Fill;
            _passBox.Location = new Point(76, 106);
            _passBox.MaxLength = 50;
            _passBox.Name = "_passBox";
            _passBox.Size = new Size(73, 20);
            _passBox.TabIndex = 3;
            _passBox.UseSystemPasswordChar = true;
            _passBox.KeyPress += _passBox_KeyPress;
            //
            // Auth
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.LightSteelBlue;
            BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(350, 225);
            ControlBox = false;
            Controls.Add(mainTable);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Auth";
            Padding = new Padding(5, 0, 5, 10);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TrackControl  Авторизация";
            TransparencyKey = Color.LightSteelBlue;
            Load += Auth_Load;
            Shown += Auth_Shown;
            mainTable.ResumeLayout(false);
            mainTable.PerformLayout();
            _panel.ResumeLayout(false);
            _deniedTable.ResumeLayout(false);
            _deniedTable.PerformLayout();
            _inputTable.ResumeLayout(false);
            _inputTable.PerformLayout();
            ResumeLayout(false);
        }
    }
}
