using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;

using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvCommand.Sending;
using RALRIRO.SrvKernel.DataManagement.SrvDBCommand;
using RALRIRO.SrvKernel.Util;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.TDataMngrLib.DataManagement.Cache;
using RALRIRO.TDataMngrLib.DataManagement.TDBCommand;
using RALRIRO.TDataMngrLib.ErrorHandling;

namespace RALRIRO.TDataMngrLib.DataManagement
{
    /// <summary>
    /// Реализация класса, манипулирующего данными из БД.
    /// </summary>
    internal class DataManager : BaseDataManager, IMethodsInspect
    {
        /// <summary>
        /// Never null after construction; reads and writes of this cache go through
        /// syncCfgMobitelObject.
        /// </summary>
        private CacheMobitelsCfg mobitelsCfgCache;
        /// <summary>
        /// Never null after construction; reads and writes of this cache go through
        /// syncLostDataObject.
        /// </summary>
        private CacheLostData lostDataCache;

        /// <summary>
        /// Static, so the lock is shared by every DataManager instance; it serializes
        /// GetSrvConnectionCfg across all of them.
        /// </summary>
        private static object syncObject = new Object();
        /// <summary>
        /// Static lock guarding mobitelsCfgCache. CacheMobitelsCfg takes no locks of its own, so
        /// every access must hold this one.
        /// </summary>
        private static object syncCfgMobitelObject = new Object();
        /// <summary>
        /// Static lock guarding lostDataCache, which takes no locks of its own either.
        /// </summary>
        private static object syncLostDataObject = new Object();

        /// <summary>
        /// Количество записей извлекаемых из БД одним запросом
        /// </summary>
        private const int MAX_ROW_COUNT = 100;

        private const string LANRALIN_CFG_DEBUG_INFO = "Загружены из базы данных настройки телетрека DevIdShort: {0}; MobitelID: {1}; LastPacketID: {2}";

        /// <summary>
        /// The password argument is always filled with PASSWORD_MASK, never with the stored value.
        /// </summary>
        private const string GOOD_SRVCONNECTION_CFG_DEBUG_INFO = "Загружены из базы данных настройки подключения к телематическому серверу. \r\nСервер: {0}; Порт: {1}; Логин: {2}; Пароль: {3}";
        private const string BAD_SRVCONNECTION_CFG_DEBUG_INFO = "В базе данных храняться некорректные настройки подключения к телематическому серверу. \r\nСервер: {0}; Порт: {1}; Логин: {2}; Пароль: {3} \r\nЭти настройки проигнорированы.";

        /// <summary>
        /// Маска, выводимая в лог вместо пароля.
        /// </summary>
        private const string PASSWORD_MASK = "***";


        /// <summary>
        /// Создание кэшей конфигурационных настроек телетреков и пропущенных данных.
        /// </summary>
        public DataManager()
        {
            mobitelsCfgCache = new CacheMobitelsCfg();
            lostDataCache = new CacheLostData();
        }


        /// <summary>
        /// Попытка соединения с базой данных
        /// </summary>
        /// <returns></returns>
        public bool TryToConnect()
        {
            // Lets ConnectionsObserver check the database through IMethodsInspect without
            // depending on DataManager itself.
            return PossibleToСonnect();
        }


        /// <summary>
        /// Проверка наличия телетрека с заданным идентификатором в конфиг.настройках телетреков.
        /// </summary>
        /// <param name="devIdShort">Идентификатор телетрека.</param>
        /// <returns>True - телетрек настроен. False - телетрек не настроен.</returns>
        internal bool LanralinExist(string devIdShort)
        {
            lock (syncCfgMobitelObject)
            {
                // The lookup is exact and goes through a Dictionary, so a null devIdShort throws
                // ArgumentNullException.
                return mobitelsCfgCache.LanralinExist(devIdShort);
            }
        }
        /// <summary>
        /// Получение ID телетрека по короткому идентификатору телетрека.
        /// </summary>
        /// <param name="devIdShort">Короткий ID телетрека.</param>
        /// <param name="mobitelID">Возвращаемый ID телетрека.</param>
        /// <returns>Результат запроса.</returns>
        internal bool TryGetMobitelID(string devIdShort, out int mobitelID)
        {
            lock (syncCfgMobitelObject)
            {
                return mobitelsCfgCache.TryGetMobitelID(devIdShort, out mobitelID);
            }
        }
        /// <summary>
        /// Получение идентификатора телетрека по локальному ID.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="devIdShort">Возвращаемый короткий ID телетрека.</param>
        /// <returns>Результат запроса.</returns>
        internal bool TryGetDevIdShort(int mobitelID, out string devIdShort)
        {
            lock (syncCfgMobitelObject)
            {
                return mobitelsCfgCache.TryGetDevIdShort(mobitelID, out devIdShort);
            }
        }

        /// <summary>
        /// Получение списка настроек всех телетреков из кэша настроек.
        /// </summary>
        /// <returns>Список конфигурационных настроек всех телетреков.</returns>
        internal List<MobitelCfg> GetMobitelsCfg()
        {
            lock (syncCfgMobitelObject)
            {
                // Returns a new list each call, so callers may change it without touching the
                // cache; the order follows the dictionary.
                return mobitelsCfgCache.GetMobitelsCfg();
            }
        }

        /// <summary>
        /// Получение последнего диапазона пропущенных данных из памяти.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="lostDataRange">Структура, куда записывается диапазон пропущенных данных.</param>
        /// <returns>True - найдена хотя бы одна запись. False - записей для телетрека нет.</returns>
        internal bool GetLastLostRange(int mobitelID, out LostDataRange lostDataRange)
        {
            lock (syncLostDataObject)
            {
                // The range returned is the one added last for this MobitelID, in the order
                // FillLostData read the rows.
                return lostDataCache.GetLastRange(mobitelID, out lostDataRange);
            }
        }
        /// <summary>
        /// Получение списка диапазонов пропущенных данных из памяти.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <returns>Список диапазонов пропущенных данных.</returns>
        internal List<LostDataRange> GetLostRanges(int mobitelID)
        {
            lock (syncLostDataObject)
            {
                // An unknown MobitelID gives an empty list, not null.
                return lostDataCache.GetLostRanges(mobitelID);
            }
        }
        /// <summary>
        /// Удаление из кэша пропущенных данных диапазона.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="beginSrvPacketID">ServerPacketID начала диапазона.</param>
        internal void RemoveLostRangeInCache(int mobitelID, long beginSrvPacketID)
        {
            lock (syncLostDataObject)
            {
                // Only the cache changes; the database row is removed separately through
                // DeleteLostRegion.
                lostDataCache.RemoveRow(mobitelID, beginSrvPacketID);
            }
        }
        
        /// <summary>
        /// Получение линейного количества кэшированных записей окнов пропущенных данных.
        /// </summary>
        /// <returns>Количество записей.</returns>
        internal int GetLostRangesCount()
        {
            lock (syncLostDataObject)
            {
                // Counts ranges across all tracker units, not per unit.
                return lostDataCache.GetRowsCount();
            }
        }

        /// <summary>
        /// Инициализирует внутренние кэши.
        /// </summary>
        /// <returns>Результат операции, false - ошибка.</returns>
        internal bool InitLocalCache()
        {
            // Only tracker settings load here; lost ranges are loaded apart through FillLostData.
            if (FillMobitelCfg() != ExecutionStatus.Successful)
            {
                ErrorHandler.Handle(new ApplicationException(TDMError.INIT_MOBITEL_CFG_CACHE));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Чтение настроек телетреков из базы данных.
        /// </summary>
        /// <returns>Код выполнения запроса.</returns>
        private ExecutionStatus FillMobitelCfg()
        {
            lock (syncCfgMobitelObject)
            {
                ExecutionStatus result = ExecutionStatus.Execute;
                // The command is taken from the pool before the try block, so CloseConnection in
                // finally always has an object to call.
                ISrvDbCommand iDbCommand = commandPool.GetDbCommand<TListMobitelCfgDBCommand>();

                try
                {
                    // ExecuteReader sets result itself; a failure status or a null reader skips
                    // reading and passes that status to the caller.
                    MySqlDataReader reader = iDbCommand.ExecuteReader(out result);
                    if (result == ExecutionStatus.Successful && reader != null)
                    {
                        List<MobitelCfg> mobitelsCfg = new List<MobitelCfg>();
                        // A struct reused on every row; Add stores a copy, so overwriting its
                        // fields on the next row leaves earlier entries unchanged.
                        MobitelCfg cfg;

                        try
                        {
                            // MobitelID, DevIdShort, LastPacketID
                            while (reader.Read())
                            {
                                // GetString on a NULL DevIdShort throws; the catch turns that into
                                // Failure and the old cache stays.
                                cfg.DevIdShort = reader.GetString("DevIdShort");
                                cfg.MobitelID = reader.GetInt32("MobitelID");
                                cfg.LastPacketID = reader.GetInt64("LastPacketID");
                                // Rows are gathered into a local list first, so an exception
                                // partway through leaves the cache as it was.
                                mobitelsCfg.Add(cfg);
                                Logger.Write(String.Format(LANRALIN_CFG_DEBUG_INFO, cfg.DevIdShort, cfg.MobitelID, cfg.LastPacketID));
                            }
                        }
                        finally
                        {
                            // Closing the reader before CloseConnection keeps the connection from
                            // closing under an open reader.
                            if (!reader.IsClosed)
                                reader.Close();
                        }
                        // Вносим в кэш только в случае, если все строки в reader'е прочитаны без ошибок.
                        // Иначе остается старый набор данных.
                        if (mobitelsCfg.Count > 0)
                        {
                            // Clear followed by AddRow happens under the same lock, so readers
                            // never see a half-filled cache.
                            mobitelsCfgCache.Clear();
                            foreach (MobitelCfg cfg2 in mobitelsCfg)
                                mobitelsCfgCache.AddRow(cfg2);
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = ExecutionStatus.Failure;
                    ErrorHandler.Handle(ex);
                }
                finally
                {
                    // Runs on both success and failure, so pooled commands do not leave
                    // connections open.
                    iDbCommand.CloseConnection();
                }
                return result;
            }
        }

        /// <summary>
        /// Чтение из таблицы Config параметров подключения к телематическому серверу.
        /// </summary>
        /// <param name="cfg">Конфиг.настройки подключения. </param>
        /// <returns>Код выполнения.</returns>
        internal ExecutionStatus GetSrvConnectionCfg(
            ref SrvConnectionSettings cfg)
        {
            lock (syncObject)
            {
                ExecutionStatus result = ExecutionStatus.Execute;
                ISrvDbCommand iDbCommand = commandPool.GetDbCommand<TOnlineCfgDBCommand>();

                try
                {
                    MySqlDataReader reader = iDbCommand.ExecuteReader(out result);
                    if (result == ExecutionStatus.Successful && reader != null)
                    {
                        //A1, A2, A3, A4
                        try
                        {
                            // Only the first row is used. No row at all gives Failure, while an
                            // invalid row still reports Successful.
                            if (reader.Read())
                            {
                                SrvConnectionSettings newCfg;

                                newCfg.Host = "";
                                // -1 marks a NULL column so that ValidateTcpPort rejects it below.
                                newCfg.Port = -1;
                                newCfg.User = "";
                                // A NULL password becomes an empty string; an empty password is
                                // accepted, but an empty host or user is not.
                                newCfg.Password = "";

                                if (!reader.IsDBNull(reader.GetOrdinal("A1")))
                                {
                                    newCfg.Host = reader.GetString("A1");
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("A2")))
                                {
                                    newCfg.Port = reader.GetInt32("A2");
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("A3")))
                                {
                                    newCfg.User = reader.GetString("A3");
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("A4")))
                                {
                                    newCfg.Password = reader.GetString("A4");
                                }

                                // Сохраняем настройки в вывод, если формат корректный.
                                if (
                                    (!String.IsNullOrEmpty(newCfg.Host)) &&
                                    (TcpIP.ValidateTcpPort(newCfg.Port)) &&
                                    (!String.IsNullOrEmpty(newCfg.User))
                                    )
                                {
                                    // All four fields are copied together so cfg never mixes old
                                    // and new values.
                                    cfg.Host = newCfg.Host;
                                    cfg.Port = newCfg.Port;
                                    cfg.User = newCfg.User;
                                    cfg.Password = newCfg.Password;
                                    Logger.Write(String.Format(GOOD_SRVCONNECTION_CFG_DEBUG_INFO, cfg.Host, cfg.Port, cfg.User, PASSWORD_MASK));
                                }
                                else 
                                {    
                                    // Bad settings are only a warning; result stays Successful and
                                    // the caller keeps its previous cfg.
                                    ErrorHandler.Handle( 
                                        new ApplicationException(
                                            String.Format(BAD_SRVCONNECTION_CFG_DEBUG_INFO, newCfg.Host, newCfg.Port, newCfg.User, PASSWORD_MASK)
                                        ),
                                        ErrorLevel.Warning
                                    );
                                }
                            }
                            else
                            {
                                // An empty settings table is reported as Failure, unlike an
                                // invalid row.
                                result = ExecutionStatus.Failure;
                            }
                        }
                        finally
                        {
                            if (!reader.IsClosed)
                                reader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = ExecutionStatus.Failure;
                    ErrorHandler.Handle(ex);
                }
                finally
                {
                    iDbCommand.CloseConnection();
                }
                return result;
            }
        }

        /// <summary>
        /// Чтение из базы данных информации о пропущенных интервалах.
        /// </summary>
        /// <returns>Код выполнения.</returns>
        internal ExecutionStatus FillLostData()
        {
            // Holding the lock for the whole reload means readers see either no ranges or the full
            // new set.
            lock (syncLostDataObject)
            {
                ExecutionStatus result = ExecutionStatus.Execute;
                ISrvDbCommand iDbCommand = commandPool.GetDbCommand<TLostDataListDBCommand>();

                // The cache is cleared before the query runs, so on a database failure it stays
                // empty instead of keeping the old ranges.
                lostDataCache.Clear();

                try
                {
                    MySqlDataReader reader = iDbCommand.ExecuteReader(out result);
                    if (result == ExecutionStatus.Successful && reader != null)
                    {
                        LostDataRange lostDataRange;
                        try
                        {
                            while (reader.Read())
                            {
                                // Column names here differ from the struct field names, so both
                                // must match the result set of OnPreCMD9.
                                lostDataRange.MobitelID = reader.GetInt32("Mobitel_ID");
                                lostDataRange.BeginSrvPacketID = reader.GetInt64("Begin_SrvPacketID");
                                lostDataRange.EndSrvPacketID = reader.GetInt64("End_SrvPacketID");
                                // The struct is copied on add, so reusing lostDataRange for each
                                // row is fine.
                                lostDataCache.AddRow(lostDataRange);
                            }
                        }
                        finally
                        {
                            if (!reader.IsClosed)
                                reader.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = ExecutionStatus.Failure;
                    ErrorHandler.Handle(ex);
                }
                finally
                {
                    iDbCommand.CloseConnection();
                }
                return result;
            }
        }

        /// <summary>
        /// Коммандообразующий объект, по умолчанию для вставки данных в буффер.
        /// </summary>
        protected override ISrvDbCommand GetInsertDataInBufferDBCommand()
        {
            return commandPool.GetDbCommand<TInsertDataInBufferDBCommand>();
        }
        /// <summary>
        /// Коммандообразующий объект по умолчанию, для переноса данных по буфферной таблице.
        /// </summary>
        protected override ISrvDbCommand GetTransferBufferDBCommand()
        {
            return commandPool.GetDbCommand<TTransferBufferDBCommand>();
        }

        /// <summary>
        /// Удаление из БД записи идентификаторов, ограничивающей область пропусков данных.
        /// </summary>
        /// <param name="mobitelID">ID телетрека.</param>
        /// <param name="beginSrvPacketID">ServerPacketID начала области пропущенных данных.</param>
        /// <returns>Код выполнения.</returns>
        internal ExecutionStatus DeleteLostRegion(
            int mobitelID, long beginSrvPacketID)
        {
            // DeleteLostRegion takes no lock and does not touch lostDataCache; the caller should
            // also call RemoveLostRangeInCache.
            ISrvDbCommand iDbCommand = commandPool.GetDbCommand<TLostDataDelDBCommand>();
            iDbCommand.Init(mobitelID, beginSrvPacketID);
            // Execute runs without the try/catch and reader handling used elsewhere; exceptions
            // and connection handling are left to Execute.
            return iDbCommand.Execute();
        }

    }//end class
}//end namespace
