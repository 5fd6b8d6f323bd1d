/*
 * Recalculates a field operation's fact areas by drawing the GPS tracks of each linked order row
 * onto one bitmap of the zone and sharing out the overlap. CalcSquares must finish before
 * ViewForm, since drawing every record first yields the total and the overlap that SetCalcSquare
 * applies per record. The form shows the bitmap and grid and can re-run the split by another rule.
 * On a confirmed save it writes each record, recalculates the operation and raises DataChanged.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraPrinting.Native;

using TrackControl.General.DatabaseDriver;
using TrackControl.General;
using TrackControl.Zones;
using TrackControl.Zones.Common;

namespace Agro
{
    public class SquareAnalizer
    {
        readonly IList<TechOperationFactRecord> _factRecords;
        OrderSquareBitmap _osb;
        readonly IZone _zone;

        double _squareOverlapRecords = 0;
        decimal _squareTotal = 0;

        public SquareAnalizer(IList<TechOperationFactRecord> factRecords, int idZone)
        {
            _factRecords = factRecords;
            _zone = ((IEntityFinder<IZone>)DocItem.ZonesModel).GetById(idZone);
        }

        /// <summary>
        /// Запустить процесс рисования треков и подсчета площадей и пересечений
        /// </summary>
        public void StartDraw(bool viewSaveButton = true)
        {
            CalcSquares();
            ViewForm(viewSaveButton);
        }

        public void CalcSquares()
        {
            // Zones larger than MAX_SQ_FOR_CHANGE_KF are drawn with SCALE_BIG_ZONE instead of
            // SCALE_WORK.
            var scale = (_zone.AreaGa > GlobalVars.MAX_SQ_FOR_CHANGE_KF) ? GlobalVars.SCALE_BIG_ZONE : GlobalVars.SCALE_WORK;
            _osb = new OrderSquareBitmap(scale, _zone.Points);

            // Отрисовка
            _factRecords.ForEach(DrawOneRecord);

            // Расчет площадей факта 
            _factRecords.ForEach(
                r => 
                    {
                        SetCalcSquare(r, RulesForRecalcOverlap.ProportionalyArea);
                    });
        }

        private void ViewForm(bool viewSaveButton = true)
        {
            Documents.Order.SquareAnaliz form = new Documents.Order.SquareAnaliz();

            // Without the save button, the SaveAnaliz handler is never attached, so the form only
            // shows and recalculates.
            if (viewSaveButton)
            {
                form.bbiSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                form.SaveAnaliz += OnSaveAnaliz;
            }
            else
                form.bbiSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            form.RecalcByRule += OnRecalcByRule;

            form.peSq.Image = _osb.BtmField;
            form.teSquare.Text = _squareOverlapRecords.ToString();
            
            // The grid shows the same record objects that SetCalcSquare and SaveRecord work on.
            form.gcOrder.DataSource = _factRecords;

            form.Show();
        }

        /// <summary>
        /// Событие, что пересчитанные строки требуется перезаписать в БД
        /// </summary>
        public event VoidHandler DataChanged = () => { };

        #region Расчет площадей

        private void DrawOneRecord(TechOperationFactRecord factRecord)
        {
            // Order-row ids are fetched once per record and cached on it.
            if (factRecord.IdOrderTs == null)
                factRecord.IdOrderTs = TechOpersFactController.GetListIdOrderT(factRecord);

            _squareTotal = _squareTotal + factRecord.SquareFactGa;
            
            OrderItemRecord orderItemRecord;
            CompressData dataCompressed;

            foreach(int idOrderT in factRecord.IdOrderTs)
            {
                orderItemRecord = new OrderItemRecord(idOrderT);
                dataCompressed = new CompressData("agro_datagps", idOrderT);
                orderItemRecord.Rpoints = dataCompressed.DeCompressReal();

                // While the stored overlap is still 0, the track goes through SquareCalcBitmap,
                // and after that through SquareCalcAddTrack. Each result replaces the stored
                // overlap rather than adding to it.
                if (_squareOverlapRecords == 0)
                    _squareOverlapRecords = _osb.SquareCalcBitmap(orderItemRecord, false);
                else 
                    _squareOverlapRecords = _osb.SquareCalcAddTrack(orderItemRecord);
            }
        }

        /// <summary>
        /// Splits the overlap in proportion to each record's share of the total. Example: total
        /// 100, overlap 20 and record 40 give calcSquare (100 − 20) × 0.4 = 32 and
        /// SquareAfterRecalc 40 − 32 = 8, which is the overlap times the share. A total of 0 leaves
        /// calcSquare at 0, so SquareAfterRecalc equals SquareFactGa. Rules other than
        /// ProportionalyArea change nothing.
        /// </summary>
        private void SetCalcSquare(TechOperationFactRecord factRecord, RulesForRecalcOverlap rule)
        {
            decimal calcSquare = _squareTotal;
            switch (rule) 
            {
                case RulesForRecalcOverlap.ProportionalyArea:
                    if (_squareTotal > 0)
                        calcSquare = (_squareTotal - (decimal)_squareOverlapRecords) * (factRecord.SquareFactGa / _squareTotal);
                    break;
                default:
                    return;
            }
            factRecord.SquareAfterRecalc = Math.Round(factRecord.SquareFactGa - calcSquare, 3);
        }

        #endregion

        #region События

        void OnSaveAnaliz()
        {
            if (System.Windows.Forms.DialogResult.Yes == DevExpress.XtraEditors.XtraMessageBox.Show(
                    Properties.Resources.ConfirmSave,
                    Properties.Resources.ApplicationName,
                    System.Windows.Forms.MessageBoxButtons.YesNo))
            {
                _factRecords.ForEach(SaveRecord);
                
                // RecalcSquare on the first record's operation sums that operation's FactRecords,
                // preferring SquareAfterRecalc over SquareFactGa, and saves the operation.
                FieldTechOperation oper = _factRecords[0].Operation;
                oper.RecalcSquare();

                DataChanged();
            }
        }

        private void SaveRecord(TechOperationFactRecord factRecord)
        {
            // Each saved record is stamped with the current user's name and the local time.
            factRecord.UserRecalc = Core.Singleton<UserBaseCurrent>.Instance.Name;
            factRecord.DateRecalc = DateTime.Now;

            factRecord.Save();
        }

        private void OnRecalcByRule(RulesForRecalcOverlap rule)
        {
            _factRecords.ForEach( r => { SetCalcSquare(r, rule); });
        }

        #endregion
    }
}
