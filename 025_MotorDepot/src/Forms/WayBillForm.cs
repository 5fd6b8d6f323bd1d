/*
 * Edits one waybill. SetWayBill binds the entity to the date, lookup, remark and closed controls.
 * Save copies them back, raises SaveWayBill, rebinds the entity and refreshes the main window's
 * document list. Closing the form asks WayBillController to release the waybill and raises
 * WayBillViewClosed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TrackControl.General;

namespace MotorDepot
{
    /// <summary>
    /// Путевой лист: дата, транспорт, водитель, смена, примечание, закрытие.
    /// </summary>
    public class WayBillForm : DocForm
    {
        /// <summary>
        /// The waybill being edited; SetWayBill must set it before Save or closing can use it.
        /// </summary>
        private waybill _wb;

        internal readonly DateTimePicker dtDate = new DateTimePicker();
        internal readonly ComboBox cbVehicle = Lookup();
        internal readonly ComboBox cbDriver = Lookup();
        internal readonly ComboBox cbShift = Lookup();
        internal readonly TextBox txRemark = new TextBox();
        internal readonly CheckBox chClose = new CheckBox { Text = "Закрыт" };
        internal readonly Button btSave;

        public event Action<waybill> SaveWayBill;
        public event VoidHandler WayBillViewClosed;

        public WayBillForm()
        {
            Height = 320;
            Field("Дата", dtDate);
            Field("Транспорт", cbVehicle);
            Field("Водитель", cbDriver);
            Field("Смена", cbShift);
            Field("Примечание", txRemark);
            Field("", chClose);
            btSave = Button("Сохранить", delegate { Save(); });
        }

        internal waybill WayBill
        {
            get { return _wb; }
        }

        internal void SetWayBill(waybill wb)
        {
            _wb = wb;
            var ctx = WayBillController.ContextMotorDepot;
            // An unsaved waybill (Id 0) gets the new-document title; if a save assigns an Id, the
            // rebind in Save switches to the numbered title.
            Text = wb.Id == 0 ? "Новый путевой лист" : string.Format("Путевой лист № {0}", wb.Id);
            // A new waybill with no date starts at today.
            dtDate.Value = wb.Date == DateTime.MinValue ? DateTime.Today : wb.Date;
            Fill(cbVehicle, ctx.vehicleSet.OrderBy(v => v.NumberPlate).ToList(), "NumberPlate", wb.vehicle);
            Fill(cbDriver, ctx.driverSet.OrderBy(d => d.Family).ToList(), "Family", wb.driver);
            Fill(cbShift, ctx.working_shiftSet.OrderBy(s => s.Name).ToList(), "Name", wb.md_working_shift);
            txRemark.Text = wb.Remark;
            chClose.Checked = wb.IsClose;
        }

        private void Save()
        {
            // Only the date part is stored, so any time in the control's value is dropped.
            _wb.Date = dtDate.Value.Date;
            _wb.vehicle = Selected<vehicle>(cbVehicle);
            _wb.driver = Selected<driver>(cbDriver);
            _wb.md_working_shift = Selected<working_shift>(cbShift);
            _wb.Remark = txRemark.Text;
            // DateEnd is stamped only when the box turns from unchecked to checked. Saving an
            // already closed waybill keeps its first DateEnd, and unchecking leaves DateEnd as it
            // was.
            if (chClose.Checked && !_wb.IsClose) _wb.DateEnd = DateTime.Now;
            _wb.IsClose = chClose.Checked;
            if (SaveWayBill != null) SaveWayBill(_wb);
            SetWayBill(_wb);
            // Only the first open main window is refreshed, and only if one exists.
            var main = Application.OpenForms.OfType<MainMD>().FirstOrDefault();
            if (main != null) main.RefreshDocuments();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            WayBillController.ReleaseWayBill(_wb);
            if (WayBillViewClosed != null) WayBillViewClosed();
        }
    }
}
