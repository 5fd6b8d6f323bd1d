using System.Collections.Generic;
using System.Linq;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.MySqlDal;
using TrackControl.Online;

namespace MotorDepot.MonitoringGps
{
    /// <summary>
    /// Слежение модуля: опрос онлайн-данных транспорта (TrackControl.Online.OnlineController), проверка
    /// открытых заказ-нарядов по каждой новой точке и перерисовка карты. Свой контекст модели для онлайна.
    /// </summary>
    public class OnlineController : Singleton<OnlineController>, ITreeModel<OnlineVehicle>
    {
        /// <summary>Интервал опроса онлайн-данных, мс.</summary>
        const int PollInterval = 5000;

        private TrackControl.Online.OnlineController _online;
        private readonly List<OrderRecordPointChecker> _checkers = new List<OrderRecordPointChecker>();
        private List<OnlineVehicle> _onlineVehicles = new List<OnlineVehicle>();
        /// <summary>LogID последней точки транспорта, переданной чекерам.</summary>
        private readonly Dictionary<OnlineVehicle, int> _lastLogIds = new Dictionary<OnlineVehicle, int>();

        public int Tail { get; set; }

        /// <summary>Новые онлайн-данные получены и обработаны.</summary>
        public event VoidHandler DrawVehicles;

        public MotorDepotEntities ContextMotorDepotOnline { get; private set; }

        public List<OnlineVehicle> OnlineVehicles
        {
            get { return _onlineVehicles; }
            set { _onlineVehicles = value ?? new List<OnlineVehicle>(); }
        }

        public void CreateContext()
        {
            if (ContextMotorDepotOnline != null) ContextMotorDepotOnline.Dispose();
            ContextMotorDepotOnline = new MotorDepotEntities(MDController.ModelConString);
        }

        /// <summary>Останавливает опрос, забывает транспорт и отслеживаемые заказы.</summary>
        public void Clear()
        {
            Stop();
            _onlineVehicles = new List<OnlineVehicle>();
            _checkers.Clear();
            _lastLogIds.Clear();
        }

        /// <summary>Отслеживать строку заказа (чекер зоны объекта).</summary>
        internal void AddChecker(OrderRecordPointChecker checker)
        {
            _checkers.Add(checker);
        }

        internal IList<OrderRecordPointChecker> Checkers
        {
            get { return _checkers; }
        }

        public void Start()
        {
            Stop();
            _online = new TrackControl.Online.OnlineController(this, Tail, PollInterval,
                new OnlineDataProvider(new DbCommon(TrackControl.General.DatabaseDriver.DriverDb.ConnectionString)));
            _online.Handled += OnHandled;
            _online.Start();
        }

        public void Stop()
        {
            if (_online == null) return;
            _online.Handled -= OnHandled;
            _online.Stop();
            _online = null;
        }

        // Each new point of a vehicle, once and in order, goes to the first unfinished checker of its order;
        // the next checker starts from the point the previous one finished on.
        private void OnHandled()
        {
            foreach (var ov in _checkers.Select(c => c.Vehicle).Where(v => v != null).Distinct().ToList())
            {
                int last;
                _lastLogIds.TryGetValue(ov, out last);
                foreach (var point in ov.OnlineData.Where(p => p.LogId > last).ToList())
                {
                    var checker = _checkers.FirstOrDefault(c => c.Vehicle == ov && !c.IsCheckerFinish);
                    if (checker == null) break;
                    checker.CheckDataGps(point);
                    var next = _checkers.FirstOrDefault(c => c.Vehicle == ov && !c.IsCheckerFinish);
                    if (checker.IsCheckerFinish && next != null) next.PrevGpsData = point;
                    _lastLogIds[ov] = point.LogId;
                }
            }
            if (DrawVehicles != null) DrawVehicles();
        }

        #region ITreeModel<OnlineVehicle>
        public OnlineVehicle Current
        {
            get { return _onlineVehicles.FirstOrDefault(v => v.IsSelected); }
        }

        public IList<OnlineVehicle> Checked
        {
            get { return _onlineVehicles; }
        }

        public IList<OnlineVehicle> GetAll()
        {
            return _onlineVehicles;
        }

        public OnlineVehicle GetById(int id)
        {
            return _onlineVehicles.FirstOrDefault(v => v.Id == id);
        }
        #endregion
    }
}
