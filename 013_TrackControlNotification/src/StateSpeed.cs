/*
 * The wizard state for page 5, the speed-limit page. InitPage copies an existing item's minimum
 * and maximum speeds into the text boxes. SetPage validates both boxes and replaces the item's
 * NoticeSpeed sub-item with a new one built from the parsed values. SelectPage moves on to a
 * StateProperty.
 */
namespace TrackControl.Notification
{
     public class StateSpeed : StateBase
     {
          private StateHandler _nextState;
          public override event StateHandler NextState
          {
               add { _nextState += value; }
               remove { _nextState -= value; }
          }

          public StateSpeed(NoticeWizard formWizard) : base(formWizard) { }

          public override void InitPage()
          {
               // A new item has no stored NoticeSpeed, so its fields stay as the form created
               // them.
               if (!_formWizard.Ni.IsNew)
               {
                    NoticeSpeed ns = (NoticeSpeed)_formWizard.Ni.GetSubItem<NoticeSpeed>();
                    if (ns != null)
                    {
                         _formWizard.teSpeedMin.Text = ns.Speed_min.ToString();
                         _formWizard.teSpeedMax.Text = ns.Speed_max.ToString();
                    }
               }
          }

          public override void SelectPage()
          {
               if (_nextState != null) _nextState(new StateProperty(_formWizard));
          }

          public override int PageIndex()
          {
               return 5;
          }

          public override bool SetPage()
          {
               if (UpdateSubItem())
               {
                    // The non-short-circuit | runs both validation calls even when the first
                    // fails.
                    if (!Agro.Utilites.DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teSpeedMin, _formWizard.dxErrP) |
                        !Agro.Utilites.DicUtilites.ValidateFieldsTextDoublePositive(_formWizard.teSpeedMax, _formWizard.dxErrP))
                         return false;
                    // The changed flag is reset only after validation, so a failed check keeps
                    // the page marked as changed.
                    _formWizard.Page_changed = false;

                    // Any old NoticeSpeed is removed before parsing, so a parse failure leaves the
                    // item with no speed sub-item and returns false.
                    _formWizard.Ni.ClearSubItems<NoticeSpeed>();

                    double speed_min;
                    double speed_max;
                    if (double.TryParse(_formWizard.teSpeedMin.Text, out speed_min) &&
                        double.TryParse(_formWizard.teSpeedMax.Text, out speed_max))
                    {
                         NoticeSpeed ns = new NoticeSpeed(_formWizard.Ni, speed_min, speed_max);
                         _formWizard.Ni.AddSubItem(ns);
                         return true;
                    }
                    else
                         return false;
               }
               else
                    return true;
          }
     }
}
