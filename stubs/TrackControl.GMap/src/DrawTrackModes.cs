// Stand-in (map control): how the map draws tracks and what a click on it means.
namespace TrackControl.GMap
{
    public enum DrawTrackModes
    {
        /// <summary>Tracks in their own colour</summary>
        None,
        /// <summary>Each segment in the colour of the first speed code not below its point's speed</summary>
        Speed,
        /// <summary>Clicks on the map give route points</summary>
        CreateRoute
    }
}
