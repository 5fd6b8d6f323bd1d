using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Notification;
using TrackControl.Online;
using TrackControl.Vehicles;

namespace MotorDepot.MonitoringGps
{
    /// <summary>
    /// Заказ - наряд автомобиля
    /// </summary>
    public class OrderFactCalculator : IDisposable
    {
        #region fields

        // перерасчитывается в зависимости от пути и времени
        private order _order;

        // Список Зон Заказ - наряда (ВЫ, ПТО, БГ, ВРЗ, ВЗ(или Фабрика-кухня))
        private List<OrderRecordPointChecker> _recordCheckers;

        // Единый контекст для заказов
        private static MotorDepotEntities _сontextMotorDepot;

        // Автомобиль (модель базовая)
        private Vehicle _modelVh;
        
        // Автомобиль (модель для Online)
        private OnlineVehicle _modelVhOnline;

        // Отработанный Луч Заказ - Наряда
        private int _indexChecker;
        #endregion


        #region ctor

        /// <summary>
        /// Without a waybill and vehicle, the checker list stays null and Start does nothing.
        /// </summary>
        public OrderFactCalculator(order order)
        {
            _order = order;
            // The context is stored in a static field, so every instance shares the most recently
            // assigned one.
            _сontextMotorDepot = Singleton<MDController>.Instance.ContextMotorDepot;

            if (_order.md_waybill != null && _order.md_waybill.vehicle != null)
            {
                _modelVh = EntityFrameworkModelConverter.ConvertVehicleEfToModel(_order.md_waybill.vehicle);
                _recordCheckers = new List<OrderRecordPointChecker>();
            }
            else
                XtraMessageBox.Show(string.Format("Заказ - наряд № {0} не имеет ссылки на путевой лист!", _order.Number), 
                    "Перерасчет невозможен!");
        }

        #endregion ctor

        #region methods

        public void Start()
        {
            // Without a start date or a waybill with a vehicle there is nothing to scan.
            if (_order.DateStartWork == null || _recordCheckers == null) return;

            _recordCheckers.Clear();

            // A fresh online vehicle is used so that checker state does not leak between runs.
            _modelVhOnline = new OnlineVehicle(_modelVh);

            // Создаем чекеры для времен выезда из файла Заказ-Наряда
            if (CreateRecordPointCheckersList())
            {
                // Сканируем данные, сравнивая действительное время с прогнозным
                _indexChecker = 0;
                ScanDataGps();
            }
            else
                XtraMessageBox.Show(string.Format("Отсутствие записей для слежения в заказ-наряде № {0}!", _order.Number), 
                    "Контроль заказа невозможен!");
        }

        /// <summary>
        /// Создать список точек - чекеров на данном Заказ-наряде
        /// </summary>
        /// <returns></returns>
        private bool CreateRecordPointCheckersList()
        {
            // Зоны у Заказ-Нарядов(Заказов)
            if (_сontextMotorDepot.ordertSet.Where(ordT => ordT.md_order.Id == _order.Id).Count() == 0) return false;

            var lstOrd = _сontextMotorDepot.ordertSet
                       .Where(ordT => ordT.md_order.Id == _order.Id).ToList();
            bool isFirstZone = true;

            // Each zone gets an entry checker and an exit checker, in row order. Rows without an
            // object zone are skipped.
            foreach (ordert ordT in lstOrd)
            {
                if (ordT.md_object != null && ordT.md_object.zones != null)
                {
                    // Время выезда
                    if (isFirstZone)
                    {
                        isFirstZone = false;
                        // Only the first entry uses the order's start date and its delay in hours.
                        // Later entries start from the previous checker's last point.
                        CreatePointChecker(ordT, ZoneEventTypes.Inside, _order.TimeDelay == null? 0 : _order.TimeDelay.Value.TotalHours, _order.DateStartWork);
                    }
                    else
                    {
                        CreatePointChecker(ordT, ZoneEventTypes.Inside, 0, null);
                    }

                    // Время приезда
                    CreatePointChecker(ordT, ZoneEventTypes.Outside, (double)ordT.TimeDelay, null);
                }
            }
            // Если не нашли, то нет связных данных
            if (_recordCheckers.Count == 0) return false;

            return true;
        }

        /// <summary>
        /// Создать точку - чекер
        /// </summary>
        /// <param name="orderRecord"></param>
        /// <param name="zoneEventType"></param>
        /// <param name="delayHours"></param>
        /// <param name="startTime"></param>
        private void CreatePointChecker(ordert orderRecord, ZoneEventTypes zoneEventType, double delayHours, DateTime? startTime)
        {
            OrderRecordPointChecker orpc = new OrderRecordPointChecker(orderRecord, zoneEventType, 
                                                                       _modelVhOnline, delayHours, 
                                                                       startTime, false);
            _recordCheckers.Add(orpc);
        }

        /// <summary>
        /// Сканируем данные
        /// </summary>
        private void ScanDataGps()
        {
            IList<GpsData> gpsDatas;
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                var gpsDataProvider = new GpsDataProvider(db);

                var dtStart = _order.DateStartWork.Value;
                var dtEnd = GetForecastDataEnd();

                gpsDatas = gpsDataProvider.GetValidDataForPeriod(_modelVh, dtStart, dtEnd);
            }

            // Сканирование треков
            foreach (GpsData gpsData in gpsDatas)
            {
                // Проверка данных на соответсвие Луча задания
                _recordCheckers[_indexChecker].CheckDataGps(gpsData);

                // Если отработали, то переходим на следующий луч задания, если они есть
                if (_recordCheckers[_indexChecker].IsCheckerFinish)
                {
                    _indexChecker++;
                    // Points after the last checker are ignored.
                    if (_indexChecker >= _recordCheckers.Count) break;

                    // Есть последующий луч задания, запишим ему время начала
                    _recordCheckers[_indexChecker].PrevGpsData = gpsData;
                }
            }

            gpsDatas.Clear();
        }

        /// <summary>
        /// установка прогнозной даты завершения работы всего заказ - наряда
        /// </summary>
        internal DateTime GetForecastDataEnd()
        {
            DateTime dt;

            dt = _order.DateStartWork.Value;
            if (_order.TimeDelay != null)
                dt = dt.AddHours(_order.TimeDelay.Value.TotalHours);
            var lst = _сontextMotorDepot.ordertSet
                      .Where(odr => odr.md_order.Id == _order.Id)
                      .OrderBy(odr => odr.Id).ToList();
            if (lst != null)
            {
                foreach (ordert odr in lst)
                {
                    if (odr.TimeExit != null)
                        dt = odr.TimeExit.Value;
                    else
                    {
                        dt = dt.AddHours((double)odr.TimeToObject);
                        dt = dt.AddHours((double)odr.TimeLoading);
                        dt = dt.AddHours((double)odr.TimeUnLoading);
                    }
                }
            }
            // A fixed 3-hour margin so that late finishes are still inside the scanned window.
            dt = dt.AddHours(3);
            return dt;
        }

        public void Dispose()
        {
            if (_recordCheckers != null)
            {
                _recordCheckers.Clear();
            }
        }

        #endregion

    }
}
