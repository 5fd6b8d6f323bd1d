/*
 * A small tool-window form that edits three speed limits, each paired with a swatch color, and
 * reports user actions through three events. Callers load values through the LimitFirst,
 * LimitSecond and LimitThird setters and read them back through the getters. Any edit to a spin
 * box or swatch hides the start button and shows Apply and Cancel. Apply raises NewSettingsApplied
 * and Cancel raises NewSettingsCanceled, and both bring the start button back. The form keeps
 * edited values after Cancel, and IsStarted only swaps the start button's image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using TrackControl.General;

namespace TrackControl.Reports.SpeedAnalyzer
{
    public class SpeedAnalyzerView : XtraForm
    {
        private IContainer components;
        private TableLayoutPanel _mainTable;
        private SimpleButton _startBtn;
        private SimpleButton _applyBtn;
        private SimpleButton _cancelBtn;
        private GroupControl _panel;
        private TableLayoutPanel _table;
        private Label label1;
        private Label label2;
        private Label label3;
        private SpinEdit _limitFirstEdit;
        private SpinEdit _limitSecondEdit;
        private SpinEdit _limitThirdEdit;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label _colorFirstEdit;
        private Label _colorSecondEdit;
        private Label _colorThirdEdit;

        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers does not
        /// throw a null reference.
        /// </summary>
        public event MethodInvoker NewSettingsApplied = () => { };
        public event MethodInvoker NewSettingsCanceled = () => { };
        public event MethodInvoker SpeedModeChanged = () => { };

        public SpeedAnalyzerView()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it overwrites the designer's
            // hard-coded texts with resource strings.
            init();

            // The form opens idle, with only the start button visible.
            hideApplyCancelButtons();
        }

        /// <summary>
        /// The getter converts the spin box's decimal to float and pairs it with the swatch's
        /// background color, e.g. a value of 80 returns (80f, that color).
        /// </summary>
        public KeyValuePair<float, Color> LimitFirst
        {
            get { return new KeyValuePair<float, Color>(Convert.ToSingle(_limitFirstEdit.Value), _colorFirstEdit.BackColor); }
            set
            {
                // Detaching the handler keeps a programmatic load from showing Apply and Cancel.
                // Setting BackColor needs no detaching, because swatches react only to Click.
                _limitFirstEdit.EditValueChanging -= _limitEdit_EditValueChanging;
                _limitFirstEdit.Value = Convert.ToDecimal(value.Key);
                _colorFirstEdit.BackColor = value.Value;
                setNeutralFocus();
                _limitFirstEdit.EditValueChanging += _limitEdit_EditValueChanging;
            }
        }

        public KeyValuePair<float, Color> LimitSecond
        {
            get { return new KeyValuePair<float, Color>(Convert.ToSingle(_limitSecondEdit.Value), _colorSecondEdit.BackColor); }
            set
            {
                _limitSecondEdit.EditValueChanging -= _limitEdit_EditValueChanging;
                _limitSecondEdit.Value = Convert.ToDecimal(value.Key);
                _colorSecondEdit.BackColor = value.Value;
                setNeutralFocus();
                _limitSecondEdit.EditValueChanging += _limitEdit_EditValueChanging;
            }
        }

        public KeyValuePair<float, Color> LimitThird
        {
            get { return new KeyValuePair<float, Color>(Convert.ToSingle(_limitThirdEdit.Value), _colorThirdEdit.BackColor); }
            set
            {
                _limitThirdEdit.EditValueChanging -= _limitEdit_EditValueChanging;
                _limitThirdEdit.Value = Convert.ToDecimal(value.Key);
                _colorThirdEdit.BackColor = value.Value;
                setNeutralFocus();
                _limitThirdEdit.EditValueChanging += _limitEdit_EditValueChanging;
            }
        }

        /// <summary>
        /// This is write-only; it changes nothing but the start button's image.
        /// </summary>
        public bool IsStarted
        {
            set
            {
                _startBtn.Image = value ? Shared.Stop : Shared.Start;
            }
        }

        private void init()
        {
            _applyBtn.Text = TrackControl.Properties.Resources.Apply;

            _cancelBtn.Text = TrackControl.Properties.Resources.Cancel;

            _panel.Text = TrackControl.Properties.Resources.SpeedLimit;

            label1.Text = label2.Text = label3.Text = TrackControl.Properties.Resources.Before;

            label4.Text = label5.Text = label6.Text = TrackControl.Properties.Resources.SpeedUnit;

            this.Text = TrackControl.Properties.Resources.SpeedMode;
        }

        /// <summary>
        /// Снимает фокус с контрола
        /// </summary>
        private void idle_Click(object sender, EventArgs e)
        {
            setNeutralFocus();
        }

        /// <summary>
        /// The sender cast holds only because this handler is attached to the three swatch labels.
        /// If the dialog is cancelled, the color stays and the buttons do not change.
        /// </summary>
        private void _colorEdit_Click(object sender, EventArgs e)
        {
            setNeutralFocus();

            using (var dlg = new ColorDialog())
            {
                dlg.ShowHelp = false;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    var label = (Label)sender;
                    label.BackColor = dlg.Color;
                    showApplyCancelButtons();
                }
            }
        }

        /// <summary>
        /// This fires on each change attempt, including typing, and never cancels the change.
        /// </summary>
        private void _limitEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            showApplyCancelButtons();
        }

        private void _startBtn_Click(object sender, EventArgs e)
        {
            SpeedModeChanged();
        }

        private void _applyBtn_Click(object sender, EventArgs e)
        {
            // The buttons are restored before the event is raised, so handlers can read the values
            // through the getters.
            hideApplyCancelButtons();
            NewSettingsApplied();
            setNeutralFocus();
        }

        private void _cancelBtn_Click(object sender, EventArgs e)
        {
            hideApplyCancelButtons();
            // No values are restored here.
            NewSettingsCanceled();
        }

        /// <summary>
        /// Отображает кнопки выбора вариантов
        /// </summary>
        private void showApplyCancelButtons()
        {
            _startBtn.Visible = false;
            _applyBtn.Visible = true;
            _cancelBtn.Visible = true;
        }

        /// <summary>
        /// Скрывает кнопки выбора вариантов
        /// </summary>
        private void hideApplyCancelButtons()
        {
            _startBtn.Visible = true;
            _applyBtn.Visible = false;
            _cancelBtn.Visible = false;
        }

        /// <summary>
        /// Gives focus to the group panel, away from the spin editors.
        /// </summary>
        private void setNeutralFocus()
        {
            ActiveControl = _panel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The defaults are 40, 80 and 250 in steps of 5, each capped at 500, with green, yellow
        /// and red swatches. The start button and the Apply/Cancel pair share row 3, and only one
        /// set is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeedAnalyzerView));
            this._mainTable = new TableLayoutPanel();
            this._startBtn = new SimpleButton();
            this._applyBtn = new SimpleButton();
            this._cancelBtn = new SimpleButton();
            this._panel = new GroupControl();
            this._table = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this._limitFirstEdit = new SpinEdit();
            this._limitSecondEdit = new SpinEdit();
            this._limitThirdEdit = new SpinEdit();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this._colorFirstEdit = new Label();
            this._colorSecondEdit = new Label();
            this._colorThirdEdit = new Label();
            this._mainTable.SuspendLayout();
            ((ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._table.SuspendLayout();
            ((ISupportInitialize)(this._limitFirstEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this._limitSecondEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this._limitThirdEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainTable
            // 
            this._mainTable.BackColor = Color.Transparent;
            this._mainTable.ColumnCount = 7;
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this._mainTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this._mainTable.Controls.Add(this._startBtn, 1, 3);
            this._mainTable.Controls.Add(this._applyBtn, 3, 3);
            this._mainTable.Controls.Add(this._cancelBtn, 5, 3);
            this._mainTable.Controls.Add(this._panel, 1, 1);
            this._mainTable.Dock = DockStyle.Fill;
            this._mainTable.Location = new Point(0, 0);
            this._mainTable.Margin = new Padding(0);
            this._mainTable.Name = "_mainTable";
            this._mainTable.RowCount = 5;
            this._mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this._mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            this._mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this._mainTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this._mainTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._mainTable.Size = new Size(342, 159);
            this._mainTable.TabIndex = 0;
            this._mainTable.Click += new EventHandler(this.idle_Click);
            // 
            // _startBtn
            // 
            this._startBtn.Dock = DockStyle.Fill;
            this._startBtn.Image = ((Image)(resources.GetObject("_startBtn.Image")));
            this._startBtn.ImageLocation = ImageLocation.MiddleCenter;
            this._startBtn.Location = new Point(15, 120);
            this._startBtn.Margin = new Padding(5, 0, 0, 0);
            this._startBtn.Name = "_startBtn";
            this._startBtn.Size = new Size(75, 29);
            this._startBtn.TabIndex = 0;
            this._startBtn.Click += new EventHandler(this._startBtn_Click);
            // 
            // _applyBtn
            // 
            this._applyBtn.Dock = DockStyle.Fill;
            this._applyBtn.Location = new Point(192, 120);
            this._applyBtn.Margin = new Padding(0);
            this._applyBtn.Name = "_applyBtn";
            this._applyBtn.Size = new Size(75, 29);
            this._applyBtn.TabIndex = 1;
            this._applyBtn.Text = "Применить";
            this._applyBtn.Click += new EventHandler(this._applyBtn_Click);
            // 
            // _cancelBtn
            // 
            this._cancelBtn.Dock = DockStyle.Fill;
            this._cancelBtn.Location = new Point(272, 120);
            this._cancelBtn.Margin = new Padding(0, 0, 5, 0);
            this._cancelBtn.Name = "_cancelBtn";
            this._cancelBtn.Size = new Size(55, 29);
            this._cancelBtn.TabIndex = 2;
            this._cancelBtn.Text = "Отмена";
            this._cancelBtn.Click += new EventHandler(this._cancelBtn_Click);
            // 
            // _panel
            // 
            this._mainTable.SetColumnSpan(this._panel, 5);
            this._panel.Controls.Add(this._table);
            this._panel.Dock = DockStyle.Fill;
            this._panel.Location = new Point(13, 8);
            this._panel.Name = "_panel";
            this._panel.Size = new Size(316, 104);
            this._panel.TabIndex = 3;
            this._panel.Text = "Скоростные границы";
            this._panel.Click += new EventHandler(this.idle_Click);
            // 
            // _table
            // 
            this._table.BackColor = Color.Transparent;
            this._table.ColumnCount = 6;
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 43F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 52F));
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this._table.Controls.Add(this.label1, 1, 1);
            this._table.Controls.Add(this.label2, 1, 2);
            this._table.Controls.Add(this.label3, 1, 3);
            this._table.Controls.Add(this._limitFirstEdit, 2, 1);
            this._table.Controls.Add(this._limitSecondEdit, 2, 2);
            this._table.Controls.Add(this._limitThirdEdit, 2, 3);
            this._table.Controls.Add(this.label4, 3, 1);
            this._table.Controls.Add(this.label5, 3, 2);
            this._table.Controls.Add(this.label6, 3, 3);
            this._table.Controls.Add(this._colorFirstEdit, 5, 1);
            this._table.Controls.Add(this._colorSecondEdit, 5, 2);
            this._table.Controls.Add(this._colorThirdEdit, 5, 3);
            this._table.Dock = DockStyle.Fill;
            this._table.Location = new Point(2, 22);
            this._table.Name = "_table";
            this._table.RowCount = 5;
            this._table.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this._table.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33332F));
            this._table.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            this._table.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            this._table.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this._table.Size = new Size(312, 80);
            this._table.TabIndex = 0;
            this._table.Click += new EventHandler(this.idle_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(5, 5);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(34, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "До";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(5, 28);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(34, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "До";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(5, 51);
            this.label3.Margin = new Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(34, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "До";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _limitFirstEdit
            // 
            this._limitFirstEdit.Dock = DockStyle.Fill;
            this._limitFirstEdit.EditValue = new decimal(new int[] { 40, 0, 0, 0 });
            this._limitFirstEdit.Location = new Point(42, 8);
            this._limitFirstEdit.Name = "_limitFirstEdit";
            this._limitFirstEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this._limitFirstEdit.Properties.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this._limitFirstEdit.Properties.Mask.EditMask = "N00";
            this._limitFirstEdit.Properties.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
            this._limitFirstEdit.Size = new Size(63, 20);
            this._limitFirstEdit.TabIndex = 3;
            this._limitFirstEdit.EditValueChanging += new ChangingEventHandler(this._limitEdit_EditValueChanging);
            // 
            // _limitSecondEdit
            // 
            this._limitSecondEdit.Dock = DockStyle.Fill;
            this._limitSecondEdit.EditValue = new decimal(new int[] { 80, 0, 0, 0 });
            this._limitSecondEdit.Location = new Point(42, 31);
            this._limitSecondEdit.Name = "_limitSecondEdit";
            this._limitSecondEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this._limitSecondEdit.Properties.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this._limitSecondEdit.Properties.Mask.EditMask = "N00";
            this._limitSecondEdit.Properties.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
            this._limitSecondEdit.Size = new Size(63, 20);
            this._limitSecondEdit.TabIndex = 4;
            this._limitSecondEdit.EditValueChanging += new ChangingEventHandler(this._limitEdit_EditValueChanging);
            // 
            // _limitThirdEdit
            // 
            this._limitThirdEdit.Dock = DockStyle.Fill;
            this._limitThirdEdit.EditValue = new decimal(new int[] { 250, 0, 0, 0 });
            this._limitThirdEdit.Location = new Point(42, 54);
            this._limitThirdEdit.Name = "_limitThirdEdit";
            this._limitThirdEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this._limitThirdEdit.Properties.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this._limitThirdEdit.Properties.Mask.EditMask = "N00";
            this._limitThirdEdit.Properties.MaxValue = new decimal(new int[] { 500, 0, 0, 0 });
            this._limitThirdEdit.Size = new Size(63, 20);
            this._limitThirdEdit.TabIndex = 5;
            this._limitThirdEdit.EditValueChanging += new ChangingEventHandler(this._limitEdit_EditValueChanging);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(108, 5);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "км/ч";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(108, 28);
            this.label5.Margin = new Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(43, 23);
            this.label5.TabIndex = 7;
            this.label5.Text = "км/ч";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Location = new Point(108, 51);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(43, 23);
            this.label6.TabIndex = 8;
            this.label6.Text = "км/ч";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _colorFirstEdit
            // 
            this._colorFirstEdit.AutoSize = true;
            this._colorFirstEdit.BackColor = Color.Green;
            this._colorFirstEdit.BorderStyle = BorderStyle.FixedSingle;
            this._colorFirstEdit.Cursor = Cursors.Hand;
            this._colorFirstEdit.Dock = DockStyle.Fill;
            this._colorFirstEdit.Location = new Point(263, 8);
            this._colorFirstEdit.Margin = new Padding(3, 3, 10, 3);
            this._colorFirstEdit.Name = "_colorFirstEdit";
            this._colorFirstEdit.Size = new Size(39, 17);
            this._colorFirstEdit.TabIndex = 9;
            this._colorFirstEdit.Click += new EventHandler(this._colorEdit_Click);
            // 
            // _colorSecondEdit
            // 
            this._colorSecondEdit.AutoSize = true;
            this._colorSecondEdit.BackColor = Color.Yellow;
            this._colorSecondEdit.BorderStyle = BorderStyle.FixedSingle;
            this._colorSecondEdit.Cursor = Cursors.Hand;
            this._colorSecondEdit.Dock = DockStyle.Fill;
            this._colorSecondEdit.Location = new Point(263, 31);
            this._colorSecondEdit.Margin = new Padding(3, 3, 10, 3);
            this._colorSecondEdit.Name = "_colorSecondEdit";
            this._colorSecondEdit.Size = new Size(39, 17);
            this._colorSecondEdit.TabIndex = 10;
            this._colorSecondEdit.Click += new EventHandler(this._colorEdit_Click);
            // 
            // _colorThirdEdit
            // 
            this._colorThirdEdit.AutoSize = true;
            this._colorThirdEdit.BackColor = Color.Red;
            this._colorThirdEdit.BorderStyle = BorderStyle.FixedSingle;
            this._colorThirdEdit.Cursor = Cursors.Hand;
            this._colorThirdEdit.Dock = DockStyle.Fill;
            this._colorThirdEdit.Location = new Point(263, 54);
            this._colorThirdEdit.Margin = new Padding(3, 3, 10, 3);
            this._colorThirdEdit.Name = "_colorThirdEdit";
            this._colorThirdEdit.Size = new Size(39, 17);
            this._colorThirdEdit.TabIndex = 11;
            this._colorThirdEdit.Click += new EventHandler(this._colorEdit_Click);
            // 
            // SpeedAnalyzerView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(342, 159);
            this.Controls.Add(this._mainTable);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new Size(400, 250);
            this.MinimumSize = new Size(320, 185);
            this.Name = "SpeedAnalyzerView";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Скоростной режим";
            this._mainTable.ResumeLayout(false);
            ((ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((ISupportInitialize)(this._limitFirstEdit.Properties)).EndInit();
            ((ISupportInitialize)(this._limitSecondEdit.Properties)).EndInit();
            ((ISupportInitialize)(this._limitThirdEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
