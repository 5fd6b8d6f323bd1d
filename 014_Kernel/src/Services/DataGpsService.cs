using System;
using System.Collections.Generic;
using static Kernel.DAL.ProvidersMngr;
using Kernel.Model;

namespace Kernel.Services
{
    /// <summary>
    /// Методы обработки событий от таблицы <see cref="DataGps"/>
    /// </summary>
    public static class DataGpsService
    {
        /// <summary>
        /// Оптимизирует таблицу DataGps
        /// </summary>
        public static void OptimazeTable()
        {
            // All DataGps work goes through DataGpsProvider. This class adds argument checks only
            // where shown here.
            DataGpsProvider.OptimazeTable();
        }

        /// <summary>
        /// Удаляет достоверные данные <see cref="DataGps"/>
        /// </summary>
        /// <param name="arcDetailList">Детали архивирования</param>
        public static void DeleteValidDataByUnixtime(List<ArcDetail> arcDetailList)
        {
            // A null list is an error. An empty list is valid and simply does nothing.
            if (arcDetailList == null)
                throw new ArgumentNullException("arcDetailList");

            // The provider is not called for an empty list, so no delete is issued without archive
            // details.
            if (arcDetailList.Count > 0)
            {
                DataGpsProvider.DeleteValidDataByUnixtime(arcDetailList);
            }
        }

        /// <summary>
        /// Возвращает достоверные данные по параметрам телетрека
        /// </summary>
        /// <param name="ttInfo">Параметры телетрека</param>
        /// <returns>Достоверные данные телетрека</returns>
        public static IEnumerable<FieldValue[]> SelectValidData(LanralinInfo ttInfo)
        {
            // Rows are returned as FieldValue arrays. ScriptService.WriteToFile can write them
            // directly to an archive file.
            return DataGpsProvider.SelectValidData(ttInfo);
        }

        /// <summary>
        /// Выбирает недостоверные данные телетрека
        /// </summary>
        /// <param name="dataGpsID">ID записи телетрека</param>
        /// <returns>Недостоверные данные телетрека</returns>
        public static IEnumerable<FieldValue[]> SelectInvalidData(int dataGpsID)
        {
            // Invalid data is selected by one record ID, not by lanralin parameters.
            return DataGpsProvider.SelectInvalidData(dataGpsID);
        }

        /// <summary>
        /// Удаляет недостоверные данные телетрека в DataGps
        /// </summary>
        /// <param name="dataGpsID">ID записи телетрека</param>
        public static void DeleteInvalidData(int dataGpsID)
        {
            DataGpsProvider.DeleteInvalidData(dataGpsID);
        }

        /// <summary>
        /// Удаляет достоверные данные телетрека
        /// </summary>
        /// <param name="ttList">Список параметров телетреков</param>
        public static void DeleteValidData(List<LanralinInfo> ttList)
        {
            // Unlike DeleteValidDataByUnixtime, the list is passed on without a null or empty
            // check.
            DataGpsProvider.DeleteValidData(ttList);
        }

        /// <summary>
        /// Удаляет архивированные и недостоверные данные телетреков (поле Unixtime) перед указанной датой
        /// </summary>
        /// <param name="dtEnd">Дата архивирования</param>
        public static void DeleteAllDataBeforeDate(DateTime dtEnd)
        {
            // This deletes both archived and invalid data with Unixtime before dtEnd.
            DataGpsProvider.DeleteAllDataBeforeDate(dtEnd);
        }

        /// <summary>
        /// Определяет диапазон дат данных телетрека DataGps
        /// </summary>
        /// <param name="ttInfo">Экземпляр класса телетрека</param>
        /// <param name="endTime">Текущая дата архива</param>
        public static void FillLanralinDataStatistics(LanralinInfo ttInfo, DateTime endTime)
        {
            // Statistics are written into ttInfo, which is changed in place. endTime is the
            // current archive date.
            DataGpsProvider.FillLanralinDataStatistics(ttInfo, endTime);
        }
   
    }
}
