/*
 * Provides a driver, vehicle and aggregate work report item. The constructor creates the view, and
 * its Dock setting makes it fill whatever container ParentDataViewer assigns. Run reads the
 * selected driver from the view, gets the rows from RepDriversAgregatsWorksData.GetData and binds
 * them to the view's grid. Run also saves the dates, driver and table in fields. ExportToExcel
 * reads those fields, so it needs a prior Run; before any Run the table is null and the dates hold
 * their default values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using TrackControl.General;
using DevExpress.XtraReports.UI;

namespace Agro.Reports.OrderReports.DriversAgregatsWorks
{
    public class RepDriversAgregatsWorks : IReportItem
    {
        /// <summary>
        /// Backing delegate for ChangeStatus.
        /// </summary>
        private Action<string, int> _changeStatus;

        private readonly UserControl _dataViewer = null;

        // внутренние переменные
        private DataTable _dtContent;

        private DateTime _dateStart;
        private DateTime _dateEnd;
        private int _driverId;

        /// <summary>
        /// Each accessor reads the current delegate, builds the combined or reduced one and writes
        /// it only if the field still holds what was read. If another thread changed the field in
        /// between, it retries, so no subscription is lost.
        /// </summary>
        public event Action<string, int> ChangeStatus
        {
            add
            {
                Action<string, int> action = this._changeStatus;
                Action<string, int> action2;
                do
                {
                    action2 = action;
                    action = Interlocked.CompareExchange<Action<string, int>>(ref this._changeStatus, (Action<string, int>)Delegate.Combine(action2, value), action2);
                }
                while (action != action2);
            }
            remove
            {
                Action<string, int> action = this._changeStatus;
                Action<string, int> action2;
                do
                {
                    action2 = action;
                    action = Interlocked.CompareExchange<Action<string, int>>(ref this._changeStatus, (Action<string, int>)Delegate.Remove(action2, value), action2);
                }
                while (action != action2);
            }
        }

        private readonly string _caption = Properties.Resources.DriverVehicleAgregat;
        private readonly Image _largeImage = Shared.NoUser;
        private readonly Image _smallImage = Shared.NoUser;

        public RepDriversAgregatsWorks()
        {
            _dataViewer = new RepDriversAgregatsWorksView();
            _dataViewer.Dock = DockStyle.Fill;
        }

        public UserControl DataViewer { get { return _dataViewer; } }
        public string Caption { get { return _caption; } }
        public Control ParentDataViewer { set { _dataViewer.Parent = value; } }
        public Image LargeImage { get { return _largeImage; } }
        public Image SmallImage { get { return _smallImage; } }

        // формирование данных для вывода
        public void Run(DateTime begin, DateTime end)
        {
            _dateStart = begin;
            _dateEnd = end;
            // Saved for ExportToExcel, so the exported report uses the driver chosen at the last
            // Run.
            _driverId = ((RepDriversAgregatsWorksView)_dataViewer).Driver;
            
            // подготовка параметров
            RepDriversAgregatsWorksData data = new RepDriversAgregatsWorksData();

            _dtContent = data.GetData(begin, end, ((RepDriversAgregatsWorksView)_dataViewer).Driver);
            ((RepDriversAgregatsWorksView)_dataViewer).gcReport.DataSource = _dtContent;
            ((RepDriversAgregatsWorksView)_dataViewer).Begin = begin;
            ((RepDriversAgregatsWorksView)_dataViewer).End = end;
        }

        // проверка есть ли данные
        public bool IsHasData
        {
            // Counts rows in the grid view bound to the table, rather than rows in _dtContent.
            get { return ((RepDriversAgregatsWorksView)_dataViewer).gvReport.RowCount > 0; }
        }

        // выгрузка в EXCEL
        public void ExportToExcel()
        {
            // Builds the report from the last Run's saved driver, dates and table, then opens a
            // print preview rather than writing a file directly.
            XtraReport report = new ReportDrivers(_driverId, _dateStart, _dateEnd, _dtContent);
            report.ShowPreview();
        }

        private void OnChangeStatus(string sMessage, int iValue)
        {
            this._changeStatus(sMessage, iValue);
        }
    }
}
