/*
 * Builds the DUT-sensor fuel report for one vehicle between successive check-zone crossings.
 * FillReport loads the vehicle's sensor fuel values once. It then walks the crossings in order.
 * For each pair of neighbouring crossings it takes the GPS points between their times, computes
 * time, distance and speed, reads fuel levels at the first and last point, sums fuelings and
 * discharges, and adds a row to FuelCZ_DUT_Symetec.
 */
namespace ReportsOnCheckZones
{
  using System;
  using System.Collections.Generic;
  using BaseReports.CrossingCZ;
  using BaseReports.Procedure;
  using LocalCache;
  using TrackControl.General;
  using TrackControl.Reports;
  using TrackControl.Vehicles;

  /// <summary>
  /// Класс для создания отчета - Топливо(расход, заправка, слив)
  /// </summary>
  public class FuelCzSymetecDutAlgorithm : BaseCZAlgorithm
  {
    /// <summary>
    /// Возвращает или задает название отчета для заголовка excel
    /// </summary>
    protected override string GetReportName()
    {
      return Properties.Resources.CzDutReportName;
    }

    /// <summary>
    /// Заполнение набора данных для отчета
    /// </summary>
    protected override void FillReport(IEnumerator<CrossingInfo> enumerator)
    {
      // With no crossings the report stays empty; this first MoveNext also places the enumerator
      // on the starting crossing.
      if (!enumerator.MoveNext())
      {
        return;
      }

      m_row.GetRotateValueRows();
      FuelDictionarys fuelDictionarys = new FuelDictionarys();
      Fuel fuelAlgorithm = new Fuel();
      fuelAlgorithm.SelectItem(m_row);
      fuelAlgorithm.SettingAlgoritm(AlgorithmType.FUEL_RATE_DUT);

      fuelAlgorithm.GettingValuesDUT(fuelDictionarys);

      #region
      CrossingInfo info = enumerator.Current;
      // Each pass pairs the previous crossing with the next one, so N crossings give N-1 rows and
      // a single crossing gives none.
      while (enumerator.MoveNext())
      {
        CrossingInfo endInfo = enumerator.Current;
        CheckZonesDataSet.FuelCZ_DUT_SymetecRow newRow = CzDataSet.FuelCZ_DUT_Symetec.NewFuelCZ_DUT_SymetecRow();
        newRow.Mobitel_ID = m_row.Mobitel_ID;
        newRow.NameCZ1 = this.BuildZoneDescr(info.ZoneName, info.PointLocationType, info.PointId);
        newRow.NameCZ2 = this.BuildZoneDescr(endInfo.ZoneName, endInfo.PointLocationType, endInfo.PointId);
        GpsData[] gpsDatas = DataSetManager.GetDataGpsForPeriod(m_row, info.CrossingTime, endInfo.CrossingTime);
        newRow.CrossTimeCZ1 = info.CrossingTime;
        newRow.CrossTimeCZ2 = endInfo.CrossingTime;
        newRow.TravelTime = (float)(newRow.CrossTimeCZ2 - newRow.CrossTimeCZ1).TotalHours;
        newRow.MotionTravelTime = (float)BasicMethods.GetTotalMotionTime(gpsDatas).TotalHours;
        newRow.Travel = endInfo.Kilometrage;
        // Zero motion time gives speed 0 instead of a division; e.g. 30 km over 0.5 h of motion
        // gives 60.
        newRow.AverageSpeed = newRow.MotionTravelTime == 0 ? 0 : (float)Math.Round((newRow.Travel / newRow.MotionTravelTime), 2);
        // Levels stay null when the period has no GPS points or no fuel values were collected, and
        // then TotalFuelRate below is left unset too.
        if ((gpsDatas.Length > 0) && (fuelDictionarys.ValueFuelSum.Count > 0))
        {
          newRow.BeginFuelLevel = (float)fuelDictionarys.ValueFuelSum[gpsDatas[0].Id].averageValue;
          newRow.EndFuelLevel = (float)fuelDictionarys.ValueFuelSum[gpsDatas[gpsDatas.Length - 1].Id].averageValue;
        }

        newRow.TotalFueling = 0;
        newRow.TotalFuelDischarge = 0;
        cymerioDataSet.FuelReportRow[] fuelRow = GetFuelReportRow(gpsDatas);
        if (fuelRow.Length > 0)
        {
          foreach (cymerioDataSet.FuelReportRow row in fuelRow)
          {
            // Positive changes count as fueling; zero and negative changes go to discharge as
            // their absolute value.
            if (row.dValue > 0)
            {
              newRow.TotalFueling += (float)row.dValue;
            }
            else
            {
              newRow.TotalFuelDischarge += (float)Math.Abs(row.dValue);
            }
          }
        }

        if (!newRow.IsBeginFuelLevelNull() && !newRow.IsEndFuelLevelNull())
        {
          // E.g. begin 50, fueling 20, end 40 gives a consumption of 30; discharges are not part
          // of this sum.
          newRow.TotalFuelRate = newRow.BeginFuelLevel + newRow.TotalFueling - newRow.EndFuelLevel;
        }

        CzDataSet.FuelCZ_DUT_Symetec.AddFuelCZ_DUT_SymetecRow(newRow);
        info = endInfo;
        this.ProgressIncrement();
      }

      fuelDictionarys.Clear();
      #endregion
    }
  }
}
