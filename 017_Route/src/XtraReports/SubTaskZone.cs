/*
 * Fills a printable route-list section with the check-zone rows of one task, read through a
 * TaskItem that is disposed once they are loaded.
 */
using DevExpress.XtraReports.UI;

namespace Route.XtraReports
{
    /// <summary>
    /// Раздел печатной формы маршрутного листа: строки TaskItem.GetContent().
    /// </summary>
    public class SubTaskZone : XtraReport, Agro.XtraReports.ISubReport
    {
        public void Init(int Id_main)
        {
            DisplayName = Properties.Resources.CheckZones;
            using (TaskItem task = new TaskItem(Id_main))
            {
                DataSource = task.GetContent();
            }
        }
    }
}
