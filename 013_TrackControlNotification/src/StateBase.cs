/*
 * Base for the notice wizard's page states, holding the wizard form that every state reads and
 * writes. The constructor calls the virtual InitPage, so a subclass override runs before the
 * subclass constructor body. UpdateSubItem tells SetPage implementations whether the stored
 * sub-item must be rebuilt.
 */
namespace TrackControl.Notification
{
     /// <summary>Базовый класс состояния</summary>
     public abstract class StateBase : IState
     {
          protected NoticeWizard _formWizard;

          public abstract event StateHandler NextState;

          public StateBase(NoticeWizard formWizard)
          {
               _formWizard = formWizard;
               InitPage();
          }

          /// <summary>Инициализовать данные на странице</summary>
          public virtual void InitPage()
          {
          }

          public virtual void SelectPage()
          {
          }
          
          public virtual int PageIndex()
          {
               return 0;
          }

          public virtual bool SetPage()
          {
               return true;
          }

          /// <summary>Нужно ли  обновлять данные</summary>
          protected bool UpdateSubItem()
          {
               // A new item has no stored data yet, so it is always written; an existing one only
               // when the page was edited.
               if (_formWizard.Page_changed || _formWizard.Ni.IsNew)
               {
                    return true;
               }
               else
               {
                    return false;
               }
          }
     }
}
