using System.Collections.Generic;

namespace ReportsOnCheckZones
{
    /// <summary>
    /// Контрольная зона, пересеченная телетреком: код и название
    /// </summary>
    public class Zones
    {
        public int idZone;
        public string nameZone;

        public Zones(int idZone, string nameZone)
        {
            this.idZone = idZone;
            this.nameZone = nameZone;
        }
    }

    /// <summary>
    /// Выбранные контрольные зоны одного телетрека
    /// </summary>
    public class ZonePoint
    {
        public int mobid;
    }
}
