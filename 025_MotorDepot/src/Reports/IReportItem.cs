using System;
using System.Drawing;
using System.Windows.Forms;

namespace MotorDepot.Reports
{
    /// <summary>
    /// Отчет модуля: представление данных, расчет за период, экспорт в Excel.
    /// </summary>
    public interface IReportItem
    {
        event Action<string, int> ChangeStatus;
        UserControl DataViewer { get; }
        string Caption { get; }
        Control ParentDataViewer { set; }
        Image LargeImage { get; }
        Image SmallImage { get; }
        void Run(DateTime begin, DateTime end);
        bool IsHasData { get; }
        void ExportToExcel();
    }
}
