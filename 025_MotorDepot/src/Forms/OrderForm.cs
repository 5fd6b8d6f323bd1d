/*
 * Edits one order in a window. SetOrder binds an order entity to the header lookups, the lines
 * grid and the history grid. Every button handler then works on that bound order, so SetOrder must
 * run before the form is used. Save copies the lookup selections back into the entity, hands it to
 * the SaveOrder handlers and rebinds the result. State buttons and fact recalculation need a
 * stored order (Id above zero). After a save or a state change the main window's document list is
 * refreshed, and closing the form asks OrderController to release the order's lock before raising
 * OrderViewClosed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MotorDepot.MonitoringGps;
using TrackControl.General;

namespace MotorDepot
{
    /// <summary>
    /// Заказ: реквизиты, путевой лист, строки (объекты маршрута), статусы, история изменений, пересчет факта.
    /// </summary>
    public class OrderForm : DocForm
    {
        /// <summary>
        /// The order being edited; it is null until SetOrder runs, and every handler dereferences
        /// it.
        /// </summary>
        private order _order;

        internal readonly Label lbNumber = new Label { AutoSize = true };
        internal readonly Label lbState = new Label { AutoSize = true };
        internal readonly ComboBox cbCustomer = Lookup();
        internal readonly ComboBox cbObjectStart = Lookup();
        internal readonly ComboBox cbCategory = Lookup();
        internal readonly ComboBox cbPriority = Lookup();
        internal readonly ComboBox cbTransportation = Lookup();
        internal readonly ComboBox cbWayBill = Lookup();
        internal readonly TextBox txRemark = new TextBox();
        internal readonly ComboBox cbLineObject = Lookup();
        internal readonly GridControl gcOrderT = new GridControl();
        internal readonly GridView gvOrderT = new GridView();
        internal readonly GridControl gcHistory = new GridControl();
        internal readonly GridView gvHistory = new GridView();
        internal readonly Button btSave;

        public event Action<order> SaveOrder;
        public event VoidHandler OrderViewClosed;

        public OrderForm()
        {
            Field("Номер", lbNumber);
            Field("Статус", lbState);
            Field("Заказчик", cbCustomer);
            Field("Начальная точка", cbObjectStart);
            Field("Категория", cbCategory);
            Field("Приоритет", cbPriority);
            Field("Вид перевозок", cbTransportation);
            Field("Путевой лист", cbWayBill);
            Field("Примечание", txRemark);
            Field("Объект строки", cbLineObject);

            // The first part of each pair names an OrderTRow property, so the grid columns read
            // the wrapper rather than the entity.
            MainMD.Columns(gvOrderT, "Object:Объект", "TimeLoading:Погрузка", "TimeUnLoading:Разгрузка",
                "TimeEnter:Въезд", "TimeExit:Выезд", "DistanceToObjectFact:Путь к объекту (факт)");
            gcOrderT.MainView = gvOrderT;
            MainMD.Columns(gvHistory, "DateAction:Дата", "UserName:Пользователь", "TextLog:Изменение");
            gcHistory.MainView = gvHistory;
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(MainMD.Page("Содержание", gcOrderT));
            tabs.TabPages.Add(MainMD.Page("История", gcHistory));
            Controls.Add(tabs);
            // A Fill-docked control at the front of the z-order is docked last, so the tabs take
            // only the space the form's other docked controls leave.
            tabs.BringToFront();

            btSave = Button("Сохранить", delegate { Save(); });
            Button("Добавить строку", delegate { AddLine(); });
            Button("Удалить строку", delegate { DeleteLine(); });
            Button("Принят", delegate { SetState(OrderStates.Accepted); });
            Button("В работе", delegate { SetState(OrderStates.InWork); });
            Button("Выполнен", delegate { SetState(OrderStates.Executed); });
            Button("Отменен", delegate { SetState(OrderStates.Canceled); });
            Button("Пересчет факта", delegate { Recalculate(); });
        }

        internal order Order
        {
            get { return _order; }
        }

        internal void SetOrder(order ord)
        {
            _order = ord;
            var ctx = OrderController.ContextMotorDepot;
            Text = string.Format("Заказ № {0}", ord.Number);
            lbNumber.Text = ord.Number;
            lbState.Text = ord.md_order_state == null ? "" : ord.md_order_state.Name;
            // One object list, sorted by name, feeds the customer, start and line-object lookups;
            // the line lookup starts with no selection.
            var objects = ctx.md_objectSet.OrderBy(o => o.Name).ToList();
            Fill(cbCustomer, objects, "Name", ord.md_objectCustomer);
            Fill(cbObjectStart, objects, "Name", ord.md_objectStart);
            Fill(cbLineObject, objects, "Name", null);
            Fill(cbCategory, ctx.order_categorySet.OrderBy(c => c.Name).ToList(), "Name", ord.md_order_category);
            // Priorities are ordered by Id rather than by name.
            Fill(cbPriority, ctx.order_prioritySet.OrderBy(c => c.Id).ToList(), "Name", ord.md_order_priority);
            Fill(cbTransportation, ctx.transportation_typesSet.OrderBy(c => c.Name).ToList(), "Name", ord.md_transportation_types);
            // Only waybills that are not closed and have a vehicle are offered, shown by their
            // VehicleForOrder text.
            Fill(cbWayBill, ctx.waybillSet.Include("vehicle").Where(w => !w.IsClose && w.vehicle != null).ToList(), "VehicleForOrder", ord.md_waybill);
            txRemark.Text = ord.Remark;
            RefreshLines();
            // History exists only for a stored order; a new one (Id 0) shows an empty grid.
            gcHistory.DataSource = ord.Id > 0 ? OrderController.GetHistory(ord) : null;
        }

        private void RefreshLines()
        {
            // Lines are shown by Id, so unsaved lines with Id 0 come first: Ids 7, 0, 12 appear as
            // 0, 7, 12.
            gcOrderT.DataSource = _order.md_ordert.OrderBy(l => l.Id).Select(l => new OrderTRow(l)).ToList();
        }

        private void Save()
        {
            _order.md_objectCustomer = Selected<md_object>(cbCustomer);
            _order.md_objectStart = Selected<md_object>(cbObjectStart);
            _order.md_order_category = Selected<order_category>(cbCategory);
            _order.md_order_priority = Selected<order_priority>(cbPriority);
            _order.md_transportation_types = Selected<transportation_types>(cbTransportation);
            _order.md_waybill = Selected<waybill>(cbWayBill);
            _order.Remark = txRemark.Text;
            // Captured before the handlers run, since a handler may give a new order its Id.
            bool isNew = _order.Id == 0;
            if (SaveOrder != null) SaveOrder(_order);
            // A new order that now has an Id is reloaded by that Id, together with its state, its
            // lines with their objects and its waybill vehicle. Otherwise the same entity is
            // rebound, so the labels and lookups show what was saved.
            if (isNew && _order.Id > 0)
                SetOrder(OrderController.GetOrder(_order.Id));
            else
                SetOrder(_order);
            RefreshMain();
        }

        private void AddLine()
        {
            var obj = Selected<md_object>(cbLineObject);
            // Nothing is added until a line object is chosen.
            if (obj == null) return;
            OrderTController.AddLine(_order, obj);
            RefreshLines();
        }

        private void DeleteLine()
        {
            // With no focused row GetRow yields null, and the cast turns any row that is not an
            // OrderTRow into null too, so the method then does nothing.
            var row = gvOrderT.GetRow(gvOrderT.FocusedRowHandle) as OrderTRow;
            if (row == null) return;
            OrderTController.DeleteLine(row.Line);
            RefreshLines();
        }

        private void SetState(OrderStates state)
        {
            // A state is written only for a stored order; a new order must be saved first.
            if (_order.Id == 0) return;
            OrderController.SetOrderState(_order, state);
            // Rebinding refreshes the state label from the entity's new state.
            SetOrder(_order);
            RefreshMain();
        }

        private void Recalculate()
        {
            if (_order.Id == 0) return;
            // The calculator is disposed as soon as Start returns, and only then is the lines grid
            // rebuilt to show the new fact values.
            using (var calculator = new OrderFactCalculator(_order))
                calculator.Start();
            RefreshLines();
        }

        private static void RefreshMain()
        {
            // If no main window is open, nothing is refreshed.
            var main = Application.OpenForms.OfType<MainMD>().FirstOrDefault();
            if (main != null) main.RefreshDocuments();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // This runs even for a never-saved order; ReleaseOrder ignores orders without an Id
            // and locks held by another user.
            OrderController.ReleaseOrder(_order);
            if (OrderViewClosed != null) OrderViewClosed();
        }
    }

    /// <summary>
    /// Строка заказа в таблице формы заказа.
    /// </summary>
    public class OrderTRow
    {
        public OrderTRow(ordert line)
        {
            Line = line;
        }

        public ordert Line { get; private set; }
        /// <summary>
        /// Empty text when the line has no object, so the grid never dereferences null.
        /// </summary>
        public string Object { get { return Line.md_object == null ? "" : Line.md_object.Name; } }
        public decimal TimeLoading { get { return Line.TimeLoading; } }
        public decimal TimeUnLoading { get { return Line.TimeUnLoading; } }
        public DateTime? TimeEnter { get { return Line.TimeEnter; } }
        public DateTime? TimeExit { get { return Line.TimeExit; } }
        public decimal DistanceToObjectFact { get { return Line.DistanceToObjectFact; } }
    }
}
