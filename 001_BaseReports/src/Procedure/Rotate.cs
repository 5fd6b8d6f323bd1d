/*
 * In SelectItem, decodes the readings of every sensor of a given AlgorithmType into RotateValue
 * rows, one per GPS point and sensor. Run only finishes the report and raises OnAction with null
 * arguments.
 */
using System;

using TrackControl.Vehicles;
using TrackControl.Reports;

using LocalCache;
using TrackControl.General;

namespace BaseReports.Procedure
{
    // класс для расчета обороточности
    public class Rotate : Algorithm, IAlgorithm
    {
        // тип - импульсы или аналоговые датчики
        private AlgorithmType algType;

        public Rotate(object param)
        {
            // Any constructor argument that is not an AlgorithmType makes construction fail.
            if (param is AlgorithmType) algType = (AlgorithmType)param;
            else throw new Exception(Properties.Resources.AlgorithmTypeError);
        }

        void IAlgorithm.Run()
        {
            AfterReportFilling();

            OnAction(this, null);
        }

        void IAlgorithm.SelectItem(cymerioDataSet.mobitelsRow m_row)
        {
            base.SelectItem(m_row);

            S_rows = FindSensors(algType);

            if (S_rows == null) return;

            // A vehicle that already has values is not decoded again.
            if (m_row.GetRotateValueRows().Length != 0) return;

            foreach (cymerioDataSet.sensorsRow s_row in S_rows)
            {
                // A sensor that already has values is skipped, while the other sensors are still
                // filled.
                if (s_row.GetRotateValueRows().Length != 0) continue;

                // The field is set to the current sensor before its calibration is obtained.
                this.s_row = s_row;

                Calibration.Calibrate calibrate = this.Calibration();
                foreach (GpsData gpsData in GpsDatas)
                {
                    cymerioDataSet.RotateValueRow rotateValueRow = CymerioDataSet.RotateValue.NewRotateValueRow();
                    rotateValueRow.DataGPS_ID = gpsData.Id;
                    rotateValueRow.Mobitel_ID = m_row.Mobitel_ID;
                    rotateValueRow.Sensor_ID = s_row.id;

                    rotateValueRow.Value =
                        calibrate.GetUserValue(gpsData.Sensors, s_row.Length, s_row.StartBit, s_row.K, s_row.B, s_row.S);

                    CymerioDataSet.RotateValue.AddRotateValueRow(rotateValueRow);
                }
            }
        }
    }
}
