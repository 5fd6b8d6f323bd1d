/*
 * The wizard state for page 6, which holds no data of its own. Choosing it moves the wizard to a
 * new StateProperty through NextState, and saving always succeeds.
 */
namespace TrackControl.Notification
{
     public class StateLight : StateBase
     {
          private StateHandler _nextState;
          public override event StateHandler NextState
          {
               add { _nextState += value; }
               remove { _nextState -= value; }
          }

          public StateLight(NoticeWizard formWizard) : base(formWizard) { }

          /// <summary>Инициализовать данные на странице</summary>
          public override void InitPage()
          {
          }

          public override void SelectPage()
          {
               // Without subscribers nothing happens and the wizard stays on this state.
               if (_nextState != null) _nextState(new StateProperty(_formWizard));
          }

          public override int PageIndex()
          {
               return 6;
          }

          public override bool SetPage()
          {
               // There is no page data to store, so leaving the page never fails.
               return true;
          }
     }
}
