using LocalCache;

namespace TrackControl.Reports
{
    /// <summary>
    /// Алгоритм отчета: выбор транспортного средства и расчет по его точкам
    /// </summary>
    public interface IAlgorithm
    {
        void SelectItem(cymerioDataSet.mobitelsRow m_row);
        void Run();
    }
}
