/*
 * Decodes one raw sensor data packet into readable results for every sensor configured for a given
 * mobitel id. Sensor definitions and calibration coefficients come from the shared cymerioDataSet,
 * which is taken from Algorithm when the object is built. For each sensor, SetData extracts the
 * raw bit field, builds a Calibrate from the sensor's coefficient rows to compute the user value,
 * and appends a SensorResult to the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BaseReports.Procedure;
using LocalCache;
using BaseReports.Procedure.Calibration;

namespace TrackControl.Reports
{
    public class ValuerSensors
    {
        public cymerioDataSet CymerioDataSet { get; set; }

        public ValuerSensors()
        {
            CymerioDataSet = Algorithm.CymerioDataSet;
        }
        /// <summary>
        /// Results accumulate across SetData calls; nothing in this class clears the list.
        /// </summary>
        List<SensorResult> lstResult = new List<SensorResult>();
        public List<SensorResult> ListResultSensors { get { return lstResult; } }


        public void SetEmpty(byte[] snsr) 
        {   
        }
        public void SetData(byte[] snsrsdata,int mobitelid)
        {
            // Хранилище состояний датчиков
            cymerioDataSet.sensorsRow[] snsrs = (cymerioDataSet.sensorsRow[])
                CymerioDataSet.sensors.Select(string.Format("mobitel_id = {0}", mobitelid));
            // An id with no sensor rows gives an empty array, so nothing is added.
            if (snsrs.Length > 0)
            {

                for (int i = 0; i < snsrs.Length; i++)
                {
                    cymerioDataSet.sensorsRow snsr = (cymerioDataSet.sensorsRow)snsrs[i];

                    snsr.GetrelationalgorithmsRows();
                    SensorResult result = new SensorResult();
                    result.name = snsr.Name;
                    result.description = snsr.Description; ;
                    // The raw value is the Length bits starting at StartBit of the packet, stored
                    // uncalibrated in valueSensor.
                    ulong ul = Calibrate.ulongSector(snsrsdata, snsr.Length, snsr.StartBit);
                    result.valueSensor = Convert.ToUInt64(ul).ToString();

                    Calibrate Collibrate = new Calibrate();
                    foreach (cymerioDataSet.sensorcoefficientRow item in snsr.GetsensorcoefficientRows())
                    {
                        Coefficient coef = default(Coefficient);
                        coef.User = item.UserValue;
                        coef.K = item.K;
                        coef.b = item.b;
                        // Coefficient rows are keyed by their raw SensorValue; GetUserValue
                        // combines them with the sensor's own K, B and S.
                        Collibrate.Collection.Add(item.SensorValue, coef);
                    }

                    result.tarifValue =
                        Collibrate.GetUserValue(snsrsdata, snsr.Length, snsr.StartBit, snsr.K, snsr.B, snsr.S).ToString();

                    lstResult.Add(result);
                }

            }
        }

        /// <summary>
        /// Uses the same mobitel_id filter as SetData, so it counts the results that one SetData
        /// call appends.
        /// </summary>
        public int getNumberSensors(int mobitelId)
        {
            cymerioDataSet.sensorsRow[] snsrs = (cymerioDataSet.sensorsRow[])
                    CymerioDataSet.sensors.Select(string.Format("mobitel_id = {0}", mobitelId));
            return snsrs.Length;

        }

    }
}
