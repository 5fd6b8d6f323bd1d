/*
 * Wizard page state for the NoticeLossPower sub-item, page 11. InitPage fills tePower from a saved
 * notice's Loss_time; SelectPage raises NextState with a StateProperty, moving to the properties
 * page; SetPage validates tePower as a positive double, replaces the notice's NoticeLossPower with
 * one holding the parsed time, and returns whether leaving is allowed.
 */
using System;
using Agro.Utilites;

namespace TrackControl.Notification
{
    public class StateLossPower : StateBase
    {
        StateHandler nextState = null;
        public override event StateHandler NextState
        {
            add { nextState += value; }
            remove { nextState -= value; }
        }

        public StateLossPower(NoticeWizard formWizard) : base(formWizard)
        { }

        public override void InitPage()
        {
            if (!_formWizard.Ni.IsNew)
            {
                //устанавливаем параметры обхекта, с которыми он был сохранен
                NoticeLossPower subItem = (NoticeLossPower)_formWizard.Ni.GetSubItem<NoticeLossPower>();
                if (subItem != null)
                {
                    _formWizard.tePower.Text = subItem.Loss_time.ToString();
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
            return 11;
        }

        public override bool SetPage()
        {
            // A false UpdateSubItem skips all saving while SetPage still returns true, so the page
            // can be left.
            if (UpdateSubItem())
            {
                if (!DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.tePower, _formWizard.dxErrP))
                {
                    return false;
                }
                _formWizard.Page_changed = false;
                // Removing existing NoticeLossPower items before adding keeps one per notice; e.g.
                // "5" stores a loss time of 5.
                _formWizard.Ni.ClearSubItems<NoticeLossPower>();
                double lost_time;
                if (Double.TryParse(_formWizard.tePower.Text, out lost_time))
                {
                    NoticeLossPower noticeData = new NoticeLossPower(_formWizard.Ni, lost_time);
                    _formWizard.Ni.AddSubItem(noticeData);
                    return true;
                }
                return false;
            }
            return true;
        }
    }
}
