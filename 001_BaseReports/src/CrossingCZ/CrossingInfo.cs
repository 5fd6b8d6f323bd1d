using System;
using System.Collections.Generic;
using TrackControl.General.Core;

namespace BaseReports.CrossingCZ
{
    /// <summary>
    /// Положение точки относительно контрольной зоны
    /// </summary>
    public enum PointLocationType : byte
    {
        CrossIn,
        CrossOut,
        BeginIn,
        EndIn,
        BeginOut,
        EndOut
    }

    /// <summary>
    /// Пересечение границы контрольной зоны
    /// </summary>
    public class CrossingInfo
    {
        public CrossingInfo(int mobitelId, int zoneId, long pointId, string zoneName,
            PointLocationType pointLocationType, DateTime crossingTime, float kilometrage)
        {
            MobitelId = mobitelId;
            ZoneID = zoneId;
            PointId = pointId;
            ZoneName = zoneName;
            PointLocationType = pointLocationType;
            CrossingTime = crossingTime;
            Kilometrage = kilometrage;
        }

        public int MobitelId { get; private set; }
        public int ZoneID { get; private set; }
        public long PointId { get; private set; }
        public string ZoneName { get; private set; }
        public PointLocationType PointLocationType { get; private set; }
        public DateTime CrossingTime { get; private set; }

        /// <summary>
        /// Пробег от предыдущего пересечения, км
        /// </summary>
        public float Kilometrage { get; set; }
    }

    /// <summary>
    /// Пересечения зон по телетрекам, найденные последним расчетом
    /// </summary>
    public class CrossZones : Singleton<CrossZones>
    {
        private readonly Dictionary<int, List<CrossingInfo>> _crossings = new Dictionary<int, List<CrossingInfo>>();

        public void Add(int mobitelId, List<CrossingInfo> crossings)
        {
            _crossings[mobitelId] = crossings;
        }

        public CrossingInfo[] GetCrossInfoArray(int mobitelId)
        {
            List<CrossingInfo> list;
            return _crossings.TryGetValue(mobitelId, out list) ? list.ToArray() : new CrossingInfo[0];
        }
    }
}
