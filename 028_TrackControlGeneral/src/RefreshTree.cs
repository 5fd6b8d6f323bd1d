/*
 * Holds two static RefreshingTree slots for program-wide use, named report and online.
 */
using System.Windows.Forms;

namespace TrackControl.General
{
    public class RefreshTree
    {
        // Обновление online дерева
        public static RefreshingTree refreshReport;
        public static RefreshingTree refreshOnline;
    }
}
