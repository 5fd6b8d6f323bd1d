/*
 * Fills a printable route-list section with the sensor rows of one task, read through a TaskItem
 * that is disposed once they are loaded.
 */
using DevExpress.XtraReports.UI;

namespace Route.XtraReports
{
    /// <summary>
    /// Раздел печатной формы маршрутного листа: строки TaskItem.GetSensors().
    /// </summary>
    public class SubTaskSensor : XtraReport, Agro.XtraReports.ISubReport
    {
        public void Init(int Id_main)
        {
            DisplayName = Properties.Resources.SensorEvents;
            using (TaskItem task = new TaskItem(Id_main))
            {
                DataSource = task.GetSensors();
            }
        }
    }
}
