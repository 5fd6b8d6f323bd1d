using System.Collections.Generic;

namespace ReportsOnPassengerTraffic
{
    /// <summary>
    /// Зоны, стоянки в которых не учитываются в отчете по пассажиропотоку (report_pass_zones)
    /// </summary>
    public class ReportPassZonesModel
    {
        private readonly IList<ReportPassZone> _repPassZones;

        public ReportPassZonesModel(IReportPassZonesProvider provider)
        {
            _repPassZones = provider.GetAll();
        }

        public IList<ReportPassZone> RepPassZones
        {
            get { return _repPassZones; }
        }
    }

    /// <summary>
    /// Итоги суточного отчета по пассажиропотоку одного транспортного средства
    /// </summary>
    public class PassTrafficDailyTotals
    {
        public float TotalDistance;
        public System.TimeSpan TotalDuration;
        public uint TotalPassCount;
        public float AvgPassCount;
    }
}
