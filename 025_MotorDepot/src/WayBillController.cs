/*
 * Drives waybills for the main window and the waybill form, with a lock per waybill held in
 * BlockUserId and BlockDate. ViewWayBill takes the lock before showing a waybill, and
 * ReleaseWayBill gives it back; both write the lock through WayBillProvider.UpdateBlockState, not
 * through the context's save. SaveItem saves edits through MDController, and a new waybill joins
 * the context only there, already locked by its creator. IsVehicleInState answers from the delays
 * of open waybills, using a context that is passed in.
 */
using System;
using System.Linq;
using MotorDepot.AccessObjects;
using TrackControl.General;
using TrackControl.General.Core;

namespace MotorDepot
{
    /// <summary>
    /// Путевые листы: список главного окна, новый, открытие с блокировкой, сохранение; состояние ТС по простоям листа.
    /// </summary>
    public static class WayBillController
    {
        internal static MotorDepotEntities ContextMotorDepot;

        internal static void SetViewDataSource(MainMD view)
        {
            var wbs = ContextMotorDepot.waybillSet.Include("vehicle").Include("driver").Include("md_enterprise")
                .Where(w => !w.IsClose);
            if (!Singleton<UserBaseCurrent>.Instance.Admin)
            {
                // A user without an enterprise filters by Id 0.
                int idEnterprise = MdUser.Instance.Enterprise == null ? 0 : MdUser.Instance.Enterprise.Id;
                wbs = wbs.Where(w => w.md_enterprise.Id == idEnterprise);
            }
            // ToList runs the query before the rows are wrapped, because WayBillRow's constructor
            // cannot be part of a LINQ to Entities query. The newest Id comes first.
            view.gcWayBills.DataSource = wbs.OrderByDescending(w => w.Id).ToList().Select(w => new WayBillRow(w)).ToList();
        }

        internal static void AddNewWayBill(WayBillForm view)
        {
            // Not in the context yet; SaveItem adds it.
            var wb = new waybill { Date = DateTime.Today, DateStart = DateTime.Now };
            view.SetWayBill(wb);
            view.Show();
        }

        internal static void ViewWayBill(waybill wbForView, WayBillForm view)
        {
            // The lock as the database holds it now, not as the context cached it.
            ContextMotorDepot.Refresh(System.Data.Objects.RefreshMode.StoreWins, wbForView);
            // A blocked waybill is not opened, and nothing tells the user.
            if (wbForView.IsDocBlocked) return;
            SetBlock(wbForView, Singleton<UserBaseCurrent>.Instance.Id, DateTime.Now);
            view.SetWayBill(wbForView);
            view.Show();
        }

        internal static void ReleaseWayBill(waybill wb)
        {
            // An unsaved waybill has no stored lock to release.
            if (wb == null || wb.Id <= 0) return;
            int id = wb.Id;
            // The lock the database holds: another user may have taken it over since it expired.
            if (ContextMotorDepot.waybillSet.Where(w => w.Id == id).Select(w => w.BlockUserId).FirstOrDefault()
                != Singleton<UserBaseCurrent>.Instance.Id) return;
            SetBlock(wb, 0, null);
        }

        private static void SetBlock(waybill wb, int userId, DateTime? date)
        {
            wb.BlockUserId = userId;
            wb.BlockDate = date;
            WayBillProvider.UpdateBlockState(wb);
            System.Data.Objects.ObjectStateEntry entry;
            // UpdateBlockState has already written the lock, so accepting the entry marks the
            // waybill Unchanged and a later SaveChanges does not write these fields again. This
            // also accepts any other pending edits to the same waybill.
            if (ContextMotorDepot.ObjectStateManager.TryGetObjectStateEntry(wb, out entry)
                && entry.State == System.Data.EntityState.Modified)
                entry.AcceptChanges();
        }

        /// <summary>
        /// Новый лист добавляется в контекст (своего предприятия); сохраняет контекст.
        /// </summary>
        internal static void SaveItem(waybill wbToSave)
        {
            if (wbToSave.Id == 0)
            {
                // Only a new waybill gets the user's enterprise, and only when it has none yet.
                if (wbToSave.md_enterprise == null && MdUser.Instance.Enterprise != null)
                    wbToSave.md_enterprise = MdUser.Instance.Enterprise;
                System.Data.Objects.ObjectStateEntry entry;
                // The waybill is added only when the context is not already tracking it.
                if (!ContextMotorDepot.ObjectStateManager.TryGetObjectStateEntry(wbToSave, out entry))
                    ContextMotorDepot.AddTowaybillSet(wbToSave);
                wbToSave.BlockUserId = Singleton<UserBaseCurrent>.Instance.Id;
                wbToSave.BlockDate = DateTime.Now;
            }
            // The save result is not checked here.
            Singleton<MDController>.Instance.MotorDepotEntitiesSaveChanges(wbToSave);
        }

        /// <summary>
        /// Состояние ТС в момент time по простою (md_waybill_delays) его открытого путевого листа.
        /// </summary>
        public static bool IsVehicleInState(MotorDepotEntities contextMotorDepot, vehicle vh, DateTime time, out int idState)
        {
            idState = 0;
            // vh must not be null.
            int idVehicle = vh.id;
            // Matches delays that start at or before time and whose End is open or at or after it.
            // When several overlap, the latest Start wins: with 10:00–12:00 in one state and
            // 11:00–open in another, 11:30 gives the second.
            var delay = contextMotorDepot.waybill_delaysSet.Include("vehicle_state")
                .Where(d => d.md_waybill.vehicle.id == idVehicle && !d.md_waybill.IsClose
                    && d.Start <= time && (d.End == null || d.End >= time) && d.vehicle_state != null)
                .OrderByDescending(d => d.Start).FirstOrDefault();
            // idState stays 0 when no delay covers the moment.
            if (delay == null) return false;
            idState = delay.vehicle_state.Id;
            return true;
        }
    }

    /// <summary>
    /// Строка списка путевых листов главного окна.
    /// </summary>
    public class WayBillRow
    {
        public WayBillRow(waybill wb)
        {
            WayBill = wb;
        }

        public waybill WayBill { get; private set; }
        public int Id { get { return WayBill.Id; } }
        public DateTime Date { get { return WayBill.Date; } }
        public string Vehicle { get { return WayBill.vehicle == null ? "" : WayBill.VehicleForOrder; } }
        /// <summary>
        /// Family name, then given name, separated by a space; empty when there is no driver.
        /// </summary>
        public string Driver { get { return WayBill.driver == null ? "" : WayBill.driver.Family + " " + WayBill.driver.Name; } }
        public string Remark { get { return WayBill.Remark; } }
    }
}
