/*
 * Declares its own collection- and property-change notification interfaces, the change action enum
 * and the handler delegate in this namespace, with PropertyChanged reusing the
 * System.ComponentModel handler type.
 */
namespace TrackControl.General.Core
{
    public interface INotifyCollectionChanged
    {
        event NotifyCollectionChangedEventHandler CollectionChanged;        
    }

    public interface INotifyPropertyChanged
    {
        event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;       
    }

    public enum NotifyCollectionChangedAction
    {
        Add = 0,
        Remove = 1,
        Replace = 2,
        Move = 3,
        Reset = 4,
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
