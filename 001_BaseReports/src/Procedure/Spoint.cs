/*
 * Holds a pair of long values, X and Y. RoadSafety treats them as the start and end points of an
 * interval when passing them to GetTime.
 */
using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Zones;
using TrackControl.Reports;

using LocalCache;
using BaseReports;
using TrackControl.General.Log;

namespace BaseReports.Procedure
{
    // структура для обнаружения граничных GPS-точек
    public struct Spoint
    {
        private long x;
        private long y;

        public Spoint(long x, long y)
        {
            this.x = x;
            this.y = y;
        }

        public long X { get { return x; } set { x = value; } }
        public long Y { get { return y; } set { y = value; } }
    }
}
