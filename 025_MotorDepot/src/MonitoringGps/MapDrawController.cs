/*
 * Drives the live GPS map. The view's Start and Stop events switch tracking on and off. Start
 * loads vehicles from the database as online vehicles, draws zones, begins tracking every open
 * order, and then starts the OnlineController singleton. Each time that controller raises
 * DrawVehicles, the map is redrawn on the UI thread. Each redraw refreshes each tracked vehicle's
 * order state from the database, colours its marker by state and speed, and logs free vehicles
 * that have been moving for five minutes or more. Start must run before Stop, because the
 * controller is obtained lazily there. Dispose stops the controller and removes the start/stop and
 * DrawVehicles handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using MotorDepot.AccessObjects;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.GMap;
using TrackControl.Notification;
using TrackControl.Online;

namespace MotorDepot.MonitoringGps
{
    public partial class MapDrawController : IDisposable
    {
        #region данные
        /// <summary>
        /// Source of the EF vehicles converted in Start, and refreshed after every redraw.
        /// </summary>
        private MdVehicles _vehList;
        private GoogleMapControl _googleMap;
        private bool _isStarted;
        private OnlineController _onlineController;
        private MainMD _view;
        /// <summary>
        /// The zones that Start draws on the map, filled by SetObjectsZones just before drawing.
        /// </summary>
        private List<IZone> _objectsZones; 

        // Логирование
        private const string LogMesMoveWithoutOrder = "Движение без заказа";
        /// <summary>
        /// Threshold compared with ov.TimeMoving() before a "move without order" entry is written.
        /// </summary>
        private readonly TimeSpan _tsMoveTimeForWriteToLog = new TimeSpan(0, 5, 0);
        /// <summary>
        /// В журнале регистрации событий соответственно появляются сообщения:
        /// Начат заказ – наряд
        /// Закончен заказ – наряд
        /// Движение без заказа (только с отметкой не заполненного времени выезда и времени выезда + 5 минут) 
        /// </summary>
        public static event VoidHandler UpdateLog;
        #endregion

        #region конструкторы
        /// <summary>
        /// Subscribes to the view's start, stop and vehicle-selection events. The zone list starts
        /// empty.
        /// </summary>
        public MapDrawController(MdVehicles vehList, GoogleMapControl googleMap, MainMD view)
        {
            _vehList = vehList;
            _googleMap = googleMap;
            _view = view;

            _view.StartOnline += Start;
            _view.StopOnline += Stop;
            _view.SelecteVehicleOnMap += UpdateMapInvoke;

            _objectsZones = new List<IZone>();
        }
        #endregion

        /// <summary>
        /// Repeat calls while started are ignored.
        /// </summary>
        public void Start(int tail)
        {
            if(_isStarted)
                return;

            _isStarted = true;

            // Tail and the DrawVehicles subscription are set only on the first Start. A different
            // tail passed to a later Start is not applied.
            if (_onlineController == null)
            {
                _onlineController = Singleton<OnlineController>.Instance;
                // настраиваем онлайн - контроллер
                _onlineController.Tail = tail;
                _onlineController.DrawVehicles += UpdateMapInvoke;
            }
            // The context is recreated before conversion, because conversion refreshes each
            // vehicle through ContextMotorDepotOnline.
            _onlineController.Clear();
            _onlineController.CreateContext();
            
            // Конвертируем EF-модели в OnlineVehicles
            _onlineController.OnlineVehicles = ConvertEfVehiclesToOnlineVehicles();
 
            // Зоны для отображения
            SetObjectsZones();
            
            //нарисовать зоны
            _googleMap.ClearZones();
            // Zones are cleared first, so repeated starts do not stack copies.
            _googleMap.AddZones(_objectsZones);

            // Отображение Открытых заказ - нарядов
            AddOpenedOrdersToOnlineController();

            // Запустить слежение
            _onlineController.Start();
        }

        public void Stop()
        {
            // Clearing the flag lets the next Start rebuild vehicles, zones and orders.
            _isStarted = false;

            // Throws if Stop arrives before any Start, because the controller is created lazily in
            // Start; MainMD enables Стоп only after Старт.
            _onlineController.Stop();
        }

        /// <summary>
        /// Конвертировать
        /// </summary>
        /// <returns>Список Online-автомобилей с признаком наличия действующего заказ-наряда</returns>
        private List<OnlineVehicle> ConvertEfVehiclesToOnlineVehicles()
        {
            var onlineVehicles = new List<OnlineVehicle>();
            // Each row is refreshed from the store before conversion. Rows with no matching model
            // vehicle convert to null and are dropped.
            foreach (vehicle vhDb in (_vehList.GetAll))
            {
                // Обновим автомобиль
                Singleton<OnlineController>.Instance.ContextMotorDepotOnline.Refresh(System.Data.Objects.RefreshMode.StoreWins, vhDb);

                // Преобразованный автомобиль для Online-контроллера
                OnlineVehicle ov = EntityFrameworkModelConverter.ConvertVehicleEfToModelOnlineVehicle(vhDb);
                if (ov != null)
                    onlineVehicles.Add(ov);
            }
            return onlineVehicles;
        }


        /// <summary>
        /// Обновить карту заглушка для метода Invoke.
        /// </summary>
        public void UpdateMapInvoke()
        {
            // Called from DrawVehicles and from the map's vehicle selection. It does nothing once
            // the map control is disposed. Off the UI thread, it runs UpdateMap synchronously
            // through the view's Invoke.
            if (!_googleMap.IsDisposed)
            {
                if (_googleMap.InvokeRequired)
                {
                    MethodInvoker mInvoker = () =>
                    {
                        UpdateMap();
                    };
                    if (_view != null && _googleMap != null)
                        _view.Invoke(mInvoker);
                }
                else
                {
                    UpdateMap();
                }
            }
        }

        /// <summary>
        /// Обновить карту.
        /// </summary>
        private void UpdateMap()
        {
            // Nothing is drawn until Start has assigned the vehicle list.
            if (_onlineController == null || _onlineController.OnlineVehicles == null)
                return;

            var markers = new List<Marker>();
            var tracks = new List<Track>();
            Marker selectedMarker = null;

            foreach (OnlineVehicle ov in _onlineController.OnlineVehicles)
            {
                // A vehicle without a track gets no marker and no state refresh.
                if (ov.Track != null)
                {
                    tracks.Add(ov.Track);
                    
                    // Состояние ТС подчиняется Заказ-Наряду
                    EntityFrameworkModelConverter.SetVehicleOrderStateToOnlineVehicle(Singleton<OnlineController>.Instance.ContextMotorDepotOnline, ov);

                    // The state refresh just above runs first, so the colour reflects the database
                    // state at this redraw.
                    MarkerType markerType = GetMarkerType(ov);

                    var marker = new Marker(markerType, ov.Mobitel.Id, ov.Track.LastPoint.LatLng,
                                            ov.RegNumber, string.Format("<size=+4>{0} {1} {2}</size>",
                                            ov.RegNumber, ov.CarModel, ov.CarMaker));

                    // The selected marker is held back and appended after all others, so it ends
                    // up last in the list.
                    if (ov.IsSelected)
                    {
                        marker.IsActive = true;
                        selectedMarker = marker;
                    }

                    else
                        markers.Add(marker);
                    // Every marker gets the detailed tooltip, whether or not it is selected.
                    SetToolTipDetaled(ov, marker);
                }
            }
            if (selectedMarker != null)
                markers.Add(selectedMarker);

            //даем время событиям
            Application.DoEvents();

            // Old tracks and markers are removed before the new sets are added, so each redraw
            // replaces the map contents.
            _googleMap.ClearTracks();
            _googleMap.ClearMarkers();

            _googleMap.AddTracks(tracks);
            _googleMap.AddMarkers(markers);
            _googleMap.Repaint();

            //обновить концевые фонари в списке транспорта
            _vehList.RefreshVehicleStates();

            // Auto-fit takes precedence over following the selection. Without auto-fit, the map
            // pans only when a vehicle is selected.
            if (_view.IsAutoFit)
            {
                _googleMap.ZoomAndCenterAll();
            }
            else
            {
                if (selectedMarker != null)
                {
                    _googleMap.PanTo(selectedMarker.Point);
                }
            }
        }

        /// <summary>
        /// Each state maps to a colour pair: Red for InOrder, Green for Free, Orange for TO1,
        /// Violet for TO2, and Yellow for anything else. Suffix 1 means speed above zero; suffix 3
        /// means stopped or speed unknown. For example, a Free vehicle at 40 km/h gets Green1 and
        /// is checked for logging.
        /// </summary>
        private MarkerType GetMarkerType(OnlineVehicle ov)
        {
            MarkerType markerType;
            // Если автомобиль в заказе, отображаем одну пиктограмму, иначе другую - разными цветами
            switch (ov.OrderState)
            {
                case (int)VehicleState.StateEnum.InOrder:   // В заказе
                    if (ov.Speed != null && ov.Speed.Value > 0)
                        markerType = MarkerType.Red1;
                    else 
                        markerType = MarkerType.Red3;
                    break;

                case (int)VehicleState.StateEnum.Free:      // Свободная
                    if (ov.Speed != null && ov.Speed.Value > 0)
                    {
                        markerType = MarkerType.Green1;
                        // Only free vehicles that are moving reach the logging check.
                        SetLogMoveWithoutOrder(ov);
                    }
                    else 
                        markerType = MarkerType.Green3;
                    break;

                case (int)VehicleState.StateEnum.TO1:
                    if (ov.Speed != null && ov.Speed.Value > 0)
                        markerType = MarkerType.Orange1;
                    else 
                        markerType = MarkerType.Orange3;
                    break;

                case (int)VehicleState.StateEnum.TO2:
                    if (ov.Speed != null && ov.Speed.Value > 0)
                        markerType = MarkerType.Violet1;
                    else 
                        markerType = MarkerType.Violet3;
                    break;

                default:
                    if (ov.Speed != null && ov.Speed.Value > 0)
                        markerType = MarkerType.Yellow1;
                    else 
                        markerType = MarkerType.Yellow3;
                    break;
            }
            return markerType;
        }

        /// <summary>
        /// Просто так пишем в журнал
        /// Должен стоять без заказа после наряда на выездв течении 5 минут после фатического выезда
        /// </summary>
        /// <param name="ov"></param>
        private void SetLogMoveWithoutOrder(OnlineVehicle ov)
        {
            // A null Tag means this OnlineVehicle has not been logged yet. For example, a
            // TimeMoving of 4:59 writes nothing, while 5:00 writes one entry and sets Tag. Later
            // redraws of the same object then skip it. Start creates new OnlineVehicle objects, so
            // the mark lasts only until the next Start.
            TimeSpan? tsTimeMove = ov.TimeMoving();
            if (ov.Tag == null && tsTimeMove != null && tsTimeMove >= _tsMoveTimeForWriteToLog)
            {
                SetLogRecord(ov, LogMesMoveWithoutOrder);
                // Помечаем машину в записанную движущуюся
                ov.Tag = "LogWrited";
            }
        }

        /// <summary>
        /// The status reads as the order number for InOrder vehicles and as awaiting an order
        /// otherwise. In the format string, {0} is a line break, and {1} to {4} are speed, last
        /// time, state info and status.
        /// </summary>
        private void SetToolTipDetaled(OnlineVehicle ov, Marker m)
        {
            string orderStatus = "Ожидание заказа";
            switch (ov.OrderState)
            {
                case (int)VehicleState.StateEnum.InOrder :
                    orderStatus = string.Format("Заказ № {0}", ov.OrderNumber);
                    break;
            }

            m.DescriptoinDetailed = string.Format("<b>Статус: </b> {4}" +
                                              "{0}<b>Состояние: </b> {3}" +
                                              "{0}<b>Cкорость: </b> {1} Км/час" +
                                              "{0}<b>Последние данные: </b>{2}" +
                                              "{0}{0}", Environment.NewLine, ov.Speed, ov.LastTime, ov.StateInfo, orderStatus);
        }

        /// <summary>
        /// Selects orders that are not closed, whose waybill is open and has a vehicle, and whose
        /// state is not Closed. Users who are not admins see only their own enterprise's orders.
        /// The query runs at ToList, and each order is passed to
        /// OrderController.StartOrderTracking.
        /// </summary>
        private void AddOpenedOrdersToOnlineController()
        {
            var lstOrders = Singleton<OnlineController>.Instance.ContextMotorDepotOnline.orderSet
                    .Where(ord => ord.IsClose == false && ord.md_waybill.IsClose == false && ord.md_waybill.vehicle != null
                            && ord.md_order_state.Id != (int)OrderOperations.StateOrder.Closed);

            if (!Singleton<UserBaseCurrent>.Instance.Admin)
            {
                lstOrders = lstOrders.Where(ord => ord.md_enterprise.Id == Singleton<MdUser>.Instance.Enterprise.Id);
            }

            foreach (order ord in lstOrders.ToList())
            {
                OrderController.StartOrderTracking(ord);
            }
        }

        /// <summary>
        /// Журналирование
        /// </summary>
        private void SetLogRecord(OnlineVehicle ov, string parMessage)
        {
            // UpdateLog is raised only when LogController reports that a record was written. The
            // event is static, so all instances share its subscribers.
            if (LogController.SetLogRecord(ov, parMessage))
            {
                if (UpdateLog != null) UpdateLog();
            }
        }

        /// <summary>
        /// The controller is stopped only if Start ever created it. The selection handler added in
        /// the constructor stays attached.
        /// </summary>
        public void Dispose()
        {
            if (_onlineController != null)
            {
                _onlineController.Stop();
                _onlineController.DrawVehicles -= UpdateMapInvoke;
            }

            if (_view != null)
            {
                _view.StartOnline -= Start;
                _view.StopOnline -= Stop;
            }
        }
    }
}
