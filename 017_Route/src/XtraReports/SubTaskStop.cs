/*
 * Fills one section of a printed route sheet with the stop rows of a single task, loaded in Init.
 */
using DevExpress.XtraReports.UI;

namespace Route.XtraReports
{
    /// <summary>
    /// Раздел печатной формы маршрутного листа: строки TaskItem.GetStops().
    /// </summary>
    public class SubTaskStop : XtraReport, Agro.XtraReports.ISubReport
    {
        public void Init(int Id_main)
        {
            DisplayName = Properties.Resources.Stops;
            // The task is disposed when Init returns, so only the result of GetStops stays bound
            // as DataSource.
            using (TaskItem task = new TaskItem(Id_main))
            {
                DataSource = task.GetStops();
            }
        }
    }
}
