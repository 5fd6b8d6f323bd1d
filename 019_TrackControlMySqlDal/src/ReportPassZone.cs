using System.Collections.Generic;
using TrackControl.General;

namespace ReportsOnPassengerTraffic
{
    /// <summary>
    /// Зона отчёта по пассажиропотоку: ссылка на контрольную зону.
    /// </summary>
    public class ReportPassZone : Entity
    {
        private int _zoneId;

        public ReportPassZone(int id, int zoneId)
        {
            Id = id;
            _zoneId = zoneId;
        }

        public int ZoneID
        {
            get { return _zoneId; }
            set { _zoneId = value; }
        }
    }

    /// <summary>
    /// Поставщик зон отчёта по пассажиропотоку.
    /// </summary>
    public interface IReportPassZonesProvider
    {
        IList<ReportPassZone> GetAll();
        bool Save(ReportPassZone entity);
        bool Delete(ReportPassZone entity);
    }
}
