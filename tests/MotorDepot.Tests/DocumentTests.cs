/*
 * Drives waybill and order windows as administrator: creating and reopening a waybill, opening an
 * order with its lines, and an order's full life. That life covers its default number, category,
 * priority and state, the "in work" state, the edit journal, the release of the edit lock and the
 * order's deletion. Each test seeds rows, opens the module, works through the document forms and
 * then checks the database.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General.Core;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class DocumentTests
    {
        public DocumentTests() { Db.Use(); }

        /// <summary>
        /// Every test here runs as admin with the module opened from the main menu.
        /// </summary>
        private static MainMD Open(out MainForm main)
        {
            Db.Login("admin", "123");
            return ModuleTests.OpenFromMainMenu(out main);
        }

        private static void Close(MainForm main)
        {
            // Document forms are closed before the module window, and the main form last.
            Ui.CloseAll<OrderForm>();
            Ui.CloseAll<WayBillForm>();
            Ui.CloseAll<MainMD>();
            if (main != null) main.Close();
        }

        /// <summary>
        /// Returns the position of the one row matching the predicate in the grid's data list;
        /// Single throws on zero or several matches.
        /// </summary>
        private static int RowOf<T>(MainMD md, DevExpress.XtraGrid.GridControl grid, Func<T, bool> match)
        {
            var rows = ((IList)grid.DataSource).Cast<T>().ToList();
            return rows.IndexOf(rows.Single(match));
        }

        [Fact]
        public void WayBillIsCreatedListedAndOpened()
        {
            int vehicle = Db.AddVehicle(5001);
            MainForm main = null;
            try
            {
                MainMD md = Open(out main);
                Ui.Tab(md, "Путевые листы");
                md.btWayBillNew.PerformClick();
                WayBillForm form = Ui.Open<WayBillForm>();
                // MD5001 is the plate AddVehicle gave tracker 5001.
                DocForm.Select(form.cbVehicle, "MD5001");
                form.txRemark.Text = "md-wb";
                Assert.Empty(Ui.ClosingModals(() => form.btSave.PerformClick()));
                Assert.Equal(vehicle, Convert.ToInt32(Db.Exec("SELECT IdVehicle FROM md_waybill WHERE Remark = 'md-wb'")));
                form.Close();
                // Closing the form must clear the waybill's BlockUserId back to 0.
                Assert.Equal(0, Convert.ToInt32(Db.Exec("SELECT BlockUserId FROM md_waybill WHERE Remark = 'md-wb'")));

                md.gvWayBills.FocusedRowHandle = RowOf<WayBillRow>(md, md.gcWayBills, w => w.Remark == "md-wb");
                md.btWayBillOpen.PerformClick();
                form = Ui.Open<WayBillForm>();
                Assert.Equal("MD5001", form.cbVehicle.Text);
                // Opening an existing waybill must set BlockUserId to the current user's id.
                Assert.Equal(Singleton<TrackControl.General.UserBaseCurrent>.Instance.Id,
                    Convert.ToInt32(Db.Exec("SELECT BlockUserId FROM md_waybill WHERE Remark = 'md-wb'")));
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void SavedOrderIsOpenedWithItsLines()
        {
            int obj = Convert.ToInt32(Db.Exec("INSERT INTO md_object (Name) VALUES ('md-obj'); SELECT LAST_INSERT_ID();"));
            // The order is seeded directly with one line pointing at md-obj, so the form must load
            // that line.
            int id = Convert.ToInt32(Db.Exec("INSERT INTO md_order (Number, DateCreate, IsClose, BlockUserId, Remark) VALUES ('1', NOW(), 0, 0, 'md-lines'); SELECT LAST_INSERT_ID();"));
            Db.Exec("INSERT INTO md_ordert (IdOrder, IdObject) VALUES (@p0, @p1)", id, obj);
            MainForm main = null;
            try
            {
                MainMD md = Open(out main);
                md.gvOrders.FocusedRowHandle = RowOf<OrderRow>(md, md.gcOrders, o => o.Id == id);
                md.btOrderOpen.PerformClick();
                Assert.Equal(new[] { "md-obj" }, ((IList)Ui.Open<OrderForm>().gcOrderT.DataSource).Cast<OrderTRow>().Select(l => l.Object));
            }
            finally
            {
                Close(main);
            }
        }

        [Fact]
        public void OrderIsCreatedWithDefaultsLinesStateJournalAndDeleted()
        {
            int vehicle = Db.AddVehicle(5002);
            int zone = Convert.ToInt32(Db.Exec("INSERT INTO zones (Name) VALUES ('md-zone'); SELECT LAST_INSERT_ID();"));
            Db.Exec("INSERT INTO md_object (Name, IdZone) VALUES ('md-obj', @p0)", zone);
            Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES (CURDATE(), @p0, 'md-wb')", vehicle);
            // Expects one more than the largest six-character number dated this month,
            // zero-padded: with 000041 the highest, the new order should read 000042, and with
            // none it should read 000001.
            string expectedNumber = (Convert.ToInt32(Db.Exec(
                "SELECT IFNULL(MAX(CAST(Number AS UNSIGNED)), 0) FROM md_order WHERE LENGTH(Number) = 6 AND YEAR(DateCreate) = YEAR(NOW()) AND MONTH(DateCreate) = MONTH(NOW())")) + 1).ToString("000000");
            MainForm main = null;
            try
            {
                MainMD md = Open(out main);
                md.btOrderNew.PerformClick();
                OrderForm form = Ui.Open<OrderForm>();
                Assert.Equal(expectedNumber, form.lbNumber.Text);
                DocForm.Select(form.cbLineObject, "md-obj");
                // The button is found by its caption among the FlowLayoutPanel buttons and adds
                // the chosen object as an order line.
                form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Добавить строку").PerformClick();
                // Waybill items read "ПЛ № {waybill id} - {plate}", here with plate MD5002.
                DocForm.Select(form.cbWayBill, "ПЛ № " + Db.Exec("SELECT Id FROM md_waybill WHERE Remark = 'md-wb'") + " - MD5002");
                form.txRemark.Text = "md-order";
                Assert.Empty(Ui.ClosingModals(() => form.btSave.PerformClick()));

                int id = Convert.ToInt32(Db.Exec("SELECT Id FROM md_order WHERE Remark = 'md-order'"));
                Assert.Equal(expectedNumber, Db.Exec("SELECT Number FROM md_order WHERE Id = @p0", id));
                // A new order must be saved with category Заводской, priority Средний and IdState
                // 1.
                Assert.Equal("Заводской", Db.Exec("SELECT c.Name FROM md_order o JOIN md_order_category c ON c.Id = o.IdCategory WHERE o.Id = @p0", id));
                Assert.Equal("Средний", Db.Exec("SELECT p.Name FROM md_order o JOIN md_order_priority p ON p.Id = o.IdPriority WHERE o.Id = @p0", id));
                Assert.Equal(1, Convert.ToInt32(Db.Exec("SELECT IdState FROM md_order WHERE Id = @p0", id)));
                Assert.Equal(1, Convert.ToInt32(Db.Exec("SELECT COUNT(*) FROM md_ordert WHERE IdOrder = @p0", id)));
                Assert.Single((IList)form.gcOrderT.DataSource);

                // state: in work starts the order and puts the waybill's vehicle in the order
                form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "В работе").PerformClick();
                Assert.Equal(4, Convert.ToInt32(Db.Exec("SELECT IdState FROM md_order WHERE Id = @p0", id)));
                Assert.NotEqual(DBNull.Value, Db.Exec("SELECT DateStartWork FROM md_order WHERE Id = @p0", id));
                Assert.Equal(1, Convert.ToInt32(Db.Exec("SELECT State_id FROM vehicle WHERE id = @p0", vehicle)));
                Assert.Equal("Установка статуса в В работе", Db.Exec("SELECT TextLog FROM users_actions_log WHERE TypeLog = 11 AND Id_document = @p0", id));

                // an edit saved (with a line added in the same save) is journalled under the order and shown as its history
                DocForm.Select(form.cbLineObject, "md-obj");
                form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Добавить строку").PerformClick();
                form.txRemark.Text = "md-order2";
                DocForm.Select(form.cbCustomer, "md-obj");
                Assert.Empty(Ui.ClosingModals(() => form.btSave.PerformClick()));
                // Two spaces before the arrow, because the customer was empty before this save.
                Assert.Equal("Изменение Заказчик  -> md-obj",
                    Db.Exec("SELECT TextLog FROM users_actions_log WHERE TypeLog = 3 AND Id_document = @p0 AND TextLog LIKE '%Заказчик%'", id));
                string change = string.Format("Id {0}: Изменение Примечание md-order -> md-order2", id);
                Assert.Equal(change, Db.Exec("SELECT TextLog FROM users_actions_log WHERE TypeLog = 3 AND Id_document = @p0 AND TextLog LIKE '%Примечание%'", id));
                // The form's history grid must show the same journal text as the database.
                var history = (System.Data.DataTable)form.gcHistory.DataSource;
                Assert.Contains(history.Rows.Cast<System.Data.DataRow>(), r => change.Equals(r["TextLog"]));
                form.Close();
                // Closing the form must clear the order's lock.
                Assert.Equal(0, Convert.ToInt32(Db.Exec("SELECT BlockUserId FROM md_order WHERE Id = @p0", id)));

                md.gvOrders.FocusedRowHandle = RowOf<OrderRow>(md, md.gcOrders, o => o.Id == id);
                // Deleting through the controller must remove the order together with its
                // md_ordert lines.
                OrderController.DeleteOrder(md.FocusedOrder);
                Assert.Null(Db.Exec("SELECT Id FROM md_order WHERE Id = @p0", id));
                Assert.Equal(0, Convert.ToInt32(Db.Exec("SELECT COUNT(*) FROM md_ordert WHERE IdOrder = @p0", id)));
            }
            finally
            {
                Close(main);
            }
        }
    }
}
