using System.Collections.Generic;
using System.Windows.Forms;
using LocalCache;

namespace BaseReports
{
    /// <summary>
    /// Вкладка отчета в ReportsControl
    /// </summary>
    public interface IReportTabControl
    {
        string Caption { get; }
        Control Control { get; }

        /// <summary>
        /// Заголовок вкладки, если она выбрана, иначе пусто
        /// </summary>
        string CurrentActivateReport { get; set; }

        /// <summary>
        /// Выбор телетрека для расчета (отмечен в списке)
        /// </summary>
        void SelectItem(cymerioDataSet.mobitelsRow m_row);

        /// <summary>
        /// Показ результатов по телетреку
        /// </summary>
        void Select(cymerioDataSet.mobitelsRow m_row);

        void ClearReport();
        void EnableRun();
        void DisableRun();
        void SaveSetting();
    }

    /// <summary>
    /// Набор вкладок отчетов
    /// </summary>
    public interface IReportCollection
    {
        IEnumerator<IReportTabControl> GetEnumerator();
        void RemoveAll();
    }
}
