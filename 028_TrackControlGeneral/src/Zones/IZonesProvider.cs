/*
 * Declares the database operations for control zones and their groups. Zones are saved, deleted
 * and loaded one at a time, per group, or all together as a DataTable. Groups are loaded, saved
 * and deleted.
 */
using System.Collections.Generic;
using System.Data;
using TrackControl.General;

namespace TrackControl.Zones
{
    /// <summary>
    /// Поставщик контрольных зон из БД.
    /// </summary>
    public interface IZonesProvider
    {
        void Save(IZone zone);
        void SaveGroupChanging(IEnumerable<IZone> zones);
        void Delete(IZone zone);
        void Delete(IEnumerable<IZone> zones);
        IList<IZone> GetForGroup(ZonesGroup group);
        IZone GetZone(int zoneId);
        ZonesGroup GetZoneGroupe(int zoneGroupeId);
        bool GetPoints(IZone z);
        DataTable GetAllDataTable();
    }

    /// <summary>
    /// Поставщик групп контрольных зон из БД.
    /// </summary>
    public interface IZoneGroupsProvider
    {
        IList<ZonesGroup> GetAll();
        bool Save(ZonesGroup group);
        bool Delete(ZonesGroup group);
    }
}
