/*
 * Tool window for building a route. It lists the points of a list supplied by the caller and turns
 * its buttons into events, leaving the map work to whoever subscribes. Create raises CreateRoute
 * only when there are at least two points, and Clear raises ClearRoute. Closing the window by any
 * means raises StopRoute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.Properties;

namespace TrackControl.Reports
{
    /// <summary>
    /// Окно построения маршрута: точки, отмеченные на карте (адрес, расстояние от первой), и команды.
    /// </summary>
    public class RouteCreater : XtraForm
    {
        private readonly ListView _points;
        private List<RoutePoint> _source;

        /// <summary>
        /// Each event is raised only when a handler is attached.
        /// </summary>
        public event MethodInvoker CreateRoute;
        public event MethodInvoker ClearRoute;
        public event MethodInvoker StopRoute;
        public event Action<int> ChangeMapSource;

        public RouteCreater()
        {
            Text = Resources.CreateRoute;
            Width = 420;
            Height = 300;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;

            Label hint = new Label { Text = Resources.CreateRouteMsg, Dock = DockStyle.Top, Height = 24 };
            _points = new ListView { Name = "_points", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            _points.Columns.Add(Resources.Point, 50);
            _points.Columns.Add(Resources.Location, 250);
            _points.Columns.Add("km", 70);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.Add(button("_createBtn", Resources.CreateRoute, create_Click));
            buttons.Controls.Add(button("_clearBtn", Resources.Clear, delegate { if (ClearRoute != null) ClearRoute(); }));
            // Stop only closes the window; StopRoute comes from the FormClosed handler, so the
            // window's close box also stops the route.
            buttons.Controls.Add(button("_stopBtn", Resources.Stop, delegate { Close(); }));

            Controls.Add(_points);
            Controls.Add(buttons);
            Controls.Add(hint);
            FormClosed += delegate { if (StopRoute != null) StopRoute(); };
        }

        public void SetDataSource(List<RoutePoint> points)
        {
            // The caller's list is stored as given. After changing it, the caller calls
            // RefreshDataSource to redraw the rows.
            _source = points;
            RefreshDataSource();
        }

        public void RefreshDataSource()
        {
            _points.BeginUpdate();
            // The rows are rebuilt from scratch. Numbering starts at 0, a null Location shows as
            // empty, and Distance is shown in its default string form.
            _points.Items.Clear();
            if (_source != null)
                for (int i = 0; i < _source.Count; i++)
                    _points.Items.Add(new ListViewItem(new[] { i.ToString(), _source[i].Location ?? "", _source[i].Distance.ToString() }));
            _points.EndUpdate();
        }

        private void create_Click(object sender, EventArgs e)
        {
            // A route needs at least two points; with none or one the user gets a message and no
            // event is raised.
            if (_source == null || _source.Count < 2)
            {
                XtraMessageBox.Show(Resources.Select2Points, Resources.CreateRoute, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (CreateRoute != null)
                CreateRoute();
        }

        private static SimpleButton button(string name, string text, EventHandler click)
        {
            SimpleButton b = new SimpleButton { Name = name, Text = text, AutoSize = true };
            b.Click += click;
            return b;
        }
    }
}
