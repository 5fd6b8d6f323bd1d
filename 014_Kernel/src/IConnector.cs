using System;
using System.Data.Common;

namespace Kernel {
    /// <summary>
    /// Database access abstraction. Callers must open the returned connection themselves, and must
    /// format dates for WHERE clauses through FormatDateTimeForQuery rather than passing DateTime
    /// text directly.
    /// </summary>
    public interface IConnector {
        /// <summary>
        /// Создает DBConnection для подл. к СУБД. В методе возникают исключения.
        /// Пользователь метода должен постоянно проверять, открыто ли подключение
        /// </summary>
        /// <returns>Возвращает созднанное подключение а не открытое</returns>
        DbConnection GetConnection();

        /// <summary>
        /// В Select запросах в условях (в предложениях where)
        ///     если в полях фигурирует тип datetime то, дата, передаваемая в 
        ///     условии, должна быть передана в конкретном формате в виде:
        ///     '2007-01-01 00:00:00'
        /// Данная функция формирует дату, передаваемую в условии запроса, в 
        ///     необходимом формате (@see FormatDateTime).
        /// </summary>
        /// <param name="date">Дата формат которой необходимо изменить</param>
        /// <returns> Вернет строку с датой в заданном формате </returns>
        string FormatDateTimeForQuery(DateTime date);
    }    
}
