using System;
using Agro.Utilites;

namespace TrackControl.Notification
{
    public class StateStop : StateBase
    {
        StateHandler nextState = null;
        public override event StateHandler NextState
        {
            add { nextState += value; }
            remove { nextState -= value; }
        }

        public StateStop(NoticeWizard formWizard)
            : base(formWizard)
        { }

        /// <summary>
        /// A saved notice refills the field from its stored stop sub-item. A new notice leaves the
        /// field untouched.
        /// </summary>
        public override void InitPage()
        {
            if (!_formWizard.Ni.IsNew)
            {
                //устанавливаем параметры обхекта, с которыми он был сохранен
                NoticeStop subItem = (NoticeStop)_formWizard.Ni.GetSubItem<NoticeStop>();
                if (subItem != null)
                {
                    _formWizard.teStopTime.Text = subItem.Stop_time.ToString();
                }
            }
        }

        /// <summary>
        /// The stop branch has one step, so the next page is always the properties page.
        /// </summary>
        public override void SelectPage()
        {
            if (nextState != null)
                nextState(new StateProperty(_formWizard));
        }

        public override int PageIndex()
        {
            return 6;
        }

        /// <summary>
        /// When UpdateSubItem is false the page passes without rereading the field. Clearing before
        /// adding keeps at most one stop sub-item per notice.
        /// </summary>
        public override bool SetPage()
        {
            if (UpdateSubItem())
            {
                if (!DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teStopTime, _formWizard.dxErrP))
                {
                    return false;
                }
                _formWizard.Page_changed = false;
                _formWizard.Ni.ClearSubItems<NoticeStop>();

                double stop_time;
                if (Double.TryParse(_formWizard.teStopTime.Text, out stop_time))
                {
                    NoticeStop noticeStopTime = new NoticeStop(_formWizard.Ni, stop_time);
                    _formWizard.Ni.AddSubItem(noticeStopTime);
                    return true;
                }
                return false;
            }
            return true;
        }
    }
}
