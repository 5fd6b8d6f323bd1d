using System.Data;

namespace Agro
{
    /// <summary>
    /// Report source that returns its data as a single table.
    /// </summary>
    public interface IReport
    {
        /// <summary>
        /// Получение таблицы для отчета
        /// </summary>
        DataTable GetReport();
    }
}
