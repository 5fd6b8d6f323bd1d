/*
 * Produces a visitors report over check zones for one vehicle: per zone it counts visits and
 * totals time inside, parking time and distance, and it lists each visit. Run reads crossings from
 * the shared CrossZones singleton to find the distinct zones. It then reads the matching rows of
 * CZ_Detailed already in CzDataSet, writing one summary row per visited zone into TrnsSummary and
 * one row per visit into TrnsData. The two tables are joined in dsTrs by their ID columns and
 * exposed through GetReportDataSet. NewDataStructure must supply fresh tables before Run, because
 * Run only adds columns and rows to whatever tables it holds.
 */
namespace ReportsOnCheckZones
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using BaseReports.CrossingCZ;
  using BaseReports.Procedure;
  using LocalCache;
  using TrackControl.General;
  using TrackControl.General.Core;

  public class KZ_ReportAlgorithm : BaseCZAlgorithm
  {
    /// <summary>
    /// dataset для сохранения полученного отчета
    /// </summary>
    private DataSet dsTrs;

    /// <summary>
    /// таблицы для сбора отчета
    /// </summary>
    private DataTable dtReport, dtData;

    /// <summary>
    /// выбранные контрольные зоны по телетрекам
    /// </summary>
    private List<ZonePoint> zonePointVehicle = new List<ZonePoint>();

    /// <summary>
    /// конструктор
    /// </summary>
    public KZ_ReportAlgorithm()
    {
      this.IsWorking = false;
    }

    /// <summary>
    /// возвращает имя отчета
    /// </summary>
    /// <returns>string </returns>
    protected override string GetReportName()
    {
      return "KZ_Reporting";
    }

    /// <summary>
    /// Linear search that returns the first entry whose mobid equals the argument, or null when
    /// none matches or the list is empty.
    /// </summary>
    public ZonePoint GetlistZonePoints(int mobid)
    {
      foreach (ZonePoint zonePoints in this.zonePointVehicle)
      {
        if (zonePoints.mobid == mobid)
        {
          return zonePoints;
        }
      }

      return null;
    }

    /// <summary>
    /// Очищает список выбранных контрольных зон
    /// </summary>
    public void ClearPointList()
    {
      this.zonePointVehicle.Clear();
      // Also replaces the dataset and both tables, so the next Run starts from empty tables
      // without columns.
      this.NewDataStructure();
    }

    /// <summary>
    ///  создает колонки для таблицы сбора данных расчета отчета
    /// </summary>
    private void CreateReportColumns(DataTable dtReport)
    {
      DataColumn dc = null;
      // DateIn and DateOut are stored as formatted strings, not DateTime; ID is the parent column
      // of the relation to the detail table.
      dc = new DataColumn("ID", Type.GetType("System.Int32"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("ZonesID", Type.GetType("System.Int32"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("MobitelID", Type.GetType("System.Int32"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("Transport", Type.GetType("System.String"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("DateIn", Type.GetType("System.String"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("DateOut", Type.GetType("System.String"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("NumInto", Type.GetType("System.Int32"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("DateInZoneAll", Type.GetType("System.TimeSpan"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("DateStopZoneAll", Type.GetType("System.TimeSpan")); // DateStopZoneAll
      dtReport.Columns.Add(dc);

      dc = new DataColumn("LongWay", Type.GetType("System.Double"));
      dtReport.Columns.Add(dc);

      dc = new DataColumn("LongWayZone", Type.GetType("System.Double"));
      dtReport.Columns.Add(dc);
    }

    /// <summary>
    /// сбор данных для связанной таблицы
    /// </summary>
    private void KZ_Reports_Load(cymerioDataSet.mobitelsRow mobi, DateTime tmin, DateTime tmout, TimeSpan ts, double way, int idLine)
    {
      DataRow rowNew = null;
      rowNew = dtData.NewRow();
      // idLine is the zone's line number, shared with its summary row so the relation groups the
      // visit under it.
      rowNew["ID"] = idLine;
      rowNew["MobitelID"] = mobi.Mobitel_ID;
      // Pattern day:month:year hour:minute:second, with colons in the date part as well.
      rowNew["DateInZone"] = tmin.ToString("dd:MM:yyyy HH:mm:ss");
      rowNew["DateOutZone"] = tmout.ToString("dd:MM:yyyy HH:mm:ss");
      // Time inside the zone for this visit, e.g. 10:00 to 10:30 gives 00:30:00.
      rowNew["DatePlaceZone"] = tmout - tmin;
      rowNew["DateStopZone"] = ts;
      rowNew["WayZone"] = Math.Round(way, 3);
      dtData.Rows.Add(rowNew);
    }

    /// <summary>
    /// сбор данных для основной таблицы
    /// </summary>
    private void KZ_Visitors_Load(cymerioDataSet.mobitelsRow mobi, 
        string trName, DateTime dtbegin, DateTime dtEnd, 
        int numVisitors, TimeSpan allTimeInZone, TimeSpan ts,
        double kolometerAll, double allway, int idzone, int idLine)
    {
      DataRow row = dtReport.NewRow();
      row["ID"] = idLine;
      row["ZonesID"] = idzone;
      row["MobitelID"] = mobi.Mobitel_ID;
      // Transport is the given name and the vehicle's NumTT joined by a space.
      row["Transport"] = trName + " " + mobi.NumTT;
      row["DateIn"] = dtbegin.ToString("dd:MM:yyyy HH:mm:ss");
      row["DateOut"] = dtEnd.ToString("dd:MM:yyyy HH:mm:ss");
      row["NumInto"] = numVisitors;
      row["DateInZoneAll"] = allTimeInZone;
      row["DateStopZoneAll"] = ts;
      row["LongWay"] = Math.Round(allway, 3);
      row["LongWayZone"] = Math.Round(kolometerAll, 3);
      dtReport.Rows.Add(row);
    }

    /// <summary>
    ///  создает колонки для таблицы сбора данных расчета отчета
    /// </summary>
    private void CreateDataColumns(DataTable dtData)
    {
      DataColumn dc = null;
      dc = new DataColumn("ID", Type.GetType("System.Int32"));
      dtData.Columns.Add(dc);

      dc = new DataColumn("MobitelID", Type.GetType("System.Int32"));
      dtData.Columns.Add(dc);

      dc = new DataColumn("DateInZone", Type.GetType("System.String"));
      dtData.Columns.Add(dc);

      dc = new DataColumn("DateOutZone", Type.GetType("System.String"));
      dtData.Columns.Add(dc);

      dc = new DataColumn("DatePlaceZone", Type.GetType("System.TimeSpan"));
      dtData.Columns.Add(dc);

      dc = new DataColumn("DateStopZone", Type.GetType("System.TimeSpan"));
      dtData.Columns.Add(dc);

      dc = new DataColumn("WayZone", Type.GetType("System.Double"));
      dtData.Columns.Add(dc);
    }

    public DataSet GetReportDataSet
    {
      get { return this.dsTrs; }
    }

    public void NewDataStructure()
    {
      // The new tables have no columns; CreateReportColumns and CreateDataColumns add them during
      // Run.
      this.dsTrs = new DataSet();
      this.dtReport = new DataTable("TrnsSummary");
      this.dtData = new DataTable("TrnsData");
    }

    #region implemented abstract members of BaseReportAlgorithm

    /// <summary>
    /// False after construction; Run sets it to true only when a zone yields a summary row and
    /// never sets it back.
    /// </summary>
    public bool IsWorking { get; set; }

    /// <summary>
    /// расчет отчета
    /// </summary>
    public override void Run()
    {
      // This return comes before the try block, so AfterReportFilling and OnAction are not called
      // when there is no GPS data.
      if (Algorithm.GpsDatas.Length == 0)
      {
        return;
      }

      try
      {
        this.GetReportName();
        Singleton<CrossZones>.Instance.GetCrossingCount(m_row.Mobitel_ID);
        int count = Singleton<CrossZones>.Instance.Count;
        Singleton<CrossZones>.Instance.GetCrossInfoCollection(this.m_row.Mobitel_ID);
        CrossingInfo[] crossingZones = Singleton<CrossZones>.Instance.GetCrossInfoArray(this.m_row.Mobitel_ID);
        // Returning here still runs the finally block.
        if (crossingZones.Length == 0)
        {
          return;
        }

        List<Zones> crossingZonesList = new List<Zones>();

        // перекладываем данные из массива в колекцию
        Zones zones = new Zones(crossingZones[0].ZoneID, crossingZones[0].ZoneName);
        crossingZonesList.Add(zones);
        // Keeps zones in first-crossing order and drops repeats by comparing ZoneID with every
        // zone already collected; crossings of zones 5, 7, 5 give the list 5, 7.
        for (int i = 1; i < crossingZones.Length; i++)
        {
          bool add = true;
          for (int j = 0; j < crossingZonesList.Count; j++)
          {
            if (crossingZones[i].ZoneID == crossingZonesList[j].idZone)
            {
              add = false;
              break;
            }
          }

          if (add)
          {
            zones = new Zones(crossingZones[i].ZoneID, crossingZones[i].ZoneName);
            crossingZonesList.Add(zones);
          }
        }

        // Набор данных для заполнения. Исходные названия.
        this.CreateReportColumns(this.dtReport);
        this.CreateDataColumns(this.dtData);

        // If CZ_Detailed is empty, neither report rows nor the relation are produced, though both
        // tables already have their columns.
        if (CzDataSet.CZ_Detailed.Rows.Count > 0)
        {
          // ID для отчета 
          int idzones = 0;
          int idline = 0;

          for (int j = 0; j < crossingZonesList.Count; j++)
          {
            // Новая коллекция строк
            List<DataRow> newR = new List<DataRow>();

            // Выборка значений которые нужны будут в дальнейших расчетах
            string nameCZ_1 = "NameCZ1";
            string nameCZ_2 = "NameCZ2";
            // A visit is a detailed row that starts at this zone's entry and ends at its exit; the
            // suffixes must match the stored zone descriptions exactly.
            string czStart = crossingZonesList[j].nameZone + " (Въезд)";
            string czEnd = crossingZonesList[j].nameZone + " (Выезд)";
            double driveAll = 0;
            string trName = "";

            DataRow[] rowsArray = CzDataSet.CZ_Detailed.Select("ZonesID = " + crossingZonesList[j].idZone);

            for (int i = 0; i < rowsArray.Length; i++)
            {
              string nameZoneDown = rowsArray[i][nameCZ_1].ToString();
              string nameZoneUp = rowsArray[i][nameCZ_2].ToString();
              if ((nameZoneDown == czStart) && (nameZoneUp == czEnd))
              {
                newR.Add(rowsArray[i]);
              }

              // driveAll sums Travel over every row of the zone, not just the visits.
              string driveLA = rowsArray[i]["Travel"].ToString();
              driveAll = driveAll + Convert.ToDouble(driveLA);
            }

            // Расчет данных
            TimeSpan allTimeInZone = default(TimeSpan);
            TimeSpan allParkingTime = default(TimeSpan);
            double allway = 0;
            TimeSpan ts = new TimeSpan();
            for (int i = 0; i < newR.Count; i++)
            {
              string cross1 = newR[i]["CrossTimeCZ1"].ToString();
              DateTime dt1 = Convert.ToDateTime(cross1);
              cross1 = newR[i]["CrossTimeCZ2"].ToString();
              DateTime dt2 = Convert.ToDateTime(cross1);

              string tWay = newR[i]["Travel"].ToString();
              double way1 = Convert.ToDouble(tWay);

              string parkingZfeul = newR[i]["ParkingTime"].ToString();
              // If ParkingTime does not parse, TryParse sets ts to zero and the visit adds no
              // parking time.
              TimeSpan.TryParse(parkingZfeul, out ts);

              this.KZ_Reports_Load(m_row, dt1, dt2, ts, way1, idline);
              allTimeInZone = allTimeInZone + (dt2 - dt1);
              allway = allway + way1;
              allParkingTime = allParkingTime + ts;
            }

            // A zone with no visit gives no summary row but still uses an idline value. Example:
            // visits 10:00–10:30 with 1.2 km and 11:00–11:20 with 0.8 km, plus another zone row of
            // 5 km, give NumInto 2, DateIn 10:00, DateOut 11:20, DateInZoneAll 00:50:00, a visit
            // distance of 2.0 and a zone distance of 7.0.
            if (newR.Count > 0)
            {
              trName = newR[0]["Transport"].ToString();

              string cross1 = newR[0]["CrossTimeCZ1"].ToString();
              DateTime dt1 = Convert.ToDateTime(cross1);
              cross1 = newR[newR.Count - 1]["CrossTimeCZ2"].ToString();
              DateTime dt2 = Convert.ToDateTime(cross1);
              int connt = newR.Count;

              // The visit sum allway is passed as kolometerAll and lands in LongWayZone, while
              // driveAll is passed as allway and lands in LongWay.
              this.KZ_Visitors_Load(m_row, trName, dt1, dt2, connt, allTimeInZone, allParkingTime, allway, driveAll, idzones, idline);

              this.IsWorking = true;
            }

            // Incremented once per zone, so summary rows have distinct IDs, which the parent
            // column of the relation needs.
            idline++;
          }

          // Tables and the relation are attached only when some zone had a visit; otherwise dsTrs
          // stays without tables.
          if (this.dtReport.Rows.Count > 0)
          {
            this.dsTrs.Tables.Add(this.dtReport);
            this.dsTrs.Tables.Add(this.dtData);
            DataColumn column1 = this.dsTrs.Tables["TrnsSummary"].Columns["ID"];
            DataColumn column2 = this.dsTrs.Tables["TrnsData"].Columns["ID"];
            this.dsTrs.Relations.Add("Детально", column1, column2);
          }
        }
      }
      finally
      {
        // Runs on every exit from the try, including the early return and exceptions; OnAction is
        // called with this and null.
        this.AfterReportFilling();
        Algorithm.OnAction(this, null);
      }
    }
    #endregion
  }
}
