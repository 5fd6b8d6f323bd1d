/*
 * Wizard page state for the NoticeLossData sub-item, page 7. InitPage copies a saved notice's
 * Loss_time into teLossData; SelectPage raises NextState with a StateProperty, so the properties
 * page follows; SetPage validates the field as a positive double and replaces the notice's
 * NoticeLossData with one built from the parsed time, returning whether leaving the page is
 * allowed.
 */
using System;
using Agro.Utilites;

namespace TrackControl.Notification
{
    public class StateLossData : StateBase
    {
        StateHandler nextState = null;
        public override event StateHandler NextState
        {
            add { nextState += value; }
            remove { nextState -= value; }
        }

        public StateLossData(NoticeWizard formWizard)
            : base(formWizard)
        { }

        public override void InitPage()
        {
            if (!_formWizard.Ni.IsNew)
            {
                //устанавливаем параметры обхекта, с которыми он был сохранен
                NoticeLossData subItem = (NoticeLossData)_formWizard.Ni.GetSubItem<NoticeLossData>();
                if (subItem != null)
                {
                    _formWizard.teLossData.Text = subItem.Loss_time.ToString();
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
            return 7;
        }

        public override bool SetPage()
        {
            // When UpdateSubItem returns false nothing is changed and SetPage still returns true,
            // so navigation goes on.
            if (UpdateSubItem())
            {
                if (!DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teLossData, _formWizard.dxErrP))
                {
                    return false;
                }
                _formWizard.Page_changed = false;
                // Clearing before adding leaves at most one NoticeLossData on the notice after
                // each save; e.g. text "15" becomes a sub-item with time 15.
                _formWizard.Ni.ClearSubItems<NoticeLossData>();

                double lost_time;
                if (Double.TryParse(_formWizard.teLossData.Text, out lost_time))
                {
                    NoticeLossData noticeData = new NoticeLossData(_formWizard.Ni, lost_time);
                    _formWizard.Ni.AddSubItem(noticeData);
                    return true;
                }
                return false;
            }
            return true;

        }
    }
}
