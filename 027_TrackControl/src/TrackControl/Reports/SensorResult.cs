/*
 * A plain record of strings for one sensor reading, filled by ValuerSensors.SetData.
 */
using System;

namespace TrackControl.Reports
{
    public class SensorResult
    {
        public String field = "";
        public string name = "";
        public string valueSensor = "";
        public string description = "";
        public string tarifValue = "";
        public string tarfield = "";
    }
}
