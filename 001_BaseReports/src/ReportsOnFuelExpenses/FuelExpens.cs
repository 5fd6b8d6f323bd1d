/*
 * Builds per-record tachometer readings for a vehicle and uses them to estimate engine running
 * time. SelectItem fills the shared TachometerValue table once per mobitel from the rotation-speed
 * sensor. CalcTimeEngineOn then calls SelectItem and subtracts engine-off stop time from total
 * stop time.
 */
using System;
using System.Data;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.General;
using TrackControl.Reports;
using TrackControl.Vehicles;
using System.Linq;
using BaseReports.Procedure;

namespace ReportsOnFuelExpenses
{
  public class FuelExpens : Fuel
  {
    private cymerioDataSet.mobitelsRow m_row;
    /// <summary>
    /// Конструктор
    /// </summary>
    public FuelExpens()
    {
      m_row = null;
    }
    /// <summary>
    /// Вычислим значение тахометра
    /// </summary>
    /// <param name="m_row"></param>
    public override void SelectItem(cymerioDataSet.mobitelsRow m_row)
    {
      this.m_row = m_row;

      base.SelectItem(m_row);

      // Rows already present for this mobitel mean the table was filled earlier, so nothing is
      // added twice.
      if (Algorithm.CymerioDataSet.TachometerValue.Select(string.Format("MobitelId={0}", m_row.Mobitel_ID)).Length > 0)
        return;

      // Without a rotation-speed sensor no rows are added, and CalcTimeEngineOn then returns zero.
      cymerioDataSet.sensorsRow tachSensor = FindSensor(AlgorithmType.RotateSpeed);

      if (tachSensor == null)
        return;

      BaseReports.Procedure.Calibration.Calibrate Cal = Calibration();

      foreach (GpsData row in Algorithm.GpsDatas)
      {
        cymerioDataSet.TachometerValueRow newTh = Algorithm.CymerioDataSet.TachometerValue.NewTachometerValueRow();

        newTh.Id = row.Id;
        newTh.MobitelId = m_row.Mobitel_ID;
        newTh.SensorId = tachSensor.id;
        newTh.Value = Cal.GetUserValue(row.Sensors, tachSensor.Length, tachSensor.StartBit, 1d, tachSensor.B, tachSensor.S);
        // A raw reading of all ones (for Length 8, (1<<8)-1 = 255) is stored as 0 instead of being
        // scaled by K. One-bit sensors are exempt, since their all-ones value is 1.
        if ((tachSensor.Length != 1) && (newTh.Value == (((1 << tachSensor.Length) - 1))))
          newTh.Value = 0;
        else
          newTh.Value *= tachSensor.K;

        Algorithm.CymerioDataSet.TachometerValue.AddTachometerValueRow(newTh);
      }
    }

    public TimeSpan CalcTimeEngineOn(int mobitelId, cymerioDataSet.mobitelsRow mobRow)
    {
      // A mismatched id yields a zero TimeSpan without touching any data.
      if (mobitelId == mobRow.Mobitel_ID)
      {
        SelectItem(mobRow);
        bool existsTach = Algorithm.CymerioDataSet.TachometerValue.Select(string.Format("MobitelId={0}", mobRow.Mobitel_ID)).Length > 0;

        var gpsDatas = LocalCache.DataSetManager.GetDataGpsArray(mobRow);
        // Records are sorted by time before the stop and engine-off intervals are measured.
        gpsDatas = gpsDatas.OrderBy(gps => gps.Time).ToArray();
        TimeSpan timeEng = new TimeSpan();
        if (existsTach)
        {
          var tOffAccum = GetTimeStopEnginOff(gpsDatas, 0, 0);
          TimeSpan timeStops = TrackControl.Reports.BasicMethods.GetTotalStopsTime(gpsDatas, 0);
          // For example, 50 minutes of stops with 20 minutes engine-off gives 30 minutes of
          // running time.
          timeEng = timeStops - tOffAccum;
        }
        return timeEng;
      }
      else
      {
        return new TimeSpan();
      }
    }
  }
}
