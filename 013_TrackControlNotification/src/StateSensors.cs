/*
 * Backs the wizard page for an analog sensor value range. InitPage fills the page from a notice
 * that is not new, SetPage checks the fields and writes a single NoticeSensor into the notice, and
 * SelectPage moves on to the zone page or the properties page. Which page comes next depends on
 * the zones checkbox.
 */
using System;
using Agro.Utilites;

namespace TrackControl.Notification
{
    /// <summary>
    /// Страница диапазона значений аналоговых датчиков: нижнее и верхнее значение, контроль в диапазоне
    /// или вне его, с контрольными зонами или без
    /// </summary>
    public class StateSensors : StateBase
    {
        private StateHandler _nextState;

        public override event StateHandler NextState
        {
            add { _nextState += value; }
            remove { _nextState -= value; }
        }

        public StateSensors(NoticeWizard formWizard)
            : base(formWizard)
        { }

        public override void InitPage()
        {
            if (!_formWizard.Ni.IsNew)
            {
                NoticeSensor ns = (NoticeSensor)_formWizard.Ni.GetSubItem<NoticeSensor>();
                if (ns != null)
                {
                    _formWizard.teSensorBottom.Text = ns.ValueBottom.ToString();
                    _formWizard.teSensorTop.Text = ns.ValueTop.ToString();
                    // Stores 1 for in-range and 0 for out-of-range. SetPage turns this back into a
                    // bool with Convert.ToBoolean, where any nonzero value means true.
                    _formWizard.rgSensorRange.EditValue = ns.InRange ? 1 : 0;
                }
                if (_formWizard.Ni.GetNoticeSubItemsCount<NoticeCheckZone>() > 0)
                {
                    _formWizard.chSensorZones.EditValue = true;
                }
            }
        }

        public override void SelectPage()
        {
            if (_nextState != null)
            {
                if ((bool)_formWizard.chSensorZones.EditValue)
                    _nextState(new StateCheckZone(_formWizard));
                else
                    _nextState(new StateProperty(_formWizard));
            }
        }

        public override int PageIndex()
        {
            return 9;
        }

        public override bool SetPage()
        {
            // When UpdateSubItem returns false, the page is accepted without checking the fields
            // or changing the sensor subitem.
            if (UpdateSubItem() == false)
                return true;

            // The non-short-circuit | runs both validations, so each bad field gets its own error
            // mark. A false result keeps the wizard on this page.
            if (!DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teSensorBottom, _formWizard.dxErrP) |
                !DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teSensorTop, _formWizard.dxErrP))
                return false;
            _formWizard.Page_changed = false;

            // Removing old sensor subitems before the add leaves at most one NoticeSensor, even
            // when this page is confirmed more than once.
            _formWizard.Ni.ClearSubItems<NoticeSensor>();
            NoticeSensor item = new NoticeSensor(_formWizard.Ni, 0,
                Double.Parse(_formWizard.teSensorBottom.Text), Double.Parse(_formWizard.teSensorTop.Text),
                Convert.ToBoolean(_formWizard.rgSensorRange.EditValue));
            _formWizard.Ni.AddSubItem(item);
            return true;
        }
    }
}
