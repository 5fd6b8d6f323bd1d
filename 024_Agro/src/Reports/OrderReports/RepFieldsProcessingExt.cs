/*
 * Runs a date-range report on demand and shows the resulting table in a grid view. The view is
 * created once in the constructor, and every later member casts it back to
 * RepFieldsProcessingExtView to reach its grid. Run loads the data, binds it to the grid and
 * stores the range on the view. IsHasData and ExportToExcel read from whatever Run last bound.
 */
namespace Agro.Reports.OrderReports
{
	using System;
	using System.Windows;
	using System.Windows.Forms;
	using System.Drawing;
	using TrackControl.General;
    using TrackControl.General.DatabaseDriver;
    using TrackControl.General.DAL;

	public class RepFieldsProcessingExt : IReportItem
	{
		#region .ctor

		public RepFieldsProcessingExt()
		{
			// The view is docked to fill its parent, which is assigned later through
			// ParentDataViewer.
			_dataViewer = new RepFieldsProcessingExtView();
			_dataViewer.Dock = DockStyle.Fill;
            
		}

		#endregion

		#region IViewer impl

		public System.Windows.Forms.UserControl DataViewer
		{
			get
			{
				return _dataViewer;
			}
		}

		public string Caption
		{
			get
			{
				return _caption;
			}
		}

		public System.Windows.Forms.Control ParentDataViewer
		{
			set
			{
				_dataViewer.Parent = value;
			}
		}

		public Image LargeImage
		{
			get
			{
				return _largeImage;
			}
		}

		public Image SmallImage
		{
			get
			{
				return _smallImage;
			}
		}

		#endregion

		#region IReport impl

		public event Action<string, int> ChangeStatus;

		public void Run(DateTime begin, DateTime end)
		{
		    var report = new RepFieldsProcessingExtData();
		    // Loading runs synchronously on the calling thread. The begin and end values go
		    // unchanged to both the query and the view.
		    var data = report.GetData(begin, end);
		    ((RepFieldsProcessingExtView)_dataViewer).gcReport.DataSource = data;
		    ((RepFieldsProcessingExtView)_dataViewer).Begin = begin;
		    ((RepFieldsProcessingExtView)_dataViewer).End = end;
		}

		public bool IsHasData
		{
			get
			{
				// This stays false until Run has bound a table with at least one row.
				return ((RepFieldsProcessingExtView)_dataViewer).gvReport.RowCount > 0;
			}
		}

		public void ExportToExcel()
		{
			((RepFieldsProcessingExtView)_dataViewer).ExportToExcel();
		}

		#endregion

		#region Fields

		UserControl _dataViewer = null;
		/// <summary>
		/// The resource text takes Environment.NewLine as its {0} argument, so the caption can span
		/// two lines.
		/// </summary>
		readonly string _caption = string.Format(Agro.Properties.Resources.FieldsProcessingExt, Environment.NewLine);
		Image _largeImage = Shared.FieldsProcessing;
		Image _smallImage = Shared.FieldsProcessing;

		#endregion
	
	}
}
