/*
 * Shows a read-only grid of teletrack events under a toolbar with two buttons. Building the log
 * creates an EventCtrl over the loaded points and fills the log with EventLogGenerator. It then
 * binds the grid to the EventLog table of the shared EventsDataSet. The second button opens the
 * event type selection form.
 */
namespace TrackControl.TtEvents.EventLog
{
    using System;
    using System.Windows.Forms;

    using global::LocalCache;
    using TrackControl.TtEvents.LocalCache;
    using TrackControl.TtEvents.Properties;
    using TrackControl.TtEvents.Settings;

    /// <summary>
    /// Журнал событий телетреков режима отчетов: строится по загруженным точкам (dataview) для
    /// отмеченных типов событий
    /// </summary>
    public class EventLogPanel : UserControl
    {
        private readonly cymerioDataSet dsCymerio;
        private readonly DataGridView _grid;

        public EventLogPanel(cymerioDataSet dataSet)
        {
            dsCymerio = dataSet;
            Name = "EventLogPanel";

            ToolStrip tools = new ToolStrip { Name = "_tools" };
            tools.Items.Add(new ToolStripButton(Resources.BuildEventLog, null, delegate { BuildEventLog(); }) { Name = "_buildBtn" });
            tools.Items.Add(new ToolStripButton(Resources.SetupEventTypeRange, null, delegate { SetupEventTypeRange(); }) { Name = "_setupBtn" });

            // AutoGenerateColumns is off, so only the three columns added below appear, and
            // DataGpsId, MobitelId and EventMask stay hidden. Each column binds to the EventLog
            // column of the same name.
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = "_grid"
            };
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Vehicle", DataPropertyName = "Vehicle", HeaderText = Resources.Vehicle });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Time", DataPropertyName = "Time", HeaderText = Resources.EventDateTime });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Description", DataPropertyName = "Description", HeaderText = Resources.EventDescription });

            // The grid is added before the toolbar so that docking gives the toolbar its edge
            // first and the filling grid takes the remaining area.
            Controls.Add(_grid);
            Controls.Add(tools);
        }

        /// <summary>Журнал по загруженным данным</summary>
        public void BuildEventLog()
        {
            // the event types and their saved choice
            new EventCtrl(dsCymerio);
            new EventLogGenerator(dsCymerio).FillLog();
            // Clearing DataSource first makes the grid rebind, even though the same table instance
            // is assigned again.
            _grid.DataSource = null;
            _grid.DataSource = EventsDataSetCreator.GetDataSet().EventLog;
        }

        /// <summary>Выбор типов событий для анализа</summary>
        public void SetupEventTypeRange()
        {
            new EventCtrl(dsCymerio).ShowForm();
        }
    }
}
