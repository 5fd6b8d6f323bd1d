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

        // The newest point of each vehicle goes to the first unfinished checker of its order.
        private void OnHandled()
        {
            foreach (var checker in _checkers.Where(c => !c.IsCheckerFinish).ToList())
            {
                OnlineVehicle ov = checker.Vehicle;
                if (ov == null || ov.LastPoint == null) continue;
                if (_checkers.Any(c => c.Vehicle == ov && !c.IsCheckerFinish && _checkers.IndexOf(c) < _checkers.IndexOf(checker))) continue;
                checker.CheckDataGps(ov.LastPoint);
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
