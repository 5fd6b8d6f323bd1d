/*
 * Holds a report's begin and end times; neither the constructor nor the setters check that begin
 * precedes end.
 */
using System;

namespace TrackControl.Reports
{
    /// <summary>
    /// Период отчета
    /// </summary>
    public class ReportPeriod
    {
        public ReportPeriod(DateTime begin, DateTime end)
        {
            Begin = begin;
            End = end;
        }

        public DateTime Begin { get; set; }
        public DateTime End { get; set; }
    }
}
