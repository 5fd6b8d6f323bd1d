using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Forms;
  
namespace TrackControl.General.Core
{
  /// <summary>
  /// ObservableCollectionThreadSafe - класс предоставляющий коллекцию
  /// Thread safe реализация эвента CollectionChanged
  /// </summary>
   public class ObservableCollectionThreadSafe<T> : ObservableCollection<T>
   {
        /// <summary>
        /// Handlers are kept in this private field so OnCollectionChanged can dispatch them one at
        /// a time instead of as one multicast call.
        /// </summary>
        private NotifyCollectionChangedEventHandler collectionChanged; 
        public override event NotifyCollectionChangedEventHandler CollectionChanged
        {
          add { collectionChanged += value; }
          remove { collectionChanged -= value; }
        }
         
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
          // The collection stays marked busy until every handler has returned.
          using (BlockReentrancy())
          {
            if(collectionChanged != null)
            {
              //перебираем всех подписчиков и проверяем могут ли они обработать эвент самостоятельно
              Delegate[] eventHandlerArray = collectionChanged.GetInvocationList();
              foreach (Delegate item in eventHandlerArray)
              {
                NotifyCollectionChangedEventHandler eventHandler = (NotifyCollectionChangedEventHandler)item;
      
                // Only handlers whose target is a Control are marshalled. Static handlers (null
                // Target) and handlers on other objects run on the raising thread.
                Control synchronizer = eventHandler.Target as Control;
                // Invoke blocks until the UI thread has run the handler, so each later handler
                // waits for it.
                if (synchronizer != null && synchronizer.InvokeRequired)
                {
                  //если не могут,то обрабатывает через точку входа для
                  //главного User_Interface потока
                  synchronizer.Invoke(eventHandler, new object[] { this, e} );
                }
                else
                {
                  //если могут,то обрабатывают в этом потоке
                  eventHandler(this, e);
                }
              }
            }
          }
        }
   }
}
