/*
 * Shows one of two dialogs, chosen by the constructor flag. With true, the user picks an account
 * from a list filled on Load and types a password; login() checks it and stores the chosen account
 * in Singleton<UserBaseCurrent>. With false, the form edits the server, database, user and
 * password of a MySQL connection string, so SetStrConnect should be called first to fill the
 * fields and set the base string that carries any other options. On OK, connection mode rebuilds
 * the string from the fields over that base and writes it through Crypto. In both modes
 * DialogResult becomes OK only when the check passes, so a failed attempt keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.Properties;

namespace TrackControl
{
    /// <summary>
    /// Вход в программу. Login(true) - выбор пользователя из users_list и ввод пароля;
    /// Login(false) - параметры подключения к базе данных (строка "CS" конфигурационного файла).
    /// </summary>
    public class Login : XtraForm
    {
        /// <summary>
        /// Set once in the constructor before InitializeComponent, which reads it to decide which
        /// rows to build, so the layout and the OK behaviour are fixed for the form's lifetime.
        /// </summary>
        private readonly bool _isLogin;
        /// <summary>
        /// Last connection string given or saved; getConnectParameters parses it first, so options
        /// other than the four edited fields carry over into the saved string.
        /// </summary>
        private string _strConnect = String.Empty;

        /// <summary>
        /// Пользователи users_list в порядке списка _usersBox; при пустом users_list в списке
        /// только администратор по умолчанию (UserBaseCurrent.SetDefault)
        /// </summary>
        private readonly List<UserBase> _users = new List<UserBase>();

        private TableLayoutPanel _table;
        private TextBox _serverBox;
        private ComboBox _dataBaseBox;
        private TextBox _userBox;
        private ComboBox _usersBox;
        private TextBox _passBox;
        private Button _okBtn;
        private Button _cancelBtn;

        public Login(bool isLogin)
        {
            _isLogin = isLogin;
            InitializeComponent();
        }

        /// <summary>
        /// Текущая строка подключения: заполняет поля окна параметров подключения
        /// </summary>
        public void SetStrConnect(string strConnect)
        {
            // Null becomes empty so parse always gets a string; in login mode only this stored
            // value is kept and no fields are filled.
            _strConnect = strConnect ?? String.Empty;

            if (_isLogin) return;

            // An unparseable string yields an empty builder, so the fields show empty text instead
            // of the dialog failing.
            MySqlConnectionStringBuilder builder = parse(_strConnect);
            _serverBox.Text = builder.Server;
            _dataBaseBox.Text = builder.Database;
            _userBox.Text = builder.UserID;
            _passBox.Text = builder.Password;
        }

        private static MySqlConnectionStringBuilder parse(string strConnect)
        {
            try
            {
                return new MySqlConnectionStringBuilder(strConnect);
            }
            catch (ArgumentException)
            {
                // строка не разбирается: поля остаются пустыми
                return new MySqlConnectionStringBuilder();
            }
        }

        private MySqlConnectionStringBuilder getConnectParameters()
        {
            MySqlConnectionStringBuilder builder = parse(_strConnect);
            // The four edited fields overwrite the parsed values; the password is not trimmed, so
            // leading or trailing spaces stay part of it.
            builder.Server = _serverBox.Text.Trim();
            builder.Database = _dataBaseBox.Text.Trim();
            builder.UserID = _userBox.Text.Trim();
            builder.Password = _passBox.Text;
            // MySql.Data 6.9 не читает описания процедур MariaDB (utf8mb3): параметры передаются по порядку
            builder.UseProcedureBodies = false;
            return builder;
        }

        #region Обработчики событий

        private void Login_Load(object sender, EventArgs e)
        {
            // Only the login dialog loads users; the connection dialog gets its values from
            // SetStrConnect.
            if (!_isLogin) return;

            foreach (UserBase ub in UserBaseProvider.GetList())
            {
                _users.Add(ub);
                _usersBox.Items.Add(ub.Name);
            }

            // With an empty users_list a single default administrator entry is shown; its index 0
            // equals _users.Count, which login() treats as the default account.
            if (_users.Count == 0)
            {
                _usersBox.Items.Add(Resources.Admin);
            }

            // Index 0 exists here in every case, because either users were added or the
            // administrator entry was.
            _usersBox.SelectedIndex = 0;
            _passBox.Focus();
        }

        /// <summary>
        /// Список баз данных сервера, заданного полями окна
        /// </summary>
        private void dataBaseBox_DropDown(object sender, EventArgs e)
        {
            // Database is cleared so the connection targets the server alone, letting the list be
            // read before a database is chosen.
            MySqlConnectionStringBuilder builder = getConnectParameters();
            builder.Database = String.Empty;
            _dataBaseBox.Items.Clear();

            try
            {
                // The driver is built from these parameters before GetDataBaseList is called; an
                // exception from either lands in the catch, is shown as a message, and leaves the
                // list empty.
                new DriverDb(builder.ConnectionString);

                foreach (UserBaseProvider.DataBaseName db in UserBaseProvider.GetDataBaseList())
                {
                    _dataBaseBox.Items.Add(db.NameDB);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Resources.ConnectParameter, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            if (_isLogin ? login() : saveConnectParameters())
            {
                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        /// <summary>
        /// Проверка пароля выбранного пользователя
        /// </summary>
        private bool login()
        {
            int index = _usersBox.SelectedIndex;
            bool valid;

            // An index past the loaded users can only be the default administrator entry; for
            // example, with an empty users_list, index 0 is not below Count 0, so SetDefault
            // checks the password.
            if (index < _users.Count)
            {
                UserBase ub = _users[index];
                valid = ub.Validate(ub.Id, _passBox.Text);
                // The current user is replaced only after a successful check.
                if (valid) Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            }
            else
            {
                valid = Singleton<UserBaseCurrent>.Instance.SetDefault(_passBox.Text);
            }

            if (!valid)
            {
                XtraMessageBox.Show(Resources.ErrorEntryUser, Resources.Login, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the password is cleared and refocused, and returning false keeps the
                // dialog open.
                _passBox.Text = String.Empty;
                _passBox.Focus();
            }

            return valid;
        }

        /// <summary>
        /// Запись параметров подключения в конфигурационный файл
        /// </summary>
        private bool saveConnectParameters()
        {
            string strConnect = getConnectParameters().ConnectionString;

            // If Crypto.isConnectString rejects the string, nothing is written and the dialog
            // stays open.
            if (!Crypto.isConnectString(strConnect))
            {
                XtraMessageBox.Show(Resources.NonValidateConnParam, Resources.ConnectParameter, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Crypto.WritingConnectString(strConnect);
            // Keeping the saved string means a later getConnectParameters starts from what was
            // written.
            _strConnect = strConnect;
            return true;
        }

        private void InitializeComponent()
        {
            this._table = new TableLayoutPanel();
            this._serverBox = new TextBox();
            this._dataBaseBox = new ComboBox();
            this._userBox = new TextBox();
            this._usersBox = new ComboBox();
            this._passBox = new TextBox();
            this._okBtn = new Button();
            this._cancelBtn = new Button();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // _table
            this._table.ColumnCount = 2;
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._table.Dock = DockStyle.Fill;
            this._table.Padding = new Padding(10);
            if (_isLogin)
            {
                addRow(Resources.SelectUser, this._usersBox);
            }
            else
            {
                addRow(Resources.NameServer, this._serverBox);
                addRow(Resources.NameDataBase, this._dataBaseBox);
                addRow(Resources.NameUser, this._userBox);
            }
            addRow(Resources.Password, this._passBox);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(this._cancelBtn);
            buttons.Controls.Add(this._okBtn);
            this._table.Controls.Add(buttons, 0, this._table.RowCount);
            this._table.SetColumnSpan(buttons, 2);
            this._table.RowCount++;
            // names
            this._serverBox.Name = "_serverBox";
            this._dataBaseBox.Name = "_dataBaseBox";
            this._userBox.Name = "_userBox";
            this._usersBox.Name = "_usersBox";
            this._passBox.Name = "_passBox";
            // _usersBox
            this._usersBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // _dataBaseBox
            this._dataBaseBox.DropDown += new EventHandler(this.dataBaseBox_DropDown);
            // _passBox
            this._passBox.UseSystemPasswordChar = true;
            // _okBtn
            this._okBtn.Text = "OK";
            this._okBtn.Click += new EventHandler(this.okBtn_Click);
            // _cancelBtn
            this._cancelBtn.DialogResult = DialogResult.Cancel;
            this._cancelBtn.Text = Resources.Cancel;
            // Login
            this.AcceptButton = this._okBtn;
            this.CancelButton = this._cancelBtn;
            this.ClientSize = new System.Drawing.Size(400, _isLogin ? 130 : 200);
            this.Controls.Add(this._table);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = _isLogin ? Resources.Login : Resources.ConnectParameter;
            this.Load += new EventHandler(this.Login_Load);
            this._table.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each call puts a label in column 0 and the editor in column 1 of the next free row and
        /// increments RowCount, so rows appear in call order; the button row in InitializeComponent
        /// follows the last one.
        /// </summary>
        private void addRow(string caption, Control editor)
        {
            editor.Dock = DockStyle.Fill;
            this._table.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft }, 0, this._table.RowCount);
            this._table.Controls.Add(editor, 1, this._table.RowCount);
            this._table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this._table.RowCount++;
        }
    }
}
