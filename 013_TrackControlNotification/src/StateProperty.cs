/*
 * Wizard page state for the notice's general properties, page 12: title, active and popup flags,
 * small and large icons, sound and control time. InitPage loads sound names from the assembly's
 * resources and either seeds a new notice's icons and default control time or copies a saved
 * notice's values into the editors; SetPage validates and writes them back to the NoticeItem.
 * SelectPage raises NextState with another StateProperty.
 */
using System;
using Agro.Utilites;
using System.Drawing;

namespace TrackControl.Notification
{
    public class StateProperty : StateBase
    {
        StateHandler nextState = null;
        private NoticeSetItem _nsi;

        public override event StateHandler NextState
        {
            add { nextState += value; }
            remove { nextState -= value; }
        }

        public StateProperty(NoticeWizard formWizard)
            : base(formWizard)
        { }

        public override void InitPage()
        {
            // SetPage reads _nsi when the time field is "0", so InitPage must run before it.
            _nsi = new NoticeSetItem();

            General.ResourceWorker rw = new General.ResourceWorker(
                                                System.Reflection.Assembly.GetExecutingAssembly());

            _formWizard.leSounds.Properties.DataSource  = rw.GetSoundNames();

            if (_formWizard.Ni.IsNew)
            {
                // The type group's EditValue is used as the index into both image collections, so
                // each type value needs an image at that index in icTypesSmall and icTypesLarge.
                _formWizard.peNotice.Image = _formWizard.icTypesSmall.Images[(int)_formWizard.grSelectType.EditValue];
                _formWizard.pePopup.Image = _formWizard.icTypesLarge.Images[(int)_formWizard.grSelectType.EditValue];
                _formWizard.teTimeControl.Text = _nsi.TimeForControl.ToString();
            }
            else
            {
                //устанавливаем параметры обхекта, с которыми он был сохранен
                _formWizard.teTitle.Text            = _formWizard.Ni.Title;
                _formWizard.cheActiveNotice.EditValue = _formWizard.Ni.IsActive;
                _formWizard.chePopup.EditValue      = _formWizard.Ni.IsPopup;

                if (_formWizard.Ni.IconSmall != null)
                    _formWizard.peNotice.Image      = General.ImageConvert.byteArrayToImage(_formWizard.Ni.IconSmall);

                if (_formWizard.Ni.IconLarge != null)
                    _formWizard.pePopup.Image       = General.ImageConvert.byteArrayToImage(_formWizard.Ni.IconLarge);

                _formWizard.leSounds.EditValue      = _formWizard.Ni.SoundName;
                _formWizard.teTimeControl.Text      = _formWizard.Ni.TimeForControl.ToString();
            }
        }

        public override void SelectPage()
        {
            if (nextState != null)
                nextState(new StateProperty(_formWizard));
        }

        public override int PageIndex()
        {
            return 12;
        }

        public override bool SetPage()
        {
            if (UpdateSubItem())
            {
                if (!DicUtilites.ValidateFieldsText(_formWizard.teTitle, _formWizard.dxErrP))
                {
                    return false;
                }
                _formWizard.Ni.Title = _formWizard.teTitle.Text;

                if (!DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teTimeControl, _formWizard.dxErrP))
                {
                    return false;
                }
                _formWizard.Page_changed = false;
                // Only the exact text "0" is swapped for the NoticeSetItem default; "0.0" does not
                // match this comparison.
                if (_formWizard.teTimeControl.Text == "0")
                    _formWizard.teTimeControl.Text = _nsi.TimeForControl.ToString();

                // Convert.ToInt32 rounds to the nearest even integer, e.g. 2.5 becomes 2 and 3.5
                // becomes 4.
                _formWizard.Ni.TimeForControl = Convert.ToInt32(Convert.ToDouble(_formWizard.teTimeControl.Text));

                // An empty picture clears the stored icon instead of keeping the old bytes.
                if (_formWizard.peNotice.Image == null)
                    _formWizard.Ni.IconSmall = null;
                else
                    _formWizard.Ni.IconSmall       = General.ImageConvert.imageToByteArray(_formWizard.peNotice.Image);

                if (_formWizard.pePopup.Image == null)
                    _formWizard.Ni.IconLarge       = null;
                else
                    _formWizard.Ni.IconLarge       = General.ImageConvert.imageToByteArray(_formWizard.pePopup.Image);

                // These casts expect the check editors to hold bool values; with UpdateSubItem
                // false none of this runs and SetPage still returns true.
                _formWizard.Ni.IsActive          = (bool)_formWizard.cheActiveNotice.EditValue;
                _formWizard.Ni.IsPopup             = (bool)_formWizard.chePopup.EditValue;
                _formWizard.Ni.SoundName           = _formWizard.leSounds.Text;
            }
            return true;
        }
    }
}
