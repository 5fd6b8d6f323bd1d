using System.Collections.Generic;

using A1;

namespace RALRIRO.TDataMngrLib.DataManagement.Cache
{
    /// <summary>
    /// Класс хранит конфигурационные настройки телетреков.
    /// Методы класса не обеспечивают потокобезопасность, поэтому
    /// для используемых экземпляров (в том числе и для статических переменных)
    /// необходимо использовать критическую секцию доступа. См. DataManager.
    /// </summary>
    internal class CacheMobitelsCfg
    {
        //
        // Ключи кэшированных структур
        //
        /// <summary>
        /// Хэш-таблица содержащий ключи кэшированных структур.
        /// Ключ - электронный идентификатор телетрека.
        /// Значение - идентификаторы записи в таблице Mobitel.
        /// </summary>
        private Dictionary<string, int> mobitelIDByDevIdShort;

        /// <summary>
        /// Хэш-таблица содержащий ключи кэшированных структур.
        /// Ключ - идентификаторы записи в таблице Mobitel.
        /// Значение - электронный идентификатор телетрека.
        /// </summary>
        private Dictionary<int, string> devIdShortByMobitelID;

        //
        //данные
        //
        /// <summary>
        /// Хэш-таблица данных со структурами, содержащими информацию
        /// об отдельном MobitelCfg.
        /// </summary>
        private Dictionary<int, MobitelCfg> cachedMobitelsCfg;
        

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public CacheMobitelsCfg()
        {
            // The three dictionaries are always created, so methods never meet a null map.
            InitCache();
        }

        /// <summary>
        /// Очистка кэша MobitelCfg.
        /// </summary>
        public void Clear()
        {
            cachedMobitelsCfg.Clear();
            mobitelIDByDevIdShort.Clear();
            devIdShortByMobitelID.Clear();
        }

        /// <summary>
        /// Проверка наличия телетрека с заданным идентификатором в конфиг.настройках телетреков.
        /// </summary>
        /// <param name="devIdShort">Идентификатор телетрека.</param>
        /// <returns>True - телетрек настроен. False - телетрек не настроен.</returns>
        internal bool LanralinExist(string devIdShort)
        {
            // Only DevIdShort values added through AddRow are found; the match is case-sensitive.
            return mobitelIDByDevIdShort.ContainsKey(devIdShort);
        }
        /// <summary>
        /// Получение ID телетрека по короткому идентификатору телетрека.
        /// </summary>
        /// <param name="devIdShort">Короткий ID телетрека.</param>
        /// <param name="mobitelID">Возвращаемый ID телетрека.</param>
        /// <returns>Результат запроса.</returns>
        internal bool TryGetMobitelID(string devIdShort, out int mobitelID)
        {
            return mobitelIDByDevIdShort.TryGetValue(devIdShort, out mobitelID);
        }
        /// <summary>
        /// Получение идентификатора телетрека по локальному ID.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="devIdShort">Возвращаемый короткий ID телетрека.</param>
        /// <returns>Результат запроса.</returns>
        internal bool TryGetDevIdShort(int mobitelID, out string devIdShort)
        {
            return devIdShortByMobitelID.TryGetValue(mobitelID, out devIdShort);
        }

        /// <summary>
        /// Получение списка настроек всех телетреков из кэша настроек.
        /// </summary>
        /// <returns>Список конфигурационных настроек всех телетреков.</returns>
        public List<MobitelCfg> GetMobitelsCfg()
        {
            // A copy of the values, so the caller cannot change the cache through it.
            List<MobitelCfg> result = new List<MobitelCfg>();

            foreach (MobitelCfg mobitelCfg in cachedMobitelsCfg.Values)
                result.Add(mobitelCfg);

            return result;
        }

        /// <summary>
        /// Добавление новой записи в кэш конфигурационных настроек телетреков.
        /// </summary>
        /// <param name="mobitelCfg">Конфигурационные параметры телетрека.</param>
        public void AddRow(MobitelCfg mobitelCfg)
        {
            // Indexer assignment replaces existing keys without throwing. The old DevIdShort of
            // the MobitelID and the old MobitelID of the DevIdShort are removed first.
            cachedMobitelsCfg[mobitelCfg.MobitelID] = mobitelCfg;
            string oldDevIdShort;
            if (devIdShortByMobitelID.TryGetValue(mobitelCfg.MobitelID, out oldDevIdShort))
                mobitelIDByDevIdShort.Remove(oldDevIdShort);
            // A null DevIdShort throws ArgumentNullException, after cachedMobitelsCfg has already
            // been updated.
            int oldMobitelID;
            if (mobitelIDByDevIdShort.TryGetValue(mobitelCfg.DevIdShort, out oldMobitelID))
            {
                devIdShortByMobitelID.Remove(oldMobitelID);
                cachedMobitelsCfg.Remove(oldMobitelID);
            }
            mobitelIDByDevIdShort[mobitelCfg.DevIdShort] = mobitelCfg.MobitelID;
            devIdShortByMobitelID[mobitelCfg.MobitelID] = mobitelCfg.DevIdShort;
        }

        /// <summary>
        /// Инициализация кэшей.
        /// </summary>
        private void InitCache()
        {
            mobitelIDByDevIdShort = new Dictionary<string, int>();
            devIdShortByMobitelID = new Dictionary<int, string>();
            cachedMobitelsCfg = new Dictionary<int, MobitelCfg>();
        }
    }
}
