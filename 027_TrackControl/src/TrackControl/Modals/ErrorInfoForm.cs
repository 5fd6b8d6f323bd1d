/*
 * Shows an exception in a dialog where the user can switch between an intro label and a memo
 * holding the full stack trace, or save the details to a text file. The constructor builds the
 * designer controls, replaces their texts with resource strings, then creates the memo and opens
 * on the label view. The label and the memo take turns as the only content of the group panel, and
 * _isStackVisible records which one is there; the info button flips it. Saving reads the stored
 * exception directly, so it works from either view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.Properties;

namespace TrackControl.Modals
{
    public class ErrorInfoForm : XtraForm
    {
        private readonly Exception _exception;
        private MemoEdit _stackMemo;
        private IContainer components = null;
        /// <summary>
        /// True only while the memo is inside the panel; only showWelcome and showDetails write it.
        /// </summary>
        private bool _isStackVisible;
        private SimpleButton closeBtn;
        private SimpleButton infoBtn;
        private GroupControl panel;
        private LabelControl label;
        private SimpleButton saveBtn;
        private TableLayoutPanel table;

        public ErrorInfoForm(Exception ex)
        {
            _exception = ex;

            // Order matters: init and the panel caption need the designer controls, and
            // initStackMemo must run before showWelcome, which sets _stackMemo.Parent.
            InitializeComponent();
            init();
            // Replaces the designer caption "Exception Message" with the message followed by the
            // stack trace.
            panel.Text = _exception.Message + "\n" + _exception.StackTrace;
            initStackMemo(_exception);
            showWelcome();
        }

        #region Handlers

        private void _closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _infoBtn_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: the same button shows the trace or returns to the label, and its
            // text changes to match.
            if (_isStackVisible)
            {
                showWelcome();
                return;
            }
            showDetails();
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            saveErrorIntoFile();
        }

        #endregion

        #region Implementation

        private void initStackMemo(Exception ex)
        {
            // The memo is created with no parent; it appears only when showDetails places it in
            // the panel.
            _stackMemo = new MemoEdit {Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke};

            _stackMemo.Properties.BeginInit();
            var sb = new StringBuilder();
            // For an InvalidOperationException with message "Bad state", the memo starts
            // "System.InvalidOperationException: Bad state", then a blank line, "Stack Trace" and
            // the trace lines.
            sb.AppendFormat("{0}: {1}{2}",
                ex.GetType(), ex.Message, Environment.NewLine);
            sb.AppendLine();
            sb.AppendLine("Stack Trace");

            sb.AppendLine(ex.StackTrace);

            _stackMemo.Text = sb.ToString();
            _stackMemo.Properties.EndInit();
        }

        private void showWelcome()
        {
            _isStackVisible = false;
            infoBtn.Text = Resources.Modal_ErrorInfo_Details;
            // Removing the memo before adding the label keeps exactly one of them in the panel.
            _stackMemo.Parent = null;
            label.Parent = panel;
            ActiveControl = panel;
        }

        private void showDetails()
        {
            _isStackVisible = true;
            infoBtn.Text = Resources.Back;
            label.Parent = null;
            _stackMemo.Parent = panel;
            ActiveControl = panel;
        }

        private void saveErrorIntoFile()
        {
            using (var saveFd = new SaveFileDialog())
            {
                saveFd.Filter = @"Text file (*.txt)| *.txt";
                saveFd.FileName = "TrackControl Bug";
                // If the user cancels, the method returns without showing any message.
                if (DialogResult.OK != saveFd.ShowDialog()) return;
                // Save file
                try
                {
                    // The existing file is deleted because AppendText would otherwise add to its
                    // end; this way the report always starts from an empty file.
                    if (File.Exists(saveFd.FileName))
                    {
                        File.Delete(saveFd.FileName);
                    }

                    using (StreamWriter sw = File.AppendText(saveFd.FileName))
                    {
                        sw.WriteLine(" --------------------------------------------------- ");
                        sw.WriteLine("    Bug in TrackControl - {0}", Application.ProductVersion);
                        sw.WriteLine(" --------------------------------------------------- ");
                        sw.WriteLine();

                        sw.WriteLine("Message: \"{0}\"", _exception.Message);
                        sw.WriteLine();

                        sw.WriteLine("Stack Trace:");
                        sw.WriteLine(_exception.StackTrace);
                        sw.WriteLine();

                        sw.WriteLine(" --------------------------------------------------- ");
                        sw.WriteLine("Framework: {0}", Environment.Version);
                    }
                }
                catch (Exception ex)
                {
                    // A failed delete or write shows the error under the not-saved caption and
                    // returns, so the success message is skipped.
                    XtraMessageBox.Show(ex.Message, Resources.Modal_ErrorInfo_NotSaved);
                    return;
                }

                // Reached only after the writer has been disposed, so the file is complete when
                // success is reported.
                XtraMessageBox.Show(Resources.Modal_ErrorInfo_SuccessfullySaved);
            }
        }

        private void init()
        {
            // Replaces the literal Russian texts set in InitializeComponent.
            Text = Resources.Modal_ErrorInfo_Caption;
            closeBtn.Text = Resources.Close;
            infoBtn.Text = Resources.Modal_ErrorInfo_Details;
            saveBtn.Text = Resources.Modal_ErrorInfo_SaveToFile;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid layout: column 0 takes the remaining width and columns 1 and 2 are 100 px each; row
        /// 0 holds the panel across all three columns, and the 35 px row 1 holds the save, info and
        /// close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorInfoForm));
            this.table = new TableLayoutPanel();
            this.closeBtn = new SimpleButton();
            this.infoBtn = new SimpleButton();
            this.panel = new GroupControl();
            this.label = new LabelControl();
            this.saveBtn = new SimpleButton();
            this.table.SuspendLayout();
            this.panel.BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // table
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.table.Controls.Add(this.closeBtn, 2, 1);
            this.table.Controls.Add(this.infoBtn, 1, 1);
            this.table.Controls.Add(this.panel, 0, 0);
            this.table.Controls.Add(this.saveBtn, 0, 1);
            this.table.Dock = DockStyle.Fill;
            this.table.Location = new Point(10, 10);
            this.table.Name = "_table";
            this.table.RowCount = 2;
            this.table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.table.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.table.Size = new Size(422, 310);
            this.table.TabIndex = 0;
            // closeBtn
            this.closeBtn.Dock = DockStyle.Fill;
            this.closeBtn.Image = Shared.Cross;
            this.closeBtn.Location = new Point(327, 280);
            this.closeBtn.Margin = new Padding(5);
            this.closeBtn.Name = "_closeBtn";
            this.closeBtn.Size = new Size(90, 25);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = "Закрыть";
            this.closeBtn.Click += new EventHandler(this._closeBtn_Click);
            // infoBtn
            this.infoBtn.Dock = DockStyle.Fill;
            this.infoBtn.Image = Shared.Info;
            this.infoBtn.Location = new Point(227, 280);
            this.infoBtn.Margin = new Padding(5);
            this.infoBtn.Name = "_infoBtn";
            this.infoBtn.Size = new Size(90, 25);
            this.infoBtn.TabIndex = 1;
            this.infoBtn.Text = "Подробнее";
            this.infoBtn.Click += new EventHandler(this._infoBtn_Click);
            // panel
            this.panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel.Appearance.Options.UseBackColor = true;
            this.table.SetColumnSpan(this.panel, 3);
            this.panel.Controls.Add(this.label);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Margin = new Padding(0, 0, 0, 10);
            this.panel.Name = "_groupPanel";
            this.panel.Size = new Size(422, 265);
            this.panel.TabIndex = 2;
            this.panel.Text = "Exception Message";
            // label
            this.label.AllowHtmlString = true;
            this.label.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_label.Appearance.Image")));
            this.label.Appearance.Options.UseBackColor = true;
            this.label.Appearance.Options.UseImage = true;
            this.label.AutoSizeMode = LabelAutoSizeMode.None;
            this.label.Dock = DockStyle.Fill;
            this.label.ImageAlignToText = ImageAlignToText.LeftTop;
            this.label.Location = new Point(2, 22);
            this.label.Margin = new Padding(0);
            this.label.Name = "_label";
            this.label.Size = new Size(418, 241);
            this.label.TabIndex = 0;
            this.label.Text = resources.GetString("_label.Text");
            // saveBtn
            this.saveBtn.Dock = DockStyle.Left;
            this.saveBtn.Image = Shared.Save;
            this.saveBtn.Location = new Point(5, 280);
            this.saveBtn.Margin = new Padding(5);
            this.saveBtn.Name = "_saveBtn";
            this.saveBtn.Size = new Size(120, 25);
            this.saveBtn.TabIndex = 3;
            this.saveBtn.Text = "Сохранить в файл";
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            // ErrorInfoForm
            this.ClientSize = new Size(442, 330);
            this.Controls.Add(this.table);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(450, 1080);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(450, 365);
            this.Name = "ErrorInfoForm";
            this.Padding = new Padding(10);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = " Непредвиденная ошибка";
            this.table.ResumeLayout(false);
            this.panel.EndInit();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
