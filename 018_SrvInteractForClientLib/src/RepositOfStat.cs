using System.Collections.Generic;

namespace RemoteInteractionLib
{
    /// <summary>
    /// Хранилище статистики обмена с сервером: входящий трафик, письма по логинам ТТ,
    /// имя диспетчерского ящика и число подключений.
    /// </summary>
    public static class RepositOfStat
    {
        private static readonly object locker = new object();
        private static long sizeOfIncomTraffic;
        /// <summary>Ключ: логин ТТ и протокольное сообщение; значение: объем и кол-во сообщений</summary>
        private static readonly Dictionary<string, long[]> lettInfo = new Dictionary<string, long[]>();

        /// <summary>Имя диспетчерского ящика (логин на сервере)</summary>
        public static string DispetchBoxName;

        /// <summary>Количество подключений к серверу</summary>
        public static int ConnectionCount;

        public static void AddSizeOfIncomTraffic(int size)
        {
            lock (locker)
                sizeOfIncomTraffic += size;
        }

        /// <param name="loginTT">логин ТТ</param>
        /// <param name="protocolMsg">протокольное сообщение</param>
        /// <param name="volume">объем</param>
        /// <param name="count">кол-во сообщений</param>
        public static void AddLettInfo(string loginTT, string protocolMsg, long volume, int count)
        {
            lock (locker)
            {
                string key = loginTT + "/" + protocolMsg;
                long[] info;
                if (!lettInfo.TryGetValue(key, out info))
                {
                    info = new long[2];
                    lettInfo.Add(key, info);
                }
                info[0] += volume;
                info[1] += count;
            }
        }
    }
}
