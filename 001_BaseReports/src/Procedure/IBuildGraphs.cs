using LocalCache;
using TrackControl.Reports.Graph;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Построение кривых датчиков на графике отчетов
    /// </summary>
    public interface IBuildGraphs
    {
        void AddGraphFuel(object alg_type, IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row);
    }
}
