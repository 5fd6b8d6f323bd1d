using System.Windows.Forms;

namespace ArchiveAdmin
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.gbArchives = new System.Windows.Forms.GroupBox();
            this.gbRestored = new System.Windows.Forms.GroupBox();
            this.dgvArchives = new System.Windows.Forms.DataGridView();
            this.dgvRestored = new System.Windows.Forms.DataGridView();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.SuspendLayout();
            // 
            // dgvArchives
            // 
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID.Name = "clID";
            this.clID.DataPropertyName = "ID";
            this.clID.HeaderText = "ID";
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName.Name = "clName";
            this.clName.DataPropertyName = "Name";
            this.clName.HeaderText = "Архив";
            this.clStartDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStartDateTime.Name = "clStartDateTime";
            this.clStartDateTime.DataPropertyName = "StartDateTime";
            this.clStartDateTime.HeaderText = "Начало данных";
            this.clFinishDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFinishDateTime.Name = "clFinishDateTime";
            this.clFinishDateTime.DataPropertyName = "FinishDateTime";
            this.clFinishDateTime.HeaderText = "Окончание данных";
            this.dgvArchives.AutoGenerateColumns = false;
            this.dgvArchives.AllowUserToAddRows = false;
            this.dgvArchives.AllowUserToDeleteRows = false;
            this.dgvArchives.ReadOnly = true;
            this.dgvArchives.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvArchives.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvArchives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvArchives.Name = "dgvArchives";
            this.dgvArchives.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clID, this.clName, this.clStartDateTime, this.clFinishDateTime });
            // 
            // dgvRestored
            // 
            this.clIDR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIDR.Name = "clIDR";
            this.clIDR.DataPropertyName = "ID";
            this.clIDR.HeaderText = "ID";
            this.clNameR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clNameR.Name = "clNameR";
            this.clNameR.DataPropertyName = "Name";
            this.clNameR.HeaderText = "Архив";
            this.clStartDateTimeR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStartDateTimeR.Name = "clStartDateTimeR";
            this.clStartDateTimeR.DataPropertyName = "StartDateTime";
            this.clStartDateTimeR.HeaderText = "Начало данных";
            this.clFinishDateTimeR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFinishDateTimeR.Name = "clFinishDateTimeR";
            this.clFinishDateTimeR.DataPropertyName = "FinishDateTime";
            this.clFinishDateTimeR.HeaderText = "Окончание данных";
            this.dgvRestored.AutoGenerateColumns = false;
            this.dgvRestored.AllowUserToAddRows = false;
            this.dgvRestored.AllowUserToDeleteRows = false;
            this.dgvRestored.ReadOnly = true;
            this.dgvRestored.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRestored.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRestored.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRestored.Name = "dgvRestored";
            this.dgvRestored.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clIDR, this.clNameR, this.clStartDateTimeR, this.clFinishDateTimeR });
            // 
            // btnRestore
            // 
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Text = "Восстановить";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Удалить восстановленные данные";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // gbArchives
            // 
            this.gbArchives.Controls.Add(this.dgvArchives);
            this.gbArchives.Controls.Add(this.btnRestore);
            this.gbArchives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbArchives.Name = "gbArchives";
            this.gbArchives.Text = "Архивы";
            // 
            // gbRestored
            // 
            this.gbRestored.Controls.Add(this.dgvRestored);
            this.gbRestored.Controls.Add(this.btnDelete);
            this.gbRestored.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRestored.Name = "gbRestored";
            this.gbRestored.Text = "Восстановленные архивы";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.gbArchives);
            this.splitContainer.Panel2.Controls.Add(this.gbRestored);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus, this.pbProgress });
            this.statusStrip.Name = "statusStrip";
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pbProgress.Name = "pbProgress";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Администратор архивов данных таблицы DataGps";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox gbArchives;
        private System.Windows.Forms.GroupBox gbRestored;
        private System.Windows.Forms.DataGridView dgvArchives;
        private System.Windows.Forms.DataGridView dgvRestored;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar pbProgress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStartDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFinishDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIDR;
        private System.Windows.Forms.DataGridViewTextBoxColumn clNameR;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStartDateTimeR;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFinishDateTimeR;
    }
}
