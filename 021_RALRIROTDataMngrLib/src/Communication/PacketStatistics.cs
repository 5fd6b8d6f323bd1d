using System;

using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.Communication;
using RALRIRO.SrvKernel.Logging;


namespace RALRIRO.TDataMngrLib.Communication
{
    /// <summary>
    /// Статистика по пакетам данных
    /// </summary>
    internal class PacketStatistics : BasePacketStatistics
    {
        /// <summary>
        /// Вывод текущей статистики
        /// </summary>
        protected override void WriteStatInfo()
        {
            // Convert.ToString makes the counters plain strings; with no format given they print
            // in the current culture.
            Logger.Write(string.Format(
                "\r\n Статистика. \r\n Получено распознанных пакетов {0}, ошибочных/битых - {1}. \r\n Отправлено пакетов {2}.\r\n",
                Convert.ToString(ReceivePacketCount),
                Convert.ToString(ReceiveErrorPacketCount),
                Convert.ToString(SendPacketCount)
                ));
        }//WriteStatInfo()

    }//end class
}//end namesapce
