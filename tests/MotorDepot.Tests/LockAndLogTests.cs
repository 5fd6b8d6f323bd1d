/*
 * Checks the module's document locks and its event log against rows written straight into the
 * database. The lock tests put orders and waybills in a locked or free state, open the module from
 * the main menu, and then press the open or delete buttons. Ui.ClosingModals answers the message
 * boxes and collects their texts, and the test compares these texts with the lock columns read
 * back through Db.Exec. Each test closes the document forms before the module window, and the
 * module window before the main window it came from.
 */
using System;
using System.Collections;
using System.Linq;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using Xunit;

namespace MotorDepot.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another rather than in parallel,
    /// which these tests need because they all write to the same database.
    /// </summary>
    [Collection("db")]
    public class LockAndLogTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so Db.Use runs before each test method.
        /// </summary>
        public LockAndLogTests() { Db.Use(); }

        [Fact]
        public void OrderHeldByAnotherUserIsNotOpenedUntilItsLockIsOld()
        {
            int other = Db.AddUser("md-holder");
            // Both orders are locked by the other user. The 'md-held' lock is taken now, while the
            // 'md-old' lock is 9 hours old, which the test expects to count as expired.
            Db.Exec("INSERT INTO md_order (Number, DateCreate, IsClose, BlockUserId, BlockDate, Remark) VALUES ('1', NOW(), 0, @p0, NOW(), 'md-held'), ('2', NOW(), 0, @p0, NOW() - INTERVAL 9 HOUR, 'md-old')", other);
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                // The row handle is taken as the row's index in the bound list, so the test relies
                // on the grid showing the list in its own order.
                var rows = ((IList)md.gcOrders.DataSource).Cast<OrderRow>().ToList();

                md.gvOrders.FocusedRowHandle = rows.FindIndex(o => o.Remark == "md-held");
                var shown = Ui.ClosingModals(() => md.btOrderOpen.PerformClick());
                // The refusal names the user holding the lock, and no order form is left open.
                Assert.Contains(shown, m => m.Contains("С документом работает md-holder"));
                Assert.Null(Ui.Open<OrderForm>());

                md.gvOrders.FocusedRowHandle = rows.FindIndex(o => o.Remark == "md-old");
                Assert.Empty(Ui.ClosingModals(() => md.btOrderOpen.PerformClick()));
                Assert.NotNull(Ui.Open<OrderForm>());
                // Opening a document whose lock has expired takes the lock over: BlockUserId
                // becomes the id of the logged-in user.
                Assert.Equal(Singleton<UserBaseCurrent>.Instance.Id,
                    Convert.ToInt32(Db.Exec("SELECT BlockUserId FROM md_order WHERE Remark = 'md-old'")));
            }
            finally
            {
                // The document forms are closed before the module window, and the module window
                // before the main window that opened it.
                Ui.CloseAll<OrderForm>();
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void LockIsReadFromTheDatabaseWhenADocumentIsOpened()
        {
            int other = Db.AddUser("md-holder");
            int vehicle = Db.AddVehicle(5004);
            // BlockUserId 0 marks the order as free when the lists are loaded.
            Db.Exec("INSERT INTO md_order (Number, DateCreate, IsClose, BlockUserId, Remark) VALUES ('1', NOW(), 0, 0, 'md-free')");
            Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES (CURDATE(), @p0, 'md-wb')", vehicle);
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                // another user takes both after the lists were read
                Db.Exec("UPDATE md_order SET BlockUserId = @p0, BlockDate = NOW() WHERE Remark = 'md-free'; UPDATE md_waybill SET BlockUserId = @p0, BlockDate = NOW() WHERE Remark = 'md-wb'", other);
                md.gvOrders.FocusedRowHandle = ((IList)md.gcOrders.DataSource).Cast<OrderRow>().ToList().FindIndex(o => o.Remark == "md-free");
                Assert.Contains(Ui.ClosingModals(() => md.btOrderOpen.PerformClick()), m => m.Contains("С документом работает md-holder"));
                Ui.Tab(md, "Путевые листы");
                md.gvWayBills.FocusedRowHandle = ((IList)md.gcWayBills.DataSource).Cast<WayBillRow>().ToList().FindIndex(w => w.Remark == "md-wb");
                Assert.Contains(Ui.ClosingModals(() => md.btWayBillOpen.PerformClick()), m => m.Contains("С документом работает md-holder"));
                // Neither refusal leaves a form open.
                Assert.Null(Ui.Open<OrderForm>());
                Assert.Null(Ui.Open<WayBillForm>());

                // released by the other user: opened
                Db.Exec("UPDATE md_order SET BlockUserId = 0 WHERE Remark = 'md-free'");
                Ui.Tab(md, "Заказы");
                Assert.Empty(Ui.ClosingModals(() => md.btOrderOpen.PerformClick()));
                Assert.NotNull(Ui.Open<OrderForm>());
            }
            finally
            {
                Ui.CloseAll<OrderForm>();
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void LockTakenOverByAnotherUserStaysOnCloseAndTheOrderIsDeletedWithItsLinesOnlyWhenFree()
        {
            int other = Db.AddUser("md-holder");
            // The insert and SELECT LAST_INSERT_ID() run in one Exec call, so the id comes from
            // the same connection that made the row.
            int obj = Convert.ToInt32(Db.Exec("INSERT INTO md_object (Name) VALUES ('md-obj'); SELECT LAST_INSERT_ID();"));
            int id = Convert.ToInt32(Db.Exec("INSERT INTO md_order (Number, DateCreate, IsClose, BlockUserId, Remark) VALUES ('1', NOW(), 0, 0, 'md-del'); SELECT LAST_INSERT_ID();"));
            Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES (CURDATE(), @p0, 'md-wb')", Db.AddVehicle(5004));
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                md.gvOrders.FocusedRowHandle = ((IList)md.gcOrders.DataSource).Cast<OrderRow>().ToList().FindIndex(o => o.Id == id);
                md.btOrderOpen.PerformClick();
                Ui.Tab(md, "Путевые листы");
                md.gvWayBills.FocusedRowHandle = ((IList)md.gcWayBills.DataSource).Cast<WayBillRow>().ToList().FindIndex(w => w.Remark == "md-wb");
                md.btWayBillOpen.PerformClick();
                // another user takes both over (the locks expired) and adds a line; the first user's close leaves them his
                Db.Exec("UPDATE md_order SET BlockUserId = @p0, BlockDate = NOW() WHERE Id = @p1; UPDATE md_waybill SET BlockUserId = @p0, BlockDate = NOW() WHERE Remark = 'md-wb'", other, id);
                // This line is added in the database only, so the open order form never loads it.
                Db.Exec("INSERT INTO md_ordert (IdOrder, IdObject) VALUES (@p0, @p1)", id, obj);
                Ui.CloseAll<OrderForm>();
                Ui.CloseAll<WayBillForm>();
                // Closing a form releases a lock only if the lock is still its own, so both rows
                // keep the other user's id.
                Assert.Equal(other, Convert.ToInt32(Db.Exec("SELECT BlockUserId FROM md_order WHERE Id = @p0", id)));
                Assert.Equal(other, Convert.ToInt32(Db.Exec("SELECT BlockUserId FROM md_waybill WHERE Remark = 'md-wb'")));

                Ui.Tab(md, "Заказы");
                // The confirmation is answered "Yes", yet the lock still blocks the delete with a
                // message, and the row stays.
                Assert.Contains(Ui.ClosingModals(() => md.btOrderDelete.PerformClick(), "Yes"), m => m.Contains("С документом работает md-holder"));
                Assert.Equal(1L, Db.Exec("SELECT COUNT(*) FROM md_order WHERE Id = @p0", id));

                // released by the other user: deleted with the line the database holds
                Db.Exec("UPDATE md_order SET BlockUserId = 0 WHERE Id = @p0", id);
                // Once the order is free, the only modal is the confirmation question.
                Assert.Single(Ui.ClosingModals(() => md.btOrderDelete.PerformClick(), "Yes")); // the question only
                Assert.Equal(0L, Db.Exec("SELECT COUNT(*) FROM md_order WHERE Id = @p0", id));
                // The line inserted behind the form's back is removed too, so the delete goes by
                // the database's lines rather than by those loaded in the form.
                Assert.Equal(0L, Db.Exec("SELECT COUNT(*) FROM md_ordert WHERE IdOrder = @p0", id));
            }
            finally
            {
                Ui.CloseAll<OrderForm>();
                Ui.CloseAll<WayBillForm>();
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void EventLogShowsTheDaysEventsOfOpenDocuments()
        {
            int vehicle = Db.AddVehicle(5003);
            int wb = Convert.ToInt32(Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES (CURDATE(), @p0, 'md-wb'); SELECT LAST_INSERT_ID();", vehicle));
            // The three events fall at 00:01 today, 23:59:30 today, and 23:59 yesterday. The first
            // two are the edges of today, and the last is just outside it.
            Db.Exec(@"INSERT INTO md_log (DateEvent, ParamMessage, IdWayBill, IdOrderT) VALUES
                (CURDATE() + INTERVAL 1 MINUTE, 'md-morning', @p0, 0), (CURDATE() + INTERVAL 1439 MINUTE + INTERVAL 30 SECOND, 'md-last-minute', @p0, 0),
                (CURDATE() - INTERVAL 1 MINUTE, 'md-yesterday', @p0, 0)", wb);
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                // Only the test's own messages are kept, so any other log rows are ignored.
                var events = ((IList)md.gcLog.DataSource).Cast<log>().Select(l => l.ParamMessage).Where(m => m.StartsWith("md-"));
                // Yesterday's event is left out, and the later event comes first, so the log is
                // expected newest first.
                Assert.Equal(new[] { "md-last-minute", "md-morning" }, events);
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }
    }
}
