/*
 * Builds rows for the movement time deviation report. It reads waybills dated within the period,
 * then each waybill's closed orders whose state id is not 6, then each order's ordert records, and
 * turns every ordert into one row. Each row copies the planned and actual times and computes two
 * deviations: actual travel time minus planned, and actual stay at the object minus planned
 * loading, unloading and delay. Both deviations are rounded to three decimals. One query runs per
 * waybill and one per order, all against the shared depot context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TrackControl.General;
using TrackControl.General.Core;

namespace MotorDepot.Reports
{
    /// <summary>
    /// Класс формирует набор данных для отчета "Отклонение времени движения".
    /// </summary>
    public class RepDeviationTimeData
    {
        /// <summary>
        /// Контекст сущностей БД моторного депо для формирования данных отчета.
        /// </summary>
        MotorDepotEntities _contextMotorDepot;

        public RepDeviationTimeData()
        {
            // The context comes from the MDController singleton, so every instance reads the same
            // entity context.
            _contextMotorDepot = Singleton<MDController>.Instance.ContextMotorDepot;
        }

        /// <summary>
        /// Установка данных отчета в класс представления отчета.
        /// </summary>
        /// <param name="start">Начало периода.</param>
        /// <param name="end">Окончание периода.</param>
        public List<RepDeviationTimeFields> GetData(DateTime start, DateTime end)
        {
            bool isFirstRec = true;
            List<RepDeviationTimeFields> result = new List<RepDeviationTimeFields>();

            // Both period bounds are inclusive. ToList loads the waybills into memory before the
            // nested queries run.
            List<waybill> wbBehTime =
                (from wb in _contextMotorDepot.waybillSet
                 where (wb.Date >= start && wb.Date <= end)
                 select wb).ToList();

            foreach (waybill wbItem in wbBehTime)
            {
                // Only orders with IsClose true and a state other than 6 are reported. An order
                // with no ordert records yields no row.
                List<order> orders =
                    (from ord in _contextMotorDepot.orderSet
                     where ord.md_waybill.Id == wbItem.Id && ord.IsClose == true && ord.md_order_state.Id != 6
                     select ord).ToList();

                foreach (order orderItem in orders)
                {
                    List<ordert> byOrders =
                        (from rec in _contextMotorDepot.ordertSet
                         where rec.md_order.Id == orderItem.Id
                         select rec).ToList();

                    // The flag is reset for each order, so the shift delay is added only to the
                    // first ordert row of each order, in the order the query returns them.
                    isFirstRec = true;    

                    foreach (ordert item in byOrders)
                    {
                        RepDeviationTimeFields rec = new RepDeviationTimeFields();
                        rec.IdOrder = orderItem.Id;
                        rec.IdWayBill = wbItem.Id;
                        rec.DateWayBill = wbItem.Date;
                        rec.NumberOrder = orderItem.Number;

                        if (wbItem.vehicle != null)
                        {
                            rec.NumberPlate = wbItem.vehicle.NumberPlate;
                        }

                        if (item.md_object != null)
                        {
                            rec.ObjectName = item.md_object.Name;
                        }                       

                        rec.TimeShiftDelay = orderItem.TimeDelay;
                        rec.TimeMove = item.TimeToObject;
                        rec.TimeLoad = item.TimeLoading;
                        rec.TimeUnload = item.TimeUnLoading;
                        rec.TimeDelay = item.TimeDelay;
                        rec.TimeMoveFact = item.TimeToObjectFact;
                        rec.TimeStopToObjectFact = item.TimeStopFact;
                        rec.TimeStopInObjectFact = item.TimeStopFactInObject;

                        // Example: planned move 1.5, shift delay 30 minutes (0.5 hours) and actual
                        // 2.25 give 2.25 - (1.5 + 0.5) = 0.25. Later rows, or a first row with no
                        // shift delay, use actual minus planned only.
                        if (isFirstRec && rec.TimeShiftDelay != null)
                        {
                            rec.TimeMoveToObjectDeviation = rec.TimeMoveFact - (rec.TimeMove + (decimal)rec.TimeShiftDelay.Value.TotalHours);
                        }
                        else
                        {
                            rec.TimeMoveToObjectDeviation = rec.TimeMoveFact - rec.TimeMove;
                        }

                        rec.TimeMoveToObjectDeviation = Math.Round(rec.TimeMoveToObjectDeviation, 3);
                        // Example: an actual stay of 1.0 with loading 0.3, unloading 0.4 and delay
                        // 0.2 gives 1.0 - 0.9 = 0.1. A negative value means the stay was shorter
                        // than planned.
                        rec.TimeStopInObjectDeviation = rec.TimeStopInObjectFact - (item.TimeLoading + item.TimeUnLoading + item.TimeDelay);
                        rec.TimeStopInObjectDeviation = Math.Round(rec.TimeStopInObjectDeviation, 3);
                        result.Add(rec);
                        if (isFirstRec)
                        {
                            isFirstRec = false;
                        }
                    }
                }
            }
            return result;
        }
    }
}
