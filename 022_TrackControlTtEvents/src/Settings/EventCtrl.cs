/*
 * Keeps the enable flag of each event type and stores these flags in an XML file in the
 * application data folder. The constructor seeds the event table with defaults when it is empty,
 * then lays the flags read from the file over them, matching rows by mask. ShowForm opens the
 * event list dialog and writes the table back only when the user confirms with OK. Failures while
 * loading or saving are logged and not thrown.
 */
namespace TrackControl.TtEvents.Settings
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    using global::LocalCache;

    using TrackControl.General;
    using TrackControl.General.Log;
    using TrackControl.TtEvents.LocalCache;

    internal class EventCtrl
    {
        private static readonly string _settingFilePath =
            Path.Combine(Globals.APP_DATA, "TtEventList.xml");

        private cymerioDataSet dsCymerio;
        private EventsDataSet dsEvents;

        public EventCtrl(cymerioDataSet dataSet)
        {
            dsCymerio = dataSet;
            dsEvents = EventsDataSetCreator.GetDataSet();

            SetDefaultValues();

            LoadSetting();
        }

        /// <summary>
        /// Seeding is skipped when the table already has rows. AcceptChanges afterwards marks the
        /// defaults as unchanged rows.
        /// </summary>
        private void SetDefaultValues()
        {
            if (dsEvents.Event.Count > 0)
            {
                return;
            }

            // Each mask is a single bit equal to a TtEventsDescr constant, and the third argument
            // is the default AnalysisEnable. Only board power, battery and sensor state start
            // enabled.
            dsEvents.Event.AddEventRow(0x80, Properties.Resources.BoardPowerOn, true);
            dsEvents.Event.AddEventRow(0x100, Properties.Resources.BatteryOn, true);
            dsEvents.Event.AddEventRow(0x80000, Properties.Resources.AppStarted, false);
            dsEvents.Event.AddEventRow(0x100000, Properties.Resources.AppRestarted, false);
            dsEvents.Event.AddEventRow(0x40000, Properties.Resources.SensorsStateChanged, true);
            dsEvents.Event.AddEventRow(0x800000, Properties.Resources.SpeedChanged, false);
            dsEvents.Event.AddEventRow(0x00000001, Properties.Resources.SpeedLowLimit, false);
            dsEvents.Event.AddEventRow(0x00000008, Properties.Resources.CourseShift, false);
            dsEvents.Event.AddEventRow(0x00000002, Properties.Resources.Timer1, false);
            dsEvents.Event.AddEventRow(0x00000004, Properties.Resources.Timer2, false);
            dsEvents.Event.AddEventRow(0x200, Properties.Resources.GsmRegistration, false);
            dsEvents.Event.AddEventRow(0x400, Properties.Resources.GsmLost, false);
            dsEvents.Event.AddEventRow(0x00000010, Properties.Resources.Distance1, false);
            dsEvents.Event.AddEventRow(0x00000020, Properties.Resources.Distance2, false);

            dsEvents.Event.AcceptChanges();
        }

        private void LoadSetting()
        {
            // Without a saved file the seeded defaults stay as they are.
            if (!File.Exists(_settingFilePath))
            {
                return;
            }

            try
            {
                EventsDataSet.EventDataTable EventsFromFile = new EventsDataSet.EventDataTable();
                EventsFromFile.ReadXml(_settingFilePath);

                SetSettingListToRights(EventsFromFile);
            }
            catch (Exception err)
            {
                // Any read or parse error is only logged, so construction still succeeds.
                ExecuteLogging.Log("App", string.Format("The Accident was happen while eventsetting xml loading. XML path: {0}{2}{1}", _settingFilePath, err, Environment.NewLine));
            }
        }

        /// <summary>
        /// Only AnalysisEnable is taken from the file, and only for masks already present in the
        /// table. File rows with unknown masks are ignored, and descriptions keep their resource
        /// text. For example, a file row with mask 0x200 set to true turns on GSM registration,
        /// whose default is false.
        /// </summary>
        private void SetSettingListToRights(EventsDataSet.EventDataTable tableFromFile)
        {
            EventsDataSet.EventRow eInCurrentType;
            foreach (EventsDataSet.EventRow eInXmlTable in tableFromFile)
            {
                eInCurrentType = dsEvents.Event.FindByMask(eInXmlTable.Mask);
                if (eInCurrentType != null && eInXmlTable.AnalysisEnable != eInCurrentType.AnalysisEnable)
                {
                    eInCurrentType.AnalysisEnable = eInXmlTable.AnalysisEnable;
                    // Accepting each updated row keeps loaded flags from looking like unsaved user
                    // edits.
                    eInCurrentType.AcceptChanges();
                }
            }
        }

        private void SaveSetting()
        {
            try
            {
                // A copy of the table is written, not the live table.
                dsEvents.Event.Copy().WriteXml(_settingFilePath);
            }
            catch (Exception err)
            {
                ExecuteLogging.Log("App", string.Format("The accident was happen during eventsetting xml saving. XML path: {0}{2}{1}", _settingFilePath, err, Environment.NewLine));
            }
        }

        internal DialogResult ShowForm()
        {
            DialogResult result = new EventListForm(dsCymerio).ShowDialog();

            if (result == DialogResult.OK)
            {
                SaveSetting();
            }

            return result;
        }
    }
}
