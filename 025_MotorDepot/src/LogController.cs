/*
 * Writes event-log entries and loads today's entries into the main view's log grid. The
 * online-vehicle overload finds that vehicle's waybill and hands the record to LogProvider. The
 * order-row overload reloads the row, its object, its order and the order's waybill from the
 * database, then adds an entry only if that row has none with the same message. The order-row
 * overload and the grid query use the shared MDController context.
 */
using System;
using System.Linq;
using MotorDepot.AccessObjects;
using MotorDepot.Properties;
using TrackControl.General;
using TrackControl.Online;
using TrackControl.Vehicles;
using TrackControl.Zones;


namespace MotorDepot
{
    public static class LogController
    {
        public static bool SetLogRecord(OnlineVehicle ov, string parMessage)
        {
            // If the vehicle has no waybill, nothing is logged and false is returned.
            var waybill = MonitoringGps.EntityFrameworkModelConverter.GetWayBillOnlineVehicle(ov);
            if (waybill == null)
                return false;
            return LogProvider.SetLogRecord(ov, waybill, parMessage);
        }


        /// <summary>
        /// Заполняет журнал событий записями за текущие сутки
        /// </summary>
        /// <param name="view"></param>
        internal static void SetViewDataSource(MainMD view)
        {
 
           var  start = DateTime.Today;
           var end = start.AddDays(1);

            // Keeps entries in the half-open range from today 00:00 to tomorrow 00:00, and only
            // while their waybill and order are open or absent. Include eager-loads both with each
            // entry.
            var allLog = MDController.Instance.ContextMotorDepot.logSet.Include("md_order").Include("md_waybill")
                .Where(l => l.DateEvent >= start && l.DateEvent < end
                                       && (!l.md_waybill.IsClose || l.md_waybill == null) &&
                                       (!l.md_order.IsClose || l.md_order == null));

            // Non-admin users see only entries whose waybill belongs to their own enterprise.
            if (!UserBaseCurrent.Instance.Admin)
                allLog = allLog.Where(l => (l.md_waybill.md_enterprise.Id == MdUser.Instance.Enterprise.Id));

            // Sorts newest first. ToList runs the query once, so the grid binds to a fixed list
            // and not to a query that re-executes.
            var allLogList = allLog.OrderByDescending(l => l.DateEvent).ToList();


            view.gcLog.DataSource =  allLogList;
        }

        public static bool SetLogRecord(ordert ordetRecord, string parValue, string parMessage, GpsData gpsData)
        {

            // ordetRecord.md_order must be set because its Id is read. Either lookup yields null
            // when the row is missing, which ends in false.
            ordert ordt = MDController.Instance.ContextMotorDepot.ordertSet.Include("md_object")
                .Where(odt => odt.Id == ordetRecord.Id).FirstOrDefault();


            order order = MDController.Instance.ContextMotorDepot.orderSet.Include("md_waybill")
                .Where(od => od.Id == ordetRecord.md_order.Id).FirstOrDefault(); ;


            if (ordt == null || order == null)
                return false;

            // Обновим даные
            MDController.Instance.ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, ordt);
            // StoreWins overwrites values already cached in the context with the stored ones. The
            // waybill and order copied into the log therefore match the database.
            MDController.Instance.ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, ordt.md_object);
            MDController.Instance.ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, order);
            // The waybill is refreshed only when the order has one.
            if (order.md_waybill != null)
                MDController.Instance.ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, order.md_waybill);


            // Если раньше это событие не регистрировалось, то регистрируем
            if(MDController.Instance.ContextMotorDepot.logSet.Where(l => l.IdOrderT == ordt.Id && l.ParamMessage == parMessage).Count() == 0)
            {
                // The count above matches on row Id plus message. A repeated event for the same
                // row and message returns false and adds no second entry.
                log newRecordLog = new log();

                // The event time and IdDataGps come from the GPS point that raised the event. New
                // entries start unread.
                newRecordLog.DateEvent = gpsData.Time;
                newRecordLog.md_object = ordt.md_object;
                newRecordLog.md_waybill = order.md_waybill;
                newRecordLog.md_order = order;
                newRecordLog.ParamValue = parValue;
                newRecordLog.ParamMessage = parMessage;
                newRecordLog.IdDataGps = gpsData.Id;
                newRecordLog.IdOrderT = ordt.Id;
                newRecordLog.IsRead = false;


                // Adds the entry to the context, then saves it. True is returned only after both
                // steps.
                MDController.Instance.ContextMotorDepot.AddTologSet(newRecordLog);
                MDController.Instance.MotorDepotEntitiesSaveChanges(newRecordLog);


                return true;
            }
            return false;
        }
    }
}
