using System;
using System.Data;
using System.Linq;
using MotorDepot.AccessObjects;
using TrackControl.General;
using TrackControl.General.Core;

namespace MotorDepot
{
    /// <summary>
    /// Заказы: список главного окна, новый заказ, открытие с блокировкой, сохранение, статусы, удаление.
    /// </summary>
    public static class OrderController
    {
        internal static MotorDepotEntities ContextMotorDepot;

        /// <summary>Длина номера заказа (номера месяца идут подряд: 000001, 000002, ...).</summary>
        const int NumberLength = 6;

        /// <summary>
        /// Открытые (или выполненные/закрытые при showWorked) заказы; не администратор видит заказы своего предприятия.
        /// </summary>
        internal static void SetViewDataSource(MainMD view, bool showWorked)
        {
            var orders = ContextMotorDepot.orderSet.Include("md_order_state").Include("md_objectCustomer")
                .Include("md_waybill.vehicle").Include("md_enterprise")
                .Where(o => o.IsClose == showWorked);
            if (!Singleton<UserBaseCurrent>.Instance.Admin)
            {
                int idEnterprise = MdUser.Instance.Enterprise == null ? 0 : MdUser.Instance.Enterprise.Id;
                orders = orders.Where(o => o.md_enterprise.Id == idEnterprise);
            }
            var list = orders.OrderByDescending(o => o.Id).ToList();
            foreach (var o in list)
                ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, o);
            view.gcOrders.DataSource = list.Select(o => new OrderRow(o)).ToList();
        }

        /// <summary>
        /// Следующий номер заказа текущего месяца.
        /// </summary>
        internal static string GetNewNumber()
        {
            string last = OrderProvider.GetLastOrderNumberForInterval(NumberLength);
            int number;
            int.TryParse(last, out number);
            return (number + 1).ToString(new string('0', NumberLength));
        }

        internal static void AddNewOrder(OrderForm view)
        {
            var newOrder = new order
            {
                Number = GetNewNumber(),
                DateCreate = DateTime.Now,
                DateInit = DateTime.Now,
                UserCreator = Singleton<UserBaseCurrent>.Instance.Name
            };
            view.SetOrder(newOrder);
            view.Show();
        }

        /// <summary>
        /// Открывает заказ: false, если с ним работает другой пользователь (сообщение показывает DocsBlocker).
        /// </summary>
        internal static bool ViewOrder(order orderForView, OrderForm view)
        {
            if (IsDocBlocked(orderForView)) return false;
            SetBlock(orderForView, Singleton<UserBaseCurrent>.Instance.Id, DateTime.Now);
            // With its lines and their objects.
            view.SetOrder(GetOrder(orderForView.Id));
            view.Show();
            return true;
        }

        /// <summary>
        /// С заказом работает другой пользователь (сообщение показывает DocsBlocker).
        /// </summary>
        internal static bool IsDocBlocked(order ord)
        {
            // The lock as the database holds it now, not as the context cached it.
            ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, ord);
            return ord.IsDocBlocked;
        }

        /// <summary>
        /// Снимает блокировку закрытого заказа (если её держит в базе текущий пользователь).
        /// </summary>
        internal static void ReleaseOrder(order orderClosed)
        {
            if (orderClosed == null || orderClosed.Id <= 0) return;
            int id = orderClosed.Id;
            if (ContextMotorDepot.orderSet.Where(o => o.Id == id).Select(o => o.BlockUserId).FirstOrDefault()
                != Singleton<UserBaseCurrent>.Instance.Id) return;
            SetBlock(orderClosed, 0, null);
        }

        // Блокировка пишется отдельно (OrderProvider.UpdateBlockState), в журнал изменений не попадает.
        private static void SetBlock(order ord, int userId, DateTime? date)
        {
            ord.BlockUserId = userId;
            ord.BlockDate = date;
            OrderProvider.UpdateBlockState(ord);
            AcceptEntry(ord);
        }

        private static void AcceptEntry(object entity)
        {
            System.Data.Objects.ObjectStateEntry entry;
            if (ContextMotorDepot.ObjectStateManager.TryGetObjectStateEntry(entity, out entry)
                && entry.State == EntityState.Modified)
                entry.AcceptChanges();
        }

        /// <summary>
        /// Новый заказ записывается (OrderProvider.InsertOrder: номер, категория, приоритет и статус по умолчанию)
        /// и возвращается из контекста; изменения открытого заказа и его строк сохраняет контекст (с журналом).
        /// </summary>
        internal static order SaveOrder(order orderToSave)
        {
            if (orderToSave.Id == 0)
            {
                if (orderToSave.md_enterprise == null && MdUser.Instance.Enterprise != null)
                    orderToSave.md_enterprise = MdUser.Instance.Enterprise;
                var lines = orderToSave.md_ordert.ToList();
                orderToSave.BlockUserId = Singleton<UserBaseCurrent>.Instance.Id;
                orderToSave.BlockDate = DateTime.Now;
                // The lines stay in the context; the order, written by OrderProvider, leaves it.
                foreach (var line in lines) orderToSave.md_ordert.Remove(line);
                OrderProvider.InsertOrder(orderToSave);
                int id = orderToSave.Id;
                order saved = ContextMotorDepot.orderSet.Include("md_order_state").Include("md_ordert")
                    .Where(o => o.Id == id).First();
                foreach (var line in lines)
                    line.md_order = saved;
                if (lines.Count > 0)
                    Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(saved);
                return saved;
            }
            orderToSave.DateEdit = DateTime.Now;
            Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(orderToSave);
            return orderToSave;
        }

        /// <summary>
        /// Смена статуса: выполненный, отмененный или исключенный заказ закрывается.
        /// </summary>
        internal static void SetOrderState(order ord, OrderStates state)
        {
            ord.md_order_state = ContextMotorDepot.order_stateSet.Where(s => s.Id == (int)state).First();
            if (state == OrderStates.Executed) ord.DateExecute = DateTime.Now;
            if (state == OrderStates.Canceled) ord.DateRefuse = DateTime.Now;
            if (state == OrderStates.InWork && ord.DateStartWork == null)
            {
                ord.DateStartWork = DateTime.Now;
                OrderProvider.UpdateDateStart(ord);
            }
            ord.IsClose = state == OrderStates.Executed || state == OrderStates.Canceled || state == OrderStates.Excluded;
            OrderProvider.SetOrderState(ord, state);
            AcceptEntry(ord);
            SetVehicleState(ord, state);
            foreach (var rel in ContextMotorDepot.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Deleted)
                .Where(e => e.IsRelationship && e.EntitySet.Name == "FK_md_order_md_order_state_Id").ToList())
                rel.AcceptChanges();
        }

        // Транспорт путевого листа в работе - "В заказе", после закрытия заказа - "Свободная".
        private static void SetVehicleState(order ord, OrderStates state)
        {
            if (ord.md_waybill == null || ord.md_waybill.vehicle == null) return;
            VehicleState.StateEnum vehicleState;
            if (state == OrderStates.InWork) vehicleState = VehicleState.StateEnum.InOrder;
            else if (ord.IsClose) vehicleState = VehicleState.StateEnum.Free;
            else return;
            vehicle vh = ord.md_waybill.vehicle;
            vh.vehicle_state = ContextMotorDepot.vehicle_stateSet.Where(s => s.Id == (int)vehicleState).FirstOrDefault();
            VehicleProvider.SaveVehicleState(vh);
            ContextMotorDepot.AcceptAllChanges();
        }

        /// <summary>
        /// Слежение за открытым заказом: лучи (въезд в зону объекта, выезд из неё) незакрытых строк по порядку.
        /// </summary>
        internal static void StartOrderTracking(order ord)
        {
            var online = Singleton<MonitoringGps.OnlineController>.Instance;
            int idOrder = ord.Id;
            ord = online.ContextMotorDepotOnline.orderSet.Include("md_waybill.vehicle").Where(o => o.Id == idOrder).First();
            if (ord.md_waybill == null || ord.md_waybill.vehicle == null) return;
            int idVehicle = ord.md_waybill.vehicle.id;
            var ov = online.OnlineVehicles.FirstOrDefault(v => v.Id == idVehicle);
            if (ov == null) return;
            var lines = online.ContextMotorDepotOnline.ordertSet.Include("md_object.zones").Include("md_order")
                .Where(l => l.md_order.Id == idOrder).OrderBy(l => l.Id).ToList();
            // A restarted tracking counts only points after what the lines already hold: the first open line from
            // the last exit (or the order's start), an exit from its line's entry, later lines from the checker before.
            DateTime? start = ord.DateStartWork;
            foreach (var line in lines)
            {
                if (line.IsClose) { start = line.TimeExit ?? start; continue; }
                var exit = new MonitoringGps.OrderRecordPointChecker(line, TrackControl.Notification.ZoneEventTypes.Outside, ov, (double)line.TimeDelay, line.TimeEnter, true);
                if (line.TimeEnter == null)
                    online.AddChecker(new MonitoringGps.OrderRecordPointChecker(line, TrackControl.Notification.ZoneEventTypes.Inside, ov, 0, start, true));
                online.AddChecker(exit);
                if (!exit.IsCheckerFinish) start = null;
            }
        }

        internal static order GetOrder(int id)
        {
            return ContextMotorDepot.orderSet.Include("md_order_state").Include("md_ordert.md_object")
                .Include("md_waybill.vehicle").Where(o => o.Id == id).FirstOrDefault();
        }

        internal static string GetOrderStateName(OrderStates state)
        {
            var st = ContextMotorDepot.order_stateSet.Where(s => s.Id == (int)state).FirstOrDefault();
            return st == null ? state.ToString() : st.Name;
        }

        /// <summary>
        /// Удаляет заказ со строками (какие есть в базе).
        /// </summary>
        internal static void DeleteOrder(order ord)
        {
            int id = ord.Id;
            foreach (var line in ContextMotorDepot.ordertSet.Where(l => l.md_order.Id == id).ToList())
                ContextMotorDepot.DeleteObject(line);
            Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(ord);
            OrderProvider.Delete(ord);
        }

        /// <summary>
        /// История заказа (журнал пользователей: изменения и статусы).
        /// </summary>
        internal static DataTable GetHistory(order ord)
        {
            DataTable history = UserBaseProvider.GetLog(UserLogTypes.Order_Edit, ord.Id);
            history.Merge(UserBaseProvider.GetLog(UserLogTypes.OrderState, ord.Id));
            return history;
        }
    }

    /// <summary>
    /// Строка списка заказов главного окна.
    /// </summary>
    public class OrderRow
    {
        public OrderRow(order o)
        {
            Order = o;
        }

        public order Order { get; private set; }
        public int Id { get { return Order.Id; } }
        public string Number { get { return Order.Number; } }
        public DateTime DateCreate { get { return Order.DateCreate; } }
        public string State { get { return Order.md_order_state == null ? "" : Order.md_order_state.Name; } }
        public string Customer { get { return Order.md_objectCustomer == null ? "" : Order.md_objectCustomer.Name; } }
        public string Vehicle
        {
            get { return Order.md_waybill == null || Order.md_waybill.vehicle == null ? "" : Order.md_waybill.VehicleForOrder; }
        }
        public string Remark { get { return Order.Remark; } }
    }
}
