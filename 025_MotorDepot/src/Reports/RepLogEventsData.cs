/*
 * Builds the rows of the event log report from the motor-depot data context, which is taken once
 * from the shared MDController singleton. GetData selects closed, non-empty orders whose work
 * start falls in the range. It then loads each order's detail records and turns every record into
 * one LogEventsFields row carrying order, vehicle and object data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MotorDepot;
using TrackControl.General.Core;

namespace MotorDepot.Reports
{
    public class RepLogEventsData
    {
        #region Fields
        private MotorDepotEntities _contextMotorDepot;
        #endregion

        #region C-tor
        public RepLogEventsData()
        {
            _contextMotorDepot = Singleton<MDController>.Instance.ContextMotorDepot;            
        }
        #endregion

        #region Public methods
        public List<LogEventsFields> GetData(DateTime start, DateTime end)
        {
            var items = new List<LogEventsFields>();

            // The waybill is loaded together with each order, and both ends of the date range are
            // inclusive.
            var orders = _contextMotorDepot.orderSet.Include("md_waybill").Where(ord => ord.DateStartWork >= start
                && ord.DateStartWork <= end
                && ord.md_order_state.Id != (int)EnumStateOrder.EMPTY
                && ord.IsClose == true).ToList();

            List<ordert> ordertsLst;
            LogEventsFields item;
            foreach (var orderItem in orders)
            {
                // Runs one query per order; an order with no detail records adds no rows to the
                // result.
                ordertsLst = _contextMotorDepot.ordertSet.Where(rec => rec.md_order.Id == orderItem.Id).ToList();

                foreach (var rec in ordertsLst)
                {
                    item = new LogEventsFields();
                    item.IdOrder = orderItem.Id;
                    item.DateStart = orderItem.DateStartWork.Value;
                    item.NumberOrder = orderItem.Number;
                        
                    // The plate and the object name stay unset when the waybill, its vehicle or
                    // the object is missing.
                    if (orderItem.md_waybill != null && orderItem.md_waybill.vehicle != null)
                    {
                        item.NumberPlate = orderItem.md_waybill.vehicle.NumberPlate;
                    }

                    if (rec.md_object != null)
                    {
                        item.ObjectName = rec.md_object.Name;
                    }

                    item.TimeMoveToObject = (double) rec.TimeToObjectFact;

                    item.TimeEntryToObject = rec.TimeEnter;
                    item.TimeExitFromObject = rec.TimeExit;

                    // Time inside the object is computed in hours, and only when both entry and
                    // exit are known; for example, entry at 10:00 and exit at 11:30 give 1.5.
                    if (item.TimeExitFromObject != null && item.TimeEntryToObject != null)
                    {
                        item.TimeInObject = (item.TimeExitFromObject.Value).
                                            Subtract(item.TimeEntryToObject.Value).
                                            TotalHours;
                    }

                    item.DistToObject = (double) rec.DistanceToObjectFact;

                    item.Remark = rec.Remark;
                    items.Add(item);
                }                
            }
            
            return items;
        }
        #endregion
    }
}
