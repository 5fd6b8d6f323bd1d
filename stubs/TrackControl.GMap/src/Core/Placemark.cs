// Stand-in for the map library's Placemark: an address found for a point.
namespace TrackControl.GMap.Core
{
    public class Placemark
    {
        public Placemark(string address)
        {
            Address = address;
        }

        public string Address { get; set; }
    }
}
