/*
 * Dialog in which the user ticks the event types to analyse. The grid is bound straight to the
 * shared Event table, so ticks change the rows at once. On closing, the form keeps them with
 * AcceptChanges when the result is OK and rolls them back with RejectChanges otherwise.
 */
namespace TrackControl.TtEvents.Settings
{
    using System;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using global::LocalCache;
    using TrackControl.TtEvents.LocalCache;
    using TrackControl.TtEvents.Properties;

    /// <summary>
    /// Выбор типов событий для анализа: Применить оставляет отметки, Отмена возвращает прежние
    /// </summary>
    internal class EventListForm : XtraForm
    {
        private readonly EventsDataSet dsEvents;
        private readonly DataGridView _grid;

        public EventListForm(cymerioDataSet dataSet)
        {
            dsEvents = EventsDataSetCreator.GetDataSet();

            Text = Resources.EventTypeRangeSettings;
            Name = "EventListForm";
            Size = new System.Drawing.Size(420, 420);
            StartPosition = FormStartPosition.CenterParent;

            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = "_grid"
            };
            // Only the check box column can be edited. AllowUserToAddRows and
            // AllowUserToDeleteRows keep the set of event types fixed.
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Analyse", DataPropertyName = "AnalysisEnable", HeaderText = Resources.Analyse, FillWeight = 25 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Description", DataPropertyName = "Description", HeaderText = Resources.EventDescription, ReadOnly = true });
            _grid.DataSource = dsEvents.Event;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = Resources.Cancel, Name = "_cancelBtn", DialogResult = DialogResult.Cancel };
            // Each button's DialogResult closes the dialog with that result, and AcceptButton and
            // CancelButton map Enter and Esc to them.
            Button apply = new Button { Text = Resources.Apply, Name = "_applyBtn", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(apply);
            AcceptButton = apply;
            CancelButton = cancel;

            Controls.Add(_grid);
            Controls.Add(buttons);
            FormClosing += form_Closing;
        }

        private void form_Closing(object sender, FormClosingEventArgs e)
        {
            // A tick still being edited in a cell is pushed first into the grid and then into the
            // DataRow. Without these two calls the last click could be missed by AcceptChanges or
            // RejectChanges.
            _grid.EndEdit();
            BindingContext[dsEvents.Event].EndCurrentEdit();
            if (DialogResult == DialogResult.OK)
                dsEvents.Event.AcceptChanges();
            else
                dsEvents.Event.RejectChanges();
        }
    }
}
