/*
 * Raises collection-change events on each subscriber's UI thread. The CollectionChanged override
 * keeps handlers in a private delegate, and OnCollectionChanged calls them one by one, going
 * through Control.Invoke when a handler's target is a Control owned by another thread.
 */
using System.Collections.Specialized;
using System.Windows.Forms;

namespace TrackControl.General.Core
{
    public class ObservableCollectionThreadSafe<T> : ObservableCollection<T>
    {
        private NotifyCollectionChangedEventHandler collectionChanged;

        public override event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add { collectionChanged += value; }
            remove { collectionChanged -= value; }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            using (BlockReentrancy())
            {
                if (collectionChanged == null) return;

                foreach (NotifyCollectionChangedEventHandler h in collectionChanged.GetInvocationList())
                {
                    Control c = h.Target as Control;
                    // Invoke blocks until the UI thread has run the handler; handlers whose target
                    // is not a Control run on the raising thread.
                    if (c != null && c.InvokeRequired)
                    {
                        c.Invoke(h, new object[] { this, e });
                    }
                    else
                    {
                        h(this, e);
                    }
                }
            }
        }
    }
}
