/*
 * Builds the RFID-based mileage report for the selected vehicle by handing its GPS points to an
 * RFID records creator. Results are cached per vehicle ID in DicIDRecords, so a vehicle already
 * processed is only reselected, and OnAction is raised.
 */
using System.Collections.Generic;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Класс для построения отчета пробег по идентификаторам
    /// </summary>
    public class VehicleID : Algorithm
    {
        public VehicleID()
        {
        }

        /// <summary>
        /// Метод построения отчета
        /// </summary>
        public override void Run()
        {
            // With no GPS points or no selected row, Run exits without starting report filling or
            // raising OnAction.
            if (GpsDatas == null || GpsDatas.Length == 0 || m_row == null)
                return;

            int idMobitel = m_row.Mobitel_ID;

            using (var vehicklesIdReCordsCreator = new RFID.VehicklesIDRecordsCreator())
            {
                vehicklesIdReCordsCreator.ProgressChanged += ReportProgressChanged;
                vehicklesIdReCordsCreator.IdMobitel = idMobitel;
                vehicklesIdReCordsCreator.m_row = m_row;

                if (DicIDRecords.ContainsKey(idMobitel))
                {
                    SelectItem(m_row);
                    OnAction(this, new System.EventArgs());
                    return;
                }

                // The entry is registered before building, so even if cutting fails below, a later
                // Run for this vehicle takes the cached branch.
                DicIDRecords.Add(idMobitel, new List<RFID.VehicleIDRecord>());

                BeforeReportFilling(Properties.Resources.VehicleRFID, GpsDatas.Length);

                vehicklesIdReCordsCreator.SetDefaultObservers();
                vehicklesIdReCordsCreator.DefineSensors();

                // On failure, filling is closed, but OnAction is not raised.
                if (!vehicklesIdReCordsCreator.CuttingDataGpsByRfid(GpsDatas))
                {
                    AfterReportFilling();
                    return;
                }

                vehicklesIdReCordsCreator.WriteNoRecordedGps();

                vehicklesIdReCordsCreator.ProgressChanged -= ReportProgressChanged;

            }
            AfterReportFilling();

            OnAction(this, new System.EventArgs());
        }
    }
}
