/*
 * Builds report rows from the Motor Depot context, which it reaches through the MDController
 * singleton. One class totals orders per customer by creation date. The other lists each line of
 * closed orders, with planned and actual distance, by waybill date. Both skip orders in the
 * EXCLUDED state, include both ends of the period and return lists that report items bind straight
 * to grids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TrackControl.General.Core;

namespace MotorDepot.Reports
{
    /// <summary>
    /// Заказы за период (по дате создания, кроме исключенных) по заказчикам: всего, выполнено, отменено, фактический путь.
    /// </summary>
    public static class RepCustomerData
    {
        public static List<RepCustomerFields> GetData(DateTime start, DateTime end)
        {
            var ctx = Singleton<MDController>.Instance.ContextMotorDepot;
            // Customer, state and lines are loaded together with the orders, so the grouping and
            // sums below run in memory after ToList.
            var orders = ctx.orderSet.Include("md_objectCustomer").Include("md_order_state").Include("md_ordert")
                .Where(o => o.DateCreate >= start && o.DateCreate <= end && o.md_order_state.Id != (int)EnumStateOrder.EXCLUDED)
                .ToList();
            // Orders without a customer fall into one group keyed by the empty string, which sorts
            // first. DistanceFact adds DistanceToObjectFact and DistanceInObject over every line
            // of the group's orders: lines of 5+1 and 3+0 give 9, and an order with no lines adds
            // 0.
            return orders.GroupBy(o => o.md_objectCustomer == null ? "" : o.md_objectCustomer.Name)
                .OrderBy(g => g.Key)
                .Select(g => new RepCustomerFields
                {
                    CustomerName = g.Key,
                    CountOrders = g.Count(),
                    CountExecutedOrders = g.Count(o => o.StateId == (int)EnumStateOrder.EXECUTED),
                    CountCanceledOrders = g.Count(o => o.StateId == (int)EnumStateOrder.CANCELED),
                    DistanceFact = g.Sum(o => o.md_ordert.Sum(l => l.DistanceToObjectFact + l.DistanceInObject))
                }).ToList();
        }
    }

    /// <summary>
    /// Строки закрытых заказов путевых листов периода: путь к объекту по плану (маршрут) и по факту.
    /// </summary>
    public static class RepDeviationKilometrageData
    {
        public static List<RepDeviationKilometrageFields> GetData(DateTime start, DateTime end)
        {
            var ctx = Singleton<MDController>.Instance.ContextMotorDepot;
            // Only closed orders whose waybill date lies in the period are kept. Ordering orders
            // by Id, and then lines by Id, keeps each order's rows together and in entry order.
            var orders = ctx.orderSet.Include("md_waybill.vehicle").Include("md_ordert.md_object")
                .Where(o => o.md_waybill.Date >= start && o.md_waybill.Date <= end && o.IsClose
                    && o.md_order_state.Id != (int)EnumStateOrder.EXCLUDED)
                .OrderBy(o => o.Id).ToList();
            var result = new List<RepDeviationKilometrageFields>();
            foreach (var o in orders)
                foreach (var line in o.md_ordert.OrderBy(l => l.Id))
                {
                    var rec = new RepDeviationKilometrageFields
                    {
                        IdOrder = o.Id,
                        DateWayBill = o.md_waybill.Date,
                        NumberOrder = o.Number,
                        NumberPlate = o.md_waybill.vehicle == null ? "" : o.md_waybill.vehicle.NumberPlate,
                        ObjectName = line.md_object == null ? "" : line.md_object.Name,
                        Distance = line.DistanceToObject,
                        DistanceFact = line.DistanceToObjectFact,
                        DistanceInObject = line.DistanceInObject
                    };
                    // A positive value means more was driven than planned. The value is rounded to
                    // 3 places with banker's rounding: a plan of 12.5 and a fact of 13.2345 give
                    // 0.7345, which becomes 0.734. DistanceInObject is shown but not included.
                    rec.Deviation = Math.Round(rec.DistanceFact - rec.Distance, 3);
                    result.Add(rec);
                }
            return result;
        }
    }
}
