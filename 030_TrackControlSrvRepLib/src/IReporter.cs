/*
 * Contract for trip figures of one tracker identifier over a time range: distance travelled, time
 * in motion and time stopped.
 */
using System;
using LocalCache;

namespace TrackControl.SrvRepLib
{
    public interface IReporter
    {
        float GetKilometrage(string lanralinId, DateTime beginTime, DateTime endTime);

        TimeSpan GetTotalMotionTime(string lanralinId, DateTime beginTime, DateTime endTime);

        TimeSpan GetTotalStopsTime(string lanralinId, DateTime beginTime, DateTime endTime);
    }
}
