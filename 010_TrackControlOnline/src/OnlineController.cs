/*
 * Polls a data provider on a one-shot timer for every checked vehicle of the model. Each returned
 * GPS record is appended to the vehicle and updates its signal, speed, motion and power state.
 * Each vehicle's history is then trimmed to the tail length, and Handled is raised after the pass.
 * Start runs the first pass at once on the thread pool. Each pass disarms the timer first and
 * re-arms it with the interval at the end, so the gap is counted from the end of a pass.
 */
using System.Threading;
using TrackControl.General;
using TrackControl.Vehicles;
using System.Drawing.Drawing2D;
namespace TrackControl.Online
{
    public class OnlineController
    {
        private ITreeModel<OnlineVehicle> _model;
        private IOnlineDataProvider _provider;
        private Timer _timer;
        private bool _isStarted;
        /// <summary>
        /// Maximum number of records kept in each vehicle's OnlineData; a change through Tail
        /// applies at the next trim.
        /// </summary>
        private int _tail;
        private int _interval;
        /// <summary>
        /// Событие которое возникает после получения онлайн данных.
        /// </summary>
        public event OnlineDataHandled Handled;
        /// <summary>
        /// Инициализирует экземпляр класса.
        /// </summary>
        /// <param name="model">Модель транспортных средств.</param>
        /// <param name="tail">Количество online данных.</param>
        /// <param name="interval">Интервал опроса.</param>
        /// <param name="provider">Провайдер online данных.</param>
        public OnlineController(ITreeModel<OnlineVehicle> model, int tail, int interval, IOnlineDataProvider provider)
        {
            _model = model;
            _tail = tail;
            _interval = interval;
            _provider = provider;
            // Created disarmed (infinite due time and period); it fires only after analize re-arms
            // it.
            _timer = new Timer(new TimerCallback(analize), null, Timeout.Infinite, Timeout.Infinite);
        }
        /// <summary>
        /// Количество хранимых OnlineData.
        /// </summary>
        public int Tail
        {
            get { return _tail; }
            set { _tail = value; }
        }
        /// <summary>
        /// Запускает анализ online данных.
        /// </summary>
        public void Start()
        {
            if (_isStarted)
                return;
            _isStarted = true;
            // The first pass runs immediately instead of waiting one interval.
            ThreadPool.QueueUserWorkItem(analize);
        }
        /// <summary>
        /// Останавливает анализ online данных.
        /// </summary>
        public void Stop()
        {
            // A pass that has passed its first check still re-arms the timer once; that next tick
            // returns at the check without re-arming, ending the polling.
            _isStarted = false;
        }
        private void analize(object obj)
        {
            // Disarms any pending tick before work starts, so a second pass is not started by the
            // timer while this one runs.
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            if (!_isStarted)
                return;
            var vehicles = _model.Checked;
            foreach (var vehicle in vehicles)
            {
                if (!_isStarted)
                    break;
                var list = _provider.GetLastData(vehicle);
                // Records are applied in order, so LastPoint and LastLogId end as the last
                // record's, while LastTime and Speed come from the last valid one.
                foreach (GpsData data in list)
                {
                    vehicle.LastPoint = data;
                    vehicle.OnlineData.Add(data);
                    vehicle.LastLogId = data.LogId;
                    if (data.Valid)
                    {
                        vehicle.GpsSignal = GpsSignal.Detected;
                        vehicle.LastTime = data.Time;
                        vehicle.Speed = data.Speed;
                        vehicle.UpdateMotionState();
                    }
                    else
                        vehicle.GpsSignal = GpsSignal.NotDetected;

                    if ((data.Events & 0x80) != 0)
                        vehicle.PowerSource = PowerSource.NotDetected;
                    // Checked after 0x80, so if both bits are set the result is Detected; if
                    // neither is set PowerSource keeps its previous value.
                    if ((data.Events & 0x100) != 0)
                        vehicle.PowerSource = PowerSource.Detected;
                }

                // Drops the oldest records: with tail 100 and 130 stored, RemoveRange(0, 30) keeps
                // the newest 100.
                if (vehicle.OnlineData.Count > _tail)
                    vehicle.OnlineData.RemoveRange(0, vehicle.OnlineData.Count - _tail);

            }
            if (_isStarted && Handled != null)
                Handled();
            // Re-armed as one-shot, the given interval after the pass ends.
            _timer.Change(_interval, Timeout.Infinite);
        }
    }
}
