/*
 * Declares a single call that returns the index of the page to select.
 */
using System.Windows.Forms;
using TrackControl.Vehicles;
using TrackControl.General;

namespace TrackControl.Notification
{
    public interface IPageSelector
    {
        int SelectPageIndex();
    }
}
