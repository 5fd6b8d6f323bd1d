using System.Collections.Generic;

namespace RALRIRO.TDataMngrLib.DataManagement.Cache
{
    /// <summary>
    /// Class CacheLostData хранит пропущенные данные.
    /// 
    /// Методы класса не обеспечивают потокобезопасность, поэтому
    /// для используемых экземпляров (в том числе и для статических переменных)
    /// необходимо использовать критическую секцию доступа. См. DataManager.
    /// </summary>
    internal class CacheLostData
    {
        //
        // Хеш-таблица, хранящая множество списков, хранящих диапазоны пропущенных данных.
        // Ключом хеш-таблицы служит MobitelID.
        //
        private Dictionary<int, List<long>> beginSrvPacketIDsByMobitelID;

        //
        // Хеш-таблица, хранящая диапазоны пропущенных данных.
        // Ключом хеш-таблицы служит beginSrvPacketID.
        //
        private Dictionary<long, LostDataRange> lostDataRanges;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public CacheLostData()
        {
            InitCache();
        }


        /// <summary>
        /// Чтение линейного количества кэшированных записей окон пропущенных данных.
        /// </summary>
        /// <returns>Количество записей.</returns>
        public int GetRowsCount()
        {
            // Counts distinct begin IDs, which can be fewer than the list entries when IDs repeat.
            return lostDataRanges.Count;
        }

        /// <summary>
        /// Получение последнего диапазона пропущенных данных из памяти.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="lostDataRange">Структура куда записывается диапазон пропущенных данных.</param>
        /// <returns>True - найдена хотя бы одна запись. False - записей для телетрека нет.</returns>
        public bool GetLastRange(int mobitelID, out LostDataRange lostDataRange)
        {
            // Defaults to a zeroed struct, so on false every field is 0.
            lostDataRange = new LostDataRange();

            List<long> idList;
            // A unit with no ranges is not an error; the method just returns false.
            if (!beginSrvPacketIDsByMobitelID.TryGetValue(mobitelID, out idList))
                return false;

            // A list can become empty after RemoveRow, because RemoveRow never removes the key.
            if (idList.Count == 0)
                return false;

            // The last entry added is taken, not the one with the largest ID. Example: rows with
            // begin IDs 500 then 200 give the range that starts at 200.
            lostDataRange = lostDataRanges[idList[idList.Count - 1]];

            return true;
        }
        /// <summary>
        /// Получение диапазонов пропущенных данных из памяти.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <returns>Список диапазонов пропущенных данных телетрека.</returns>
        public List<LostDataRange> GetLostRanges(int mobitelID)
        {
            // Never null; an unknown unit gives an empty list.
            List<LostDataRange> lostRanges = new List<LostDataRange>();

            List<long> idList;
            if (!beginSrvPacketIDsByMobitelID.TryGetValue(mobitelID, out idList))
                return lostRanges;

            if (idList.Count == 0)
                return lostRanges;

            foreach (long id in idList)
                lostRanges.Add(lostDataRanges[id]);
            
            return lostRanges;
        }

        /// <summary>
        /// Удаление записи о пропущенных данных для телетрека
        /// по номеру с которого начался пропуск.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="beginSrvPacketID">Номер с которого начался пропуск.</param>
        public void RemoveRow(int mobitelID, long beginSrvPacketID)
        {
            // Removes by begin ID alone, even if the range belongs to another unit; the per-unit
            // list is trimmed only for the given mobitelID.
            if (lostDataRanges.Remove(beginSrvPacketID))
            {
                List<long> bspIDs;
                if (beginSrvPacketIDsByMobitelID.TryGetValue(mobitelID, out bspIDs))
                {
                    // Removes every occurrence when the same ID was added more than once.
                    bspIDs.RemoveAll(id => id == beginSrvPacketID);
                }
            }
        }

        /// <summary>
        /// Очистка кэша о пропущенных данных.
        /// </summary>
        public void Clear()
        {
            lostDataRanges.Clear();
            beginSrvPacketIDsByMobitelID.Clear();
        }
        
        /// <summary>
        /// Добавление новой записи в кэш о пропущенных данных.
        /// </summary>
        /// <param name="lostDataRange">Описание диапазона пропущенных данных.</param>
        public void AddRow(LostDataRange lostDataRange)
        {
            // Replaces any existing range with the same begin ID, possibly one belonging to
            // another unit.
            lostDataRanges[lostDataRange.BeginSrvPacketID] = lostDataRange;
            List<long> idList;
            if (beginSrvPacketIDsByMobitelID.ContainsKey(lostDataRange.MobitelID))
            {
                // TryGetValue is sure to succeed after ContainsKey, so idList is always assigned.
                beginSrvPacketIDsByMobitelID.TryGetValue(lostDataRange.MobitelID, out idList);
            }
            else
            {
                idList = new List<long>();
            }
            // Appended without checking for duplicates, so adding the same range twice leaves the
            // ID twice in the list.
            idList.Add(lostDataRange.BeginSrvPacketID);
            beginSrvPacketIDsByMobitelID[lostDataRange.MobitelID] = idList;
        }

        /// <summary>
        /// Инициализация кэшей.
        /// </summary>
        private void InitCache()
        {
            lostDataRanges = new Dictionary<long, LostDataRange>();
            beginSrvPacketIDsByMobitelID = new Dictionary<int, List<long>>();
        }
    }
}
