/*
 * Wizard page state for the NoticeLossGPS sub-item, page 8. InitPage shows a saved notice's
 * Loss_time in teLossGPS; SelectPage raises NextState with a StateProperty so the properties page
 * comes next; SetPage checks the field is a positive double, swaps the notice's NoticeLossGPS for
 * a new one with the parsed time, and returns whether the page may be left.
 */
using System;
using Agro.Utilites;

namespace TrackControl.Notification
{
    public class StateLossGPS : StateBase
    {
        StateHandler nextState = null;
        public override event StateHandler NextState
        {
            add { nextState += value; }
            remove { nextState -= value; }
        }

        public StateLossGPS(NoticeWizard formWizard)
            : base(formWizard)
        { }

        public override void InitPage()
        {
            if (!_formWizard.Ni.IsNew)
            {
                //устанавливаем параметры обхекта, с которыми он был сохранен
                NoticeLossGPS subItem = (NoticeLossGPS)_formWizard.Ni.GetSubItem<NoticeLossGPS>();
                if (subItem != null)
                {
                    _formWizard.teLossGPS.Text = subItem.Loss_time.ToString();
                }
            }
        }

        public override void SelectPage()
        {
            if (nextState != null)
                nextState(new StateProperty(_formWizard));
        }

        public override int PageIndex()
        {
            return 8;
        }

        public override bool SetPage()
        {
            // If UpdateSubItem returns false the notice is left untouched and true is returned,
            // letting the wizard move on.
            if (UpdateSubItem())
            {
                if (!DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teLossGPS, _formWizard.dxErrP))
                {
                    return false;
                }
                _formWizard.Page_changed = false;
                // Old NoticeLossGPS sub-items are removed first, so one save yields a single
                // sub-item; e.g. "30" gives a loss time of 30.
                _formWizard.Ni.ClearSubItems<NoticeLossGPS>();

                double lost_time;
                if (Double.TryParse(_formWizard.teLossGPS.Text, out lost_time))
                {
                    NoticeLossGPS noticeData = new NoticeLossGPS(_formWizard.Ni, lost_time);
                    _formWizard.Ni.AddSubItem(noticeData);
                    return true;
                }
                return false;
            }
            return true;

        }
    }
}
