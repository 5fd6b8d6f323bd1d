/*
 * Plain row classes that reports bind to their grids. They hold data only and are filled by the
 * report data classes. The names before the colon in the RepViews column lists are these property
 * names, so a renamed property no longer matches its column.
 */
using System;

namespace MotorDepot.Reports
{
    /// <summary>Строка журнала событий: посещение объекта по закрытому заказу.</summary>
    public class LogEventsFields
    {
        /// <summary>
        /// Identifies the order, but it is not one of the RepLogEventsView columns.
        /// </summary>
        public int IdOrder { get; set; }
        public DateTime DateStart { get; set; }
        public string NumberOrder { get; set; }
        public string NumberPlate { get; set; }
        public string ObjectName { get; set; }
        public double TimeMoveToObject { get; set; }
        /// <summary>
        /// Nullable, unlike DateStart, so a row can lack an entry or exit time.
        /// </summary>
        public DateTime? TimeEntryToObject { get; set; }
        public DateTime? TimeExitFromObject { get; set; }
        public double TimeInObject { get; set; }
        public double DistToObject { get; set; }
        public string Remark { get; set; }
    }

    /// <summary>Строка отклонения от плана по времени (часы).</summary>
    public class RepDeviationTimeFields
    {
        public int IdOrder { get; set; }
        public int IdWayBill { get; set; }
        public DateTime DateWayBill { get; set; }
        public string NumberOrder { get; set; }
        public string NumberPlate { get; set; }
        public string ObjectName { get; set; }
        /// <summary>
        /// TimeShiftDelay, TimeLoad, TimeUnload, TimeDelay and TimeStopToObjectFact are not among
        /// the RepDeviationTimeView columns.
        /// </summary>
        public TimeSpan? TimeShiftDelay { get; set; }
        public decimal TimeMove { get; set; }
        public decimal TimeLoad { get; set; }
        public decimal TimeUnload { get; set; }
        public decimal TimeDelay { get; set; }
        public decimal TimeMoveFact { get; set; }
        public decimal TimeStopToObjectFact { get; set; }
        public decimal TimeStopInObjectFact { get; set; }
        public decimal TimeMoveToObjectDeviation { get; set; }
        public decimal TimeStopInObjectDeviation { get; set; }
    }

    /// <summary>Строка отклонения от плана по пробегу (км).</summary>
    public class RepDeviationKilometrageFields
    {
        public int IdOrder { get; set; }
        public DateTime DateWayBill { get; set; }
        public string NumberOrder { get; set; }
        public string NumberPlate { get; set; }
        public string ObjectName { get; set; }
        public decimal Distance { get; set; }
        public decimal DistanceFact { get; set; }
        public decimal DistanceInObject { get; set; }
        /// <summary>
        /// DistanceFact minus Distance, rounded to 3 places by RepDeviationKilometrageData.
        /// DistanceInObject is not part of it.
        /// </summary>
        public decimal Deviation { get; set; }
    }

    /// <summary>Строка отчета о работе диспетчера (оформившего заказы).</summary>
    public class RepDispatcherFields
    {
        public string DispName { get; set; }
        public int CountOrders { get; set; }
        public int CountCanceledOrders { get; set; }
        public int CountExecutedOrders { get; set; }
        /// <summary>
        /// Shown under the caption for orders without a waybill.
        /// </summary>
        public int CountNotExecutedOrders { get; set; }
        public double TimedWaitingOrders { get; set; }
        public double TimedWaitingOrdersAvg { get; set; }
    }

    /// <summary>Строка отчета по заказчику.</summary>
    public class RepCustomerFields
    {
        /// <summary>
        /// Empty string for orders that have no customer.
        /// </summary>
        public string CustomerName { get; set; }
        public int CountOrders { get; set; }
        public int CountExecutedOrders { get; set; }
        public int CountCanceledOrders { get; set; }
        /// <summary>
        /// Sum of DistanceToObjectFact and DistanceInObject over every line of the customer's
        /// orders in the period.
        /// </summary>
        public decimal DistanceFact { get; set; }
    }
}
