/*
 * Carries a vehicle id and one day's kilometrage summary to event subscribers. Both values are set
 * in the constructor and exposed read-only.
 */
using System;

using TrackControl.Reports;
using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.General.Log;

using LocalCache;
using BaseReports;
using BaseReports.Procedure;

namespace BaseReports.Procedure
{
    public class KilometrageDaysEventArgs : EventArgs
    {
        private int _id;
        private KilometrageDays.SummaryDay _summaryDay;

        public KilometrageDaysEventArgs(int id,KilometrageDays.SummaryDay SummaryDay)
        {
            _id = id;
            _summaryDay = SummaryDay;
        }

        public int Id 
        {
            get { return _id; }
        }

        public KilometrageDays.SummaryDay SummaryDay 
        {
            get { return _summaryDay; }
        }
    }
}
