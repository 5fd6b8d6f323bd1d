/*
 * Builds a drivers report for a date range. Run gets a per-driver summary table and a per-day
 * table from RepDriversData and links them by driver id in a DataSet relation. It then binds the
 * summary to the RepDriversView grid, with the day rows as a detail level. Status messages raised
 * by the data object during Run are passed on to this object's ChangeStatus subscribers. IsHasData
 * and ExportToExcel work on the result of the last Run.
 */
using System;
using System.Data;
using System.Windows.Forms;

using TrackControl.General;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using Agro.Properties;


namespace Agro.Reports.OrderReports
{
	public class RepDrivers : IReportItem
	{
		#region Implementation of TrackControl.General.IReportItem
		private Action<string, int> _changeStatus;
		public event Action<string, int> ChangeStatus
		{
			// Reads the current delegate, combines it with the new handler and swaps it in only if
			// the field is still unchanged; otherwise it retries, so subscribes made at the same
			// time on other threads are not lost.
			add
			{
				Action<string, int> notifyHandler = _changeStatus;
				Action<string, int> tmpHandler;
				do
				{
					tmpHandler = notifyHandler;
					Action<string, int> newHandler = (Action<string, int>)Delegate.Combine(
						tmpHandler, value);
					notifyHandler = System.Threading.Interlocked.CompareExchange
						(ref _changeStatus, newHandler, tmpHandler);
				} while (notifyHandler != tmpHandler);
			}
			// Uses the same compare-and-retry loop as add, removing the handler instead of
			// combining it.
			remove
			{
				Action<string, int> notifyHandler = _changeStatus;
				Action<string, int> tmpHandler;
				do
				{
					tmpHandler = notifyHandler;
					Action<string, int> newHandler = (Action<string, int>)Delegate.Remove(
						tmpHandler, value);
					notifyHandler = System.Threading.Interlocked.CompareExchange
						(ref _changeStatus, newHandler, tmpHandler);
				} while (notifyHandler != tmpHandler);
			}
		}
		private readonly String _caption = Resources.Driver;

		private readonly Image _largeImage = Shared.NoUser;
		
		private readonly Image _smallImage = Shared.NoUser;
		
		private readonly UserControl _dataViewer;
		
		private DataTable dtDrv;

		public RepDrivers()
		{
			_dataViewer = new RepDriversView {Dock = DockStyle.Fill};
		}

		public UserControl DataViewer
		{
			get { return _dataViewer; }
		}

		public string Caption
		{
			get
			{
				return _caption;
			}
		}

		public Control ParentDataViewer
		{
			set { _dataViewer.Parent = value; }
		}

		public Image LargeImage
		{
			get { return _largeImage; }
		}

		public Image SmallImage
		{
			get { return _smallImage; }
		}

		#endregion

		#region Run
		public void Run(DateTime begin, DateTime end)
		{
			var ds = new DataSet();

			var rdd = new RepDriversData();
			rdd.ChangeStatus += OnChangeStatus;
			// The summary table is kept in a field so IsHasData can report on it after Run
			// returns.
			dtDrv = rdd.GetDriversSummary(begin, end, "DrvsSummary");

            // With no summary rows, the day table is never fetched and the grid is cleared.
            if (dtDrv.Rows.Count > 0)
            {
                ds.Tables.Add(dtDrv);

                var dtDrivesDay = rdd.GetDriversDays(begin, end, "DrvsDays");
                ds.Tables.Add(dtDrivesDay);

                var parentCol = ds.Tables["DrvsSummary"].Columns["Id"];
                var childCol = ds.Tables["DrvsDays"].Columns["Id_driver"];
                // The relation name must match the level name registered for gvReportDetal below,
                // or the grid will not show day rows under each driver.
                ds.Relations.Add(Resources.Detail, parentCol, childCol);

                ((RepDriversView)_dataViewer).gcReport.DataSource = ds.Tables["DrvsSummary"];
                ((RepDriversView)_dataViewer).gcReport.ForceInitialize();
                ((RepDriversView)_dataViewer).gcReport.LevelTree.Nodes.Add(Resources.Detail, ((RepDriversView)_dataViewer).gvReportDetal);
                ((RepDriversView)_dataViewer).Begin = begin;
                ((RepDriversView)_dataViewer).End = end;
            }
            else
                ((RepDriversView)_dataViewer).gcReport.DataSource = null;

            rdd.ChangeStatus -= OnChangeStatus;
		}
		#endregion

		#region Report Has date of RepDrivers ?
		public bool IsHasData
		{
			// False before the first Run and after a Run whose summary came back empty.
			get { return (dtDrv != null && dtDrv.Rows.Count != 0); }
		}
		#endregion

		#region ExportToExcel
		public void ExportToExcel()
		{
			((RepDriversView)_dataViewer).ExportToExcel();
		}
		#endregion

        #region OnChangeStatus
        private void OnChangeStatus(string sMessage, int iValue)
        {
            // Copying to a local keeps a handler removed after the null check from causing a null
            // invocation.
            var handler = _changeStatus;
            if (handler != null)
                handler(sMessage, iValue);
        }
        #endregion
	}
}
