/*
 * Two process-wide RefreshingTree slots, one for reports and one for online.
 */
namespace TrackControl.General
{
    public class RefreshTree
    {
        public static RefreshingTree refreshReport;
        public static RefreshingTree refreshOnline;
    }
}
