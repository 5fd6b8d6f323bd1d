/*
 * Turns a vehicle's GPS track into an ordered list of zone events (starting inside or outside,
 * entering, leaving, ending inside or outside) and publishes that list per vehicle. SelectItem
 * sets the minimum pair interval. Run or Run(list) then builds a zone finder, and InnerRun drives
 * a fixed pipeline. FindCrossings fills listCrossings and the zones id set,
 * RemoveMarginalCrossings drops short back-to-back pairs for one zone, CalcKilometrage measures
 * distance between neighbouring events, and ExportToCrossZones hands a copy to the shared
 * CrossZones store. The zones and listCrossings fields are set at the start of InnerRun and reset
 * to null when it ends.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using LocalCache;

using TrackControl.General;
using TrackControl.Reports;
using TrackControl.Vehicles;
using TrackControl.Zones;

#endregion

namespace BaseReports.Procedure
{
    /// <summary>
    /// алгоритмы
    /// </summary>
    public class CrossZonesAlgorithm : Algorithm
    {
        #region Fields

        // минимальное время для того чтобы считать два пересечения одной зоной корректными 
        static readonly TimeSpan defaultMinTime = new TimeSpan(0, 1, 0);

        // содержит номера зон (чтобы не было повторов)
        ICollection<int> zones;

        // содержит информацию о пересечениях зон
        LinkedList<CrossingCZ.CrossingInfo> listCrossings;

        // минимальное время для того чтобы считать два пересечения одной зоной корректными 
        TimeSpan minTime;

        #endregion //Fields

        #region Static

        /// <summary>
        /// конвертирует тип пересечения в строку
        /// </summary>
        /// <param name="pointLocationType"></param>
        /// <returns></returns>
        public static string GetCrossTypeAsString(CrossingCZ.PointLocationType pointLocationType)
        {
            // Each of the six handled location types maps to its localized resource string; any
            // other value yields an empty string instead of an exception.
            switch (pointLocationType)
            {
                case CrossingCZ.PointLocationType.CrossIn:
                    {
                        return Properties.Resources.CrossZonesAlgorithmCrossIn;
                    }
                case CrossingCZ.PointLocationType.CrossOut:
                    {
                        return Properties.Resources.CrossZonesAlgorithmCrossOut;
                    }
                case CrossingCZ.PointLocationType.BeginIn:
                    {
                        return Properties.Resources.CrossZonesAlgorithmBeginIn;
                    }
                case CrossingCZ.PointLocationType.EndIn:
                    {
                        return Properties.Resources.CrossZonesAlgorithmEndIn;
                    }
                case CrossingCZ.PointLocationType.BeginOut:
                    {
                        return Properties.Resources.CrossZonesAlgorithmBeginOut;
                    }
                case CrossingCZ.PointLocationType.EndOut:
                    {
                        return Properties.Resources.CrossZonesAlgorithmEndOut;
                    }
                default:
                    return "";
            }
        }
        /// <summary>
        /// Casts the stored byte straight to the enum, so a byte with no matching member falls
        /// through to the empty-string default.
        /// </summary>
        public static string GetCrossTypeAsString(byte pointLocationType)
        {
            return GetCrossTypeAsString((CrossingCZ.PointLocationType) pointLocationType);
        }

        /// <summary>
        /// Хотя бы одна зона выбрана в списке выбора
        /// </summary>
        public static bool AtLeastOneZoneIsChecked
        {
            get { return ZonesModel != null && ZonesModel.Checked.Count > 0; }
        }

        /// <summary>
        /// В списке выбора есть по крайней мере одна зона
        /// </summary>
        public static bool AtLeastOneZoneExists
        {
            get { return ZonesModel != null && ZonesModel.GetAll().Count > 0; }
        }

        #endregion //Static

        #region Methods

        /// <summary>
        /// If this is never called before Run, minTime keeps its default TimeSpan.Zero, and no pair
        /// with a non-negative time gap is removed.
        /// </summary>
        public override void SelectItem(cymerioDataSet.mobitelsRow m_row)
        {
            base.SelectItem(m_row);

            // если есть строка настроек тогда из нее время, иначе время по умолчанию
            minTime = set_row == null ? defaultMinTime : set_row.CzMinCrossingPairTime;
        }

        /// <summary>
        /// Запускает алгоритм
        /// </summary>
        public override void Run()
        {
            // The standard path locates zones through ZonesLocator, and InnerRun still requires at
            // least one checked zone for it.
            InnerRun(new CrossingCZ.CzFinder.StandardCzFinder(ZonesLocator));
        }

        public void Run(List<int> list)
        {
            // Uses an explicit list of zone ids; a CustomCzFinder skips the checked-zone
            // requirement in InnerRun.
            InnerRun(new CrossingCZ.CzFinder.CustomCzFinder(ZonesModel, list));
        }

        void InnerRun(CrossingCZ.CzFinder.ICzFinder czFinder)
        {
            // Without a custom finder or a checked zone, the user gets a warning dialog and
            // nothing is exported.
            if (czFinder is CrossingCZ.CzFinder.CustomCzFinder  //выбрана произвольная зона из списка доступных
                || AtLeastOneZoneIsChecked) //или есть погруппе выбраны зоны
            {
                zones = new List<int>();
                listCrossings = new LinkedList<CrossingCZ.CrossingInfo>();

                try
                {
                    // The order matters: marginal pairs are removed before kilometrage, so
                    // distances are measured only between surviving events, and export comes last
                    // so the stored list holds the final distances.
                    FindCrossings(czFinder);

                    RemoveMarginalCrossings();

                    CalcKilometrage();

                    ExportToCrossZones();
                }
                finally
                {
                    // Runs in finally, so the collections are released even when a step throws;
                    // the exception still reaches the caller.
                    zones = null;
                    listCrossings = null;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    BaseReports.Properties.Resources.CrossZonesAlgorithmChooseZone, "",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Заполняет список info (время, для каждого пересечения зоны записывается его вид(вошел, вышел))
        /// </summary>
        void FindCrossings(CrossingCZ.CzFinder.ICzFinder czFinder)
        {
            List<int> zonesNow;
            List<int> zonesPrew = new List<int>();
            LinkedList<int> zonesNow_Temp;

            // zonesPrew holds the previous point's zones, and comparing it with the current
            // point's zones turns set differences into events. Zones only in the previous set are
            // left, zones in both are still occupied, and zones only in the current set are
            // entered.
            foreach (GpsData gps in GpsDatas)
            {
                zonesNow = czFinder.GetZonesWithPoint(gps.LatLng);

                // мобитель стоит за пределами всех зон от начала до конца маршрута
                if (zonesPrew.Count == 0 && zonesNow.Count == 0)
                {
                    // When there is no zone before or now, only the first point (BeginOut) and the
                    // last point (EndOut) produce an event, with zone id -1 and an empty name; the
                    // last point returns from the scan.
                    if (gps == GpsDatas[0])
                    {
                        AddCrossingInfo(
                            bz.Mobitel_ID, -1, gps.Id, "",
                            CrossingCZ.PointLocationType.BeginOut, gps.Time);
                        continue;
                    }
                    if (gps == GpsDatas[GpsDatas.Length - 1])
                    {
                        AddCrossingInfo(
                            bz.Mobitel_ID, -1, gps.Id, "",
                            CrossingCZ.PointLocationType.EndOut, gps.Time);
                        return;
                    }
                }

                // A copy is needed so that zones still occupied can be removed from it, leaving
                // only the newly entered ones.
                zonesNow_Temp = new LinkedList<int>(zonesNow);

                foreach (int idZonePrev in zonesPrew)
                {
                    if (!zonesNow_Temp.Contains(idZonePrev))
                    {
                        AddCrossingInfo(
                            bz.Mobitel_ID, idZonePrev, gps.Id, ZonesModel.GetById(idZonePrev).Name,
                            CrossingCZ.PointLocationType.CrossOut, gps.Time);
                    }
                    else // просто въехал в зону
                    {
                        // Staying in a zone on the final point closes it with EndIn, while zones
                        // left on that same point got CrossOut above.
                        if (gps == GpsDatas[GpsDatas.Length - 1])// Конец поиска !!!
                        {
                            AddCrossingInfo(
                                bz.Mobitel_ID, idZonePrev, gps.Id, ZonesModel.GetById(idZonePrev).Name,
                                CrossingCZ.PointLocationType.EndIn, gps.Time);
                        }
                        zonesNow_Temp.Remove(idZonePrev); // остальные - въехали в зону
                    }
                }

                // Example: with previous {3,5} and current {5,7}, 3 gets CrossOut, 5 is removed
                // from the copy, and 7 is entered here; on the first point every zone gets
                // BeginIn.
                foreach (int id in zonesNow_Temp)
                {
                    // Only entered zones are recorded here, so the -1 placeholder never reaches
                    // RemoveMarginalCrossings.
                    AddToListZones(id);
                    AddCrossingInfo(
                        bz.Mobitel_ID, id, gps.Id, ZonesModel.GetById(id).Name,
                        gps == GpsDatas[0] ? CrossingCZ.PointLocationType.BeginIn : CrossingCZ.PointLocationType.CrossIn,
                        gps.Time);
                }

                zonesPrew.Clear();
                zonesPrew = zonesNow.GetRange(0, zonesNow.Count);
            }
        }

        /// <summary>
        /// Экспортирует все информацию о пересечениях
        /// в глобальный список
        /// </summary>
        void ExportToCrossZones()
        {
            // Stores a new list built from listCrossings, because the field is set to null once
            // InnerRun finishes.
            CrossingCZ.CrossZones.Instance.Add(
                bz.Mobitel_ID, new List<CrossingCZ.CrossingInfo>(listCrossings));
        }

        /// <summary>
        /// Добавление информации об 1 пересечении в список
        /// </summary>
        void AddCrossingInfo(
            int mobitelId, int zoneID, long pointId, string zoneName, CrossingCZ.PointLocationType pointLocationType, DateTime crossingTime)
        {
            // Appending at the end keeps events in GPS order, which the pair check and the
            // kilometrage pass rely on.
            listCrossings.AddLast(new CrossingCZ.CrossingInfo(mobitelId, zoneID, pointId, zoneName, pointLocationType, crossingTime, 0));
        }

        /// <summary>
        /// Добавление номера зоны в список
        /// </summary>
        void AddToListZones(int zoneId)
        {
            if (!zones.Contains(zoneId))
                zones.Add(zoneId);
        }

        /// <summary>
        /// удаляет пары информации о пересечении с одной зоной подряд,
        /// если между ними прошло меньшее время чем "minTime"
        /// </summary>
        void RemoveMarginalCrossings()
        {
            // A single zone with at most three events is left untouched.
            if (zones.Count == 1 && listCrossings.Count <= 3)
                return;

            List<CrossingCZ.CrossingInfo> listRemove = new List<CrossingCZ.CrossingInfo>();
            List<CrossingCZ.CrossingInfo> list = new List<CrossingCZ.CrossingInfo>();

            // Removals are applied after each zone, so the next zone's subset, and which entries
            // count as first or last, come from the already reduced list.
            foreach (int id in zones)
            {
                // получаем список записей о пересечениях 1й зоны
                FillCrossingSubsetByZoneId(id, list);
                if (list.Count == 1)
                {
                    list.Clear(); continue;
                }

                // Walks neighbouring events of one zone. A pair closer than minTime is marked and
                // both are skipped, so each event joins at most one pair. Example with a
                // one-minute minTime: out 10:00:00, in 10:00:30, out 10:05:00 — the first two are
                // 30 s apart and removed, and the 10:05 event stays.
                for (int i = 0; i < list.Count - 1; )
                {
                    if (i == list.Count - 1) break;

                    if (list[i + 1].CrossingTime - list[i].CrossingTime < minTime)
                    {
                        listRemove.Add(list[i]);
                        listRemove.Add(list[i + 1]);
                        i += 2;
                    }
                    else
                        i++;
                }

                list.Clear();
                if (listRemove.Count > 0)
                {
                    foreach (var c in listRemove)
                        listCrossings.Remove(c);
                    listRemove.Clear();
                }
            }
        }

        /// <summary>
        /// возвращает все связанные с одной зоной записи о пересечениях
        /// </summary>
        void FillCrossingSubsetByZoneId(int zoneId, IList<CrossingCZ.CrossingInfo> subset)
        {
            foreach (CrossingCZ.CrossingInfo i in listCrossings)
            {
                // Entries equal to the list's current first or last entry are never added, so the
                // opening and closing events of the track survive.
                if (i.ZoneID == zoneId)
                {
                    // первый и последний элемент мы не удаляем
                    if (i == listCrossings.First.Value || i == listCrossings.Last.Value)
                        continue;

                    subset.Add(i);
                }
            }
        }

        /// <summary>
        /// считает километраж для каждо зоны
        /// </summary>
        void CalcKilometrage()
        {
            // An empty list has nothing to measure. Otherwise the first entry is left as it is,
            // and each later one is measured from its predecessor.
            if (listCrossings.Count == 0) return;

            using (var e = listCrossings.GetEnumerator())
            {
                e.MoveNext();

                CrossingCZ.CrossingInfo curr = e.Current;
                while (e.MoveNext())
                {
                    CrossingCZ.CrossingInfo next = e.Current;
                    // Events that share a GPS point, such as leaving one zone and entering another
                    // at the same fix, get no distance assigned. Otherwise the distance covers GPS
                    // points whose time lies between the two crossing times, inclusive at both
                    // ends.
                    if (curr.PointId != next.PointId)
                        next.Kilometrage = (Single)BasicMethods.GetKilometrage(
                            GpsDatas.Where(gps => gps.Time >= curr.CrossingTime && gps.Time <= next.CrossingTime).ToArray());
                    curr = next;
                }
            }
        }

        #endregion //Methods
    }
}
