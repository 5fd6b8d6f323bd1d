using System.Windows.Forms;
using LocalCache;
using TrackControl.Reports.Graph;

namespace BaseReports.ReportsDE
{
    /// <summary>
    /// Основа отчетов на DevExpress: общий набор данных и график
    /// </summary>
    public class BaseControl : UserControl
    {
        public static cymerioDataSet Dataset { get; set; }
        public static IGraph Graph { get; set; }
    }
}
