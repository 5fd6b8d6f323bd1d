/*
 * Builds an event log by testing each GPS data row's event bits against the mask of every event
 * type that is enabled for analysis, adding one log row per match. FillLog is the entry point. It
 * clears the previous log and the cached list of enabled types, and returns early when no type is
 * enabled. On an out-of-memory failure during the fill it empties the partial log and rethrows
 * with guidance for the user, and it accepts data set changes in every case.
 */
namespace TrackControl.TtEvents.EventLog
{
    using System;
    using System.Collections.Generic;

    using global::LocalCache;
    using TrackControl.TtEvents.LocalCache;

    class EventLogGenerator
    {
        private cymerioDataSet dsCymerio;
        private EventsDataSet dsEvents;
        private List<EventsDataSet.EventRow> _enabledEvents;

        /// <summary>
        /// The cache is refilled from the event table only when it is empty, so when no type is
        /// enabled it rescans the table on each access.
        /// </summary>
        private List<EventsDataSet.EventRow> enabledEvents
        {
            get
            {
                if (_enabledEvents.Count == 0)
                {
                    foreach (EventsDataSet.EventRow eType in dsEvents.Event)
                    {
                        if (eType.AnalysisEnable)
                        {
                            _enabledEvents.Add(eType);
                        }
                    }
                }

                return _enabledEvents;
            }
        }

        public EventLogGenerator(cymerioDataSet dataSet)
        {
            _enabledEvents = new List<EventsDataSet.EventRow>();

            dsCymerio = dataSet;
            dsEvents = EventsDataSetCreator.GetDataSet();
        }

        public void FillLog()
        {
            // Clearing the cache first makes the next read pick up AnalysisEnable flags changed
            // since the last fill.
            _enabledEvents.Clear();
            dsEvents.EventLog.Clear();
            if (enabledEvents.Count == 0)
            {
                return;
            }

            try
            {
                FillEventLogTable();
            }
            catch (OutOfMemoryException e)
            {
                // Partial rows are dropped so that a half-built log never stays in the table.
                dsEvents.EventLog.Clear();

                throw new System.OutOfMemoryException(
                    string.Format("Not enough memory for Event Log building.{0}Reduce Time Interval or change Event Type Range{0}Press {1}", Environment.NewLine, Properties.Resources.Continue), e);
            }
            finally
            {
                dsEvents.AcceptChanges();
            }
        }

        private void FillEventLogTable()
        {
            EventsDataSet.EventLogRow newEventLogRow;
            foreach (cymerioDataSet.dataviewRow dataRow in dsCymerio.dataview)
            {
                foreach (EventsDataSet.EventRow eType in enabledEvents)
                {
                    // A data row matching several masks yields one log row per type; for example,
                    // Events 0x180 against mask 0x80 gives 0x80, which is greater than 0, so it
                    // matches.
                    if ((eType.Mask & dataRow.Events) > 0)
                    {
                        newEventLogRow = dsEvents.EventLog.NewEventLogRow();
                        newEventLogRow.DataGpsId = dataRow.DataGps_ID;
                        newEventLogRow.MobitelId = dataRow.Mobitel_ID;
                        newEventLogRow.Time = dataRow.time;
                        newEventLogRow.EventMask = eType.Mask;
                        newEventLogRow.Description = eType.Description;
                        newEventLogRow["Vehicle"] = new VehicleInfo(dataRow.mobitelsRow).Info;
                        dsEvents.EventLog.AddEventLogRow(newEventLogRow);
                    }
                }
            }
        }

    }
}
