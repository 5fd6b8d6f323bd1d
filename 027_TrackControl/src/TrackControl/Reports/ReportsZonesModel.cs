using System.Collections.Generic;
using TrackControl.General;

namespace TrackControl.Reports
{
    /// <summary>
    /// Зоны для алгоритмов отчетов (Algorithm.ZonesModel) из менеджера зон программы.
    /// В режиме отчетов нет дерева зон, поэтому текущей и отмеченных зон нет.
    /// </summary>
    public class ReportsZonesModel : ITreeModel<IZone>
    {
        private readonly IZonesManager _manager;

        public ReportsZonesModel(IZonesManager manager)
        {
            _manager = manager;
        }

        public IZone Current
        {
            get { return null; }
        }

        public IList<IZone> Checked
        {
            get { return new List<IZone>(); }
        }

        public IList<IZone> GetAll()
        {
            return _manager.Zones;
        }

        public IZone GetById(int id)
        {
            return _manager.GetById(id);
        }
    }
}
