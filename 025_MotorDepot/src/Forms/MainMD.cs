/*
 * Main module window with tabs for orders, waybills, the day's event log, the online map,
 * dictionaries, module users (administrators only) and reports. It builds each tab's grid and tool
 * bar and forwards user actions to the MDController it is given. That controller also supplies the
 * vehicle list, map, dictionaries, users and reports controls. Online start, stop and vehicle
 * selection are exposed as events for whoever drives the map. The order and waybill lists are read
 * on Load and reread after changes, and closing the window disposes the controller.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TrackControl.General;
using TrackControl.General.Core;

namespace MotorDepot
{
    /// <summary>
    /// Главное окно модуля "Автопредприятие": заказы, путевые листы, журнал событий дня, онлайн-карта,
    /// справочники, пользователи модуля, отчеты.
    /// </summary>
    public class MainMD : XtraForm
    {
        /// <summary>
        /// Used by every handler and disposed when the window closes.
        /// </summary>
        private readonly MDController _controller;

        internal readonly TabControl tabMain = new TabControl();
        internal readonly GridControl gcOrders = new GridControl();
        internal readonly GridView gvOrders = new GridView();
        internal readonly GridControl gcWayBills = new GridControl();
        internal readonly GridView gvWayBills = new GridView();
        internal readonly GridControl gcLog = new GridControl();
        internal readonly GridView gvLog = new GridView();
        internal readonly CheckBox chShowWorked = new CheckBox();
        internal readonly Button btOrderNew = new Button();
        internal readonly Button btOrderOpen = new Button();
        internal readonly Button btOrderDelete = new Button();
        internal readonly Button btWayBillNew = new Button();
        internal readonly Button btWayBillOpen = new Button();
        internal readonly Button btOnlineStart = new Button();
        internal readonly Button btOnlineStop = new Button();
        internal readonly CheckBox chAutoFit = new CheckBox();

        /// <summary>Запуск слежения (длина хвоста трека).</summary>
        public event Action<int> StartOnline;
        public event VoidHandler StopOnline;
        /// <summary>Выбран транспорт для показа на карте.</summary>
        public event VoidHandler SelecteVehicleOnMap;

        /// <summary>Карта показывает весь транспорт.</summary>
        public bool IsAutoFit
        {
            get { return chAutoFit.Checked; }
        }

        public MainMD(MDController controller)
        {
            _controller = controller;
            Width = 1000;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;

            // Each spec is "FieldName:Caption", split by Columns.
            Columns(gvOrders, "Number:Номер", "DateCreate:Дата", "State:Статус", "Customer:Заказчик", "Vehicle:Транспорт", "Remark:Примечание");
            Columns(gvWayBills, "Id:№", "Date:Дата", "Vehicle:Транспорт", "Driver:Водитель", "Remark:Примечание");
            Columns(gvLog, "DateEvent:Время", "ParamMessage:Событие", "ParamValue:Значение");
            gcOrders.MainView = gvOrders;
            gcWayBills.MainView = gvWayBills;
            gcLog.MainView = gvLog;

            chShowWorked.Text = "Выполненные";
            // Toggling the box rereads the orders with or without completed ones; every later
            // reread of orders passes the same flag.
            chShowWorked.CheckedChanged += delegate { _controller.OrderSetViewDataSource(chShowWorked.Checked); };
            btOrderNew.Text = "Новый заказ";
            btOrderNew.Click += delegate { _controller.OrderAddNewOrder(); };
            btOrderOpen.Text = "Открыть";
            btOrderOpen.Click += delegate { OpenFocusedOrder(); };
            // A double click on a cell does the same as the Open button.
            gvOrders.Grid.CellDoubleClick += delegate { OpenFocusedOrder(); };
            btOrderDelete.Text = "Удалить";
            btOrderDelete.Click += delegate { DeleteFocusedOrder(); };
            tabMain.TabPages.Add(Page("Заказы", gcOrders, chShowWorked, btOrderNew, btOrderOpen, btOrderDelete));

            btWayBillNew.Text = "Новый путевой лист";
            btWayBillNew.Click += delegate { _controller.WayBillAddNew(); };
            btWayBillOpen.Text = "Открыть";
            btWayBillOpen.Click += delegate { OpenFocusedWayBill(); };
            gvWayBills.Grid.CellDoubleClick += delegate { OpenFocusedWayBill(); };
            tabMain.TabPages.Add(Page("Путевые листы", gcWayBills, btWayBillNew, btWayBillOpen));

            tabMain.TabPages.Add(Page("Журнал событий", gcLog));

            btOnlineStart.Text = "Старт";
            // Стоп is enabled by Старт (MapDrawController.Stop must not come before Start), as in the monitoring mode.
            btOnlineStart.Click += delegate { if (StartOnline != null) StartOnline(10); btOnlineStop.Enabled = true; };
            btOnlineStop.Text = "Стоп";
            // Stays disabled until Start has been clicked once.
            btOnlineStop.Enabled = false;
            // Raised only if someone has subscribed.
            btOnlineStop.Click += delegate { if (StopOnline != null) StopOnline(); };
            chAutoFit.Text = "Весь транспорт";
            var split = new SplitContainer { Dock = DockStyle.Fill };
            // The vehicle list and the map belong to the controller; the window only places them
            // side by side in a splitter.
            controller.MdVehList.Dock = DockStyle.Fill;
            // A vehicle chosen in the list is passed on as SelecteVehicleOnMap.
            controller.MdVehList.VehicleSelected += delegate { if (SelecteVehicleOnMap != null) SelecteVehicleOnMap(); };
            split.Panel1.Controls.Add(controller.MdVehList);
            controller.MdGoogleMap.Dock = DockStyle.Fill;
            split.Panel2.Controls.Add(controller.MdGoogleMap);
            tabMain.TabPages.Add(Page("Онлайн", split, btOnlineStart, btOnlineStop, chAutoFit));

            tabMain.TabPages.Add(Page("Справочники", controller.MdDictList));
            // Пользователей модуля и их права назначает администратор.
            if (Singleton<UserBaseCurrent>.Instance.Admin)
            {
                tabMain.TabPages.Add(Page("Пользователи", controller.MdUsersList));
                // The users grid is filled only when its tab is added, that is, for
                // administrators.
                UsersController.SetViewDataSource(controller.MdUsersList);
            }
            tabMain.TabPages.Add(Page("Отчеты", controller.MdReports));
            tabMain.Dock = DockStyle.Fill;
            Controls.Add(tabMain);

            // Dictionaries and reports are loaded once while the window is built; orders and
            // waybills are read on Load.
            controller.MdDictList.LoadDictionaries();
            controller.MdReports.InitReports();
            // The controller holds this window once Start has made it; the lists are read when it is shown.
            Load += delegate { RefreshDocuments(); };
        }

        /// <summary>
        /// Each spec splits at ':' into field name and caption, for example "Id:№" gives FieldName
        /// Id and caption №. A spec without a colon throws at p[1].
        /// </summary>
        internal static void Columns(GridView view, params string[] fields)
        {
            foreach (string f in fields)
            {
                string[] p = f.Split(':');
                view.Columns.Add(new GridColumn { FieldName = p[0], Caption = p[1] });
            }
        }

        /// <summary>
        /// The body fills the page, and any tools go in a flow bar at the top. The bar is added
        /// after the body, so it docks first and the body fills what is left.
        /// </summary>
        internal static TabPage Page(string caption, Control body, params Control[] tools)
        {
            var page = new TabPage(caption);
            body.Dock = DockStyle.Fill;
            page.Controls.Add(body);
            // With no tools the page holds only the body.
            if (tools.Length > 0)
            {
                var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
                foreach (Control c in tools)
                {
                    // Tools are resized to their text, overriding any size set before.
                    c.AutoSize = true;
                    bar.Controls.Add(c);
                }
                page.Controls.Add(bar);
            }
            return page;
        }

        internal order FocusedOrder
        {
            get
            {
                // Grid rows are OrderRow wrappers. No focused row, or a row of another type, gives
                // null.
                var row = gvOrders.GetRow(gvOrders.FocusedRowHandle) as OrderRow;
                return row == null ? null : row.Order;
            }
        }

        internal waybill FocusedWayBill
        {
            get
            {
                // Same lookup for waybills, through WayBillRow.
                var row = gvWayBills.GetRow(gvWayBills.FocusedRowHandle) as WayBillRow;
                return row == null ? null : row.WayBill;
            }
        }

        private void OpenFocusedOrder()
        {
            if (FocusedOrder != null) _controller.OrderViewOrder(FocusedOrder);
        }

        private void DeleteFocusedOrder()
        {
            order ord = FocusedOrder;
            if (ord == null) return;
            // The steps are: confirm, check the block, delete, then reread the list with the
            // current completed filter.
            if (XtraMessageBox.Show(string.Format("Удалить заказ № {0}?", ord.Number), MDController.MesCaption,
                MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // When the order is blocked, nothing is deleted and the list is not reread.
            if (OrderController.IsDocBlocked(ord)) return;
            OrderController.DeleteOrder(ord);
            _controller.OrderSetViewDataSource(chShowWorked.Checked);
        }

        private void OpenFocusedWayBill()
        {
            // Does nothing when no waybill row has focus.
            if (FocusedWayBill != null) _controller.WayBillView(FocusedWayBill);
        }

        /// <summary>Обновляет списки после сохранения документа.</summary>
        internal void RefreshDocuments()
        {
            // Both lists are reread, and orders keep the current completed filter.
            _controller.OrderSetViewDataSource(chShowWorked.Checked);
            _controller.WayBillSetViewDataSource();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The window owns the controller's lifetime: the controller is disposed after the base
            // close handling.
            _controller.Dispose();
        }
    }
}
