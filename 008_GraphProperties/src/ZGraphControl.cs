/*
 * Hosts a ZedGraph chart above a tool strip and implements IGraph for reports, plotting each named
 * series against a date X axis on either the left or the right Y axis. Curves are kept in a
 * dictionary by name, so adding a name again replaces its curve, and the two series menus can
 * toggle visibility; each curve's Tag holds its algorithm type. Shaded time boxes and arrow labels
 * are graph objects tagged with string constants, so the Clear methods can remove each kind on its
 * own. Adding a series does not repaint; callers finish with ShowSeries, which rescales the axes
 * and redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Graph.Properties;
using TrackControl.Reports;
using TrackControl.Reports.Graph;
using ZedGraph;

namespace Graph
{
    /// <summary>
    /// График отчетов на ZedGraph: ось X - время, кривые слева (L) и справа (R) под своими
    /// именами, вид алгоритма - метка кривой (Tag); области времени, опасные области и метки
    /// </summary>
    public class ZGraphControl : UserControl, IGraph
    {
        /// <summary>
        /// ClearRegion and ClearLabel remove graph objects whose Tag equals these strings. Time
        /// regions and danger regions share one tag, so they are cleared together.
        /// </summary>
        private const string RegionTag = "region";
        private const string LabelTag = "label";

        private readonly ZedGraphControl _zed;
        private readonly ToolStrip _tools;
        private readonly ToolStripDropDownButton _leftSeries;
        private readonly ToolStripDropDownButton _rightSeries;
        private readonly ToolStripButton _prompt;
        /// <summary>
        /// Holds each curve by name. SeriesIsShow reads it, addSeries uses it to replace a curve
        /// with the same name, and the series menus are built from it.
        /// </summary>
        private readonly Dictionary<string, LineItem> _series = new Dictionary<string, LineItem>();
        /// <summary>
        /// Only AddTimeRegion records its range here, and SellectZoom zooms to these ranges. Danger
        /// regions are drawn but not listed, so they never affect the zoom.
        /// </summary>
        private readonly List<KeyValuePair<DateTime, DateTime>> _regions = new List<KeyValuePair<DateTime, DateTime>>();

        public ZGraphControl()
        {
            _zed = new ZedGraphControl();
            _zed.Dock = DockStyle.Fill;
            // Point tooltips start on, which matches the initial prompt button text; switchPrompt
            // shows that same text for the on state.
            _zed.IsShowPointValues = true;
            _zed.PointValueEvent += pointValue;

            GraphPane pane = _zed.GraphPane;
            pane.Title.Text = "";
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Title.Text = Resources.ZGraphPaneXAxisScaleFormat;
            pane.XAxis.Scale.Format = "dd.MM HH:mm";
            pane.YAxis.Title.Text = Resources.ZGraphLeftSeries;
            pane.Y2Axis.Title.Text = Resources.ZGraphRightSeries;
            pane.Y2Axis.IsVisible = true;

            _leftSeries = new ToolStripDropDownButton(Resources.ZGraphLeftSeries);
            // Each menu is rebuilt every time it opens, so it lists the curves present at that
            // moment on its own axis side.
            _leftSeries.DropDownOpening += (s, e) => fillSeriesMenu(_leftSeries, false);
            _rightSeries = new ToolStripDropDownButton(Resources.ZGraphRightSeries);
            _rightSeries.DropDownOpening += (s, e) => fillSeriesMenu(_rightSeries, true);
            _prompt = new ToolStripButton(Resources.ZGraphTtButtonPromptOff);
            _prompt.Click += (s, e) => switchPrompt();

            ToolStripButton zoomFit = new ToolStripButton(Resources.ZGraphZoomFit);
            zoomFit.Click += (s, e) => ClearGraphZoom();
            ToolStripButton prevZoom = new ToolStripButton(Resources.ZGraphPrevZoom);
            prevZoom.Click += (s, e) => _zed.ZoomOut(_zed.GraphPane);
            ToolStripButton saveAs = new ToolStripButton(Resources.ZGraphSaveAs);
            saveAs.Click += (s, e) => _zed.SaveAs();

            _tools = new ToolStrip();
            _tools.Items.AddRange(new ToolStripItem[] { _leftSeries, _rightSeries, zoomFit, prevZoom, _prompt, saveAs });

            // The tool strip is added after the fill-docked chart, so WinForms docks the strip at
            // the top first and the chart fills only the rest.
            Controls.Add(_zed);
            Controls.Add(_tools);
        }

        /// <summary>
        /// Кривые графика по именам
        /// </summary>
        public CurveList Curves
        {
            get { return _zed.GraphPane.CurveList; }
        }

        #region IGraph

        /// <summary>
        /// Returns -1 when no series has that name, 1 when it is visible and 0 when it is hidden.
        /// </summary>
        public int SeriesIsShow(string name)
        {
            LineItem curve;
            if (!_series.TryGetValue(name, out curve))
                return -1;
            return curve.IsVisible ? 1 : 0;
        }

        public void ClearSeries()
        {
            _zed.GraphPane.CurveList.Clear();
            _series.Clear();
            _zed.Invalidate();
        }

        public void ClearGraphZoom()
        {
            // ZoomOutAll unwinds the zoom history. Turning MinAuto and MaxAuto back on drops a
            // fixed X range set by SellectZoom when AxisChange recomputes the axis from the data.
            _zed.ZoomOutAll(_zed.GraphPane);
            Scale x = _zed.GraphPane.XAxis.Scale;
            x.MinAuto = true;
            x.MaxAuto = true;
            _zed.AxisChange();
            _zed.Invalidate();
        }

        public void ClearRegion()
        {
            _zed.GraphPane.GraphObjList.RemoveAll(o => RegionTag.Equals(o.Tag));
            _regions.Clear();
            _zed.Invalidate();
        }

        public void ClearLabel()
        {
            _zed.GraphPane.GraphObjList.RemoveAll(o => LabelTag.Equals(o.Tag));
            _zed.Invalidate();
        }

        public void AddSeriesL(string name, Color color, double[] values, DateTime[] time, AlgorithmType type)
        {
            addSeries(name, color, values, time, type, true, false);
        }

        public void AddSeriesL(string name, Color color, double[] values, DateTime[] time, AlgorithmType type, bool shown)
        {
            addSeries(name, color, values, time, type, shown, false);
        }

        public void AddSeriesR(string name, Color color, double[] values, DateTime[] time, AlgorithmType type)
        {
            addSeries(name, color, values, time, type, true, true);
        }

        public void AddSeriesR(string name, Color color, double[] values, DateTime[] time, AlgorithmType type, bool shown)
        {
            addSeries(name, color, values, time, type, shown, true);
        }

        public void AddSeriesR(string name, Color color, float[] values, DateTime[] time, AlgorithmType type, bool shown)
        {
            // Widens each float value to double so all overloads share addSeries.
            addSeries(name, color, values.Select(v => (double)v).ToArray(), time, type, shown, true);
        }

        public void ShowSeries(string title)
        {
            _zed.GraphPane.Title.Text = title;
            // Series added through addSeries are not repainted by that call; this is the step that
            // rescales the axes and redraws after they are added.
            _zed.AxisChange();
            _zed.Invalidate();
        }

        public void AddTimeRegion(DateTime begin, DateTime end)
        {
            // An alpha of 60 keeps the shaded box translucent, so curves stay readable behind it.
            addRegion(begin, end, Color.FromArgb(60, Color.LightGreen));
            _regions.Add(new KeyValuePair<DateTime, DateTime>(begin, end));
        }

        public void AddDangerRegion(DateTime begin, DateTime end, Color color)
        {
            addRegion(begin, end, Color.FromArgb(60, color));
        }

        public void AddLabel(DateTime time, double beginValue, double pointValue, string text, Color color)
        {
            double x = new XDate(time);
            // Both ends of the arrow share one x, so it is vertical, running from beginValue up or
            // down to pointValue. The text is anchored by its bottom-left corner at the arrow tip.
            ArrowObj arrow = new ArrowObj(color, 10f, x, beginValue, x, pointValue);
            arrow.Tag = LabelTag;
            TextObj label = new TextObj(text, x, pointValue, CoordType.AxisXYScale, AlignH.Left, AlignV.Bottom);
            label.FontSpec.FontColor = color;
            label.FontSpec.Border.IsVisible = false;
            label.Tag = LabelTag;
            _zed.GraphPane.GraphObjList.Add(arrow);
            _zed.GraphPane.GraphObjList.Add(label);
            _zed.Invalidate();
        }

        /// <summary>
        /// Ось времени по добавленным областям времени
        /// </summary>
        public void SellectZoom()
        {
            if (_regions.Count == 0)
                return;
            DateTime begin = _regions.Min(r => r.Key);
            DateTime end = _regions.Max(r => r.Value);
            // The margin is a tenth of the covered span, but at least one minute. For regions from
            // 10:00 to 12:00 the margin is 12 minutes, so the axis shows 09:48 to 12:12. For a
            // 5-minute span a tenth is only 30 seconds, so one minute is used.
            TimeSpan margin = TimeSpan.FromTicks(Math.Max((end - begin).Ticks / 10, TimeSpan.TicksPerMinute));
            Scale x = _zed.GraphPane.XAxis.Scale;
            x.Min = new XDate(begin - margin);
            x.Max = new XDate(end + margin);
            _zed.AxisChange();
            _zed.Invalidate();
        }

        #endregion

        private void addSeries(string name, Color color, double[] values, DateTime[] time, AlgorithmType type, bool shown, bool right)
        {
            LineItem old;
            // Re-adding a name removes the old curve first, so the pane never holds two curves
            // under one name.
            if (_series.TryGetValue(name, out old))
                _zed.GraphPane.CurveList.Remove(old);

            PointPairList points = new PointPairList();
            // Only pairs present in both arrays are plotted. With 5 values and 3 times, 3 points
            // are drawn.
            for (int i = 0; i < Math.Min(values.Length, time.Length); i++)
                points.Add(new XDate(time[i]), values[i]);

            LineItem curve = _zed.GraphPane.AddCurve(name, points, color, SymbolType.None);
            curve.IsY2Axis = right;
            curve.IsVisible = shown;
            curve.Label.IsVisible = shown;
            curve.Tag = type;
            _series[name] = curve;
        }

        private void addRegion(DateTime begin, DateTime end, Color fill)
        {
            double x1 = new XDate(begin);
            double x2 = new XDate(end);
            // X is in time-scale units, while y 0 with height 1 is a chart fraction, so the box
            // always spans the full plot height. It is drawn behind the curves.
            BoxObj box = new BoxObj(x1, 0, x2 - x1, 1, Color.Empty, fill);
            box.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
            box.ZOrder = ZOrder.E_BehindCurves;
            box.IsClippedToChartRect = true;
            box.Tag = RegionTag;
            _zed.GraphPane.GraphObjList.Add(box);
            _zed.Invalidate();
        }

        private void fillSeriesMenu(ToolStripDropDownButton button, bool right)
        {
            button.DropDownItems.Clear();
            foreach (LineItem curve in _series.Values.Where(c => c.IsY2Axis == right))
            {
                // Each menu item's click handler works on the curve captured here.
                LineItem current = curve;
                ToolStripMenuItem item = new ToolStripMenuItem(curve.Label.Text);
                item.Checked = curve.IsVisible;
                item.Click += (s, e) =>
                {
                    current.IsVisible = !current.IsVisible;
                    // The legend entry is hidden and shown together with the curve.
                    current.Label.IsVisible = current.IsVisible;
                    _zed.AxisChange();
                    _zed.Invalidate();
                };
                button.DropDownItems.Add(item);
            }
        }

        private void switchPrompt()
        {
            _zed.IsShowPointValues = !_zed.IsShowPointValues;
            // The button text follows the new tooltip state, so it matches the text set in the
            // constructor.
            _prompt.Text = _zed.IsShowPointValues ? Resources.ZGraphTtButtonPromptOff : Resources.ZGraphTtButtonPromptOn;
        }

        private string pointValue(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair point = curve[iPt];
            DateTime time = XDate.XLDateToDateTime(point.X);
            // The date parts are passed as zero-padded strings, so single-digit days, months,
            // hours and minutes show two digits. The Y value uses "0.##", so 12.345 shows as
            // 12.35.
            string date = string.Format(Resources.ZGraphPointDateFormat, time.Day.ToString("00"), time.Month.ToString("00"),
                time.Year, time.Hour.ToString("00"), time.Minute.ToString("00"));
            return string.Format(Resources.ZGraphPrintf, curve.Label.Text, date, point.Y.ToString("0.##"), Environment.NewLine);
        }
    }
}
