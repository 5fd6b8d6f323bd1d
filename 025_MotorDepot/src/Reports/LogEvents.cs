/*
 * Wraps the event-log report for the module's report list. The constructor builds a
 * RepLogEventsView docked to fill its parent. Run gets the period's rows from a new
 * RepLogEventsData, binds them to the view's grid and hands the interval to the view's period
 * label. ExportToExcel goes through the same view. IsHasData depends only on the rows of the
 * latest Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TrackControl.General;

namespace MotorDepot.Reports
{
    public class LogEvents : IReportItem
    {
        #region IReportItem

        private string _caption = "Журнал событий";

        public event Action<string, int> ChangeStatus;        

        private UserControl _dataViewer;        

        /// <summary>
        /// Created in the constructor and reused by every Run.
        /// </summary>
        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        public string Caption
        {
            get { return _caption; }
        }

        /// <summary>
        /// Only a setter: hosting the report means reparenting its viewer.
        /// </summary>
        public Control ParentDataViewer
        {
            set { _dataViewer.Parent = value; }
        }

        private Image _largeImage = Shared.TickBig;

        public Image LargeImage
        {
            get { return _largeImage; }
        }
        /// <summary>
        /// The same image serves both sizes.
        /// </summary>
        private Image _smallImage = Shared.TickBig;

        public Image SmallImage
        {
            get { return _smallImage; }
        }

        public void Run(DateTime begin, DateTime end)
        {
            // Each Run builds a new data object and replaces the stored rows.
            _reportData = new RepLogEventsData().GetData(begin, end);

            ((RepLogEventsView)DataViewer).gcView.DataSource = _reportData;

            // интервал
            ((RepLogEventsView)DataViewer).Begin = begin;
            ((RepLogEventsView)DataViewer).End = end;
        }

        /// <summary>
        /// Сформированы ли данные.
        /// </summary>
        private List<LogEventsFields> _reportData;

        public bool IsHasData
        {
            // False before any Run and after an empty result.
            get { return _reportData != null && _reportData.Count != 0; }
        }
        
        #endregion IReportItem

        public LogEvents()
        {
            // Run and ExportToExcel cast DataViewer to RepLogEventsView, so the viewer must stay of
            // that type.
            _dataViewer = new RepLogEventsView();
            _dataViewer.Dock = DockStyle.Fill;            
        }

        /// <summary>
        /// Экспорт в Excel.
        /// </summary>
        public void ExportToExcel()
        {
            ((RepLogEventsView)DataViewer).ExportToExcel();
        }
    }
}
