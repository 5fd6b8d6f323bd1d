/*
 * Builds one row per dispatcher for the dispatcher work report from orders created within the
 * period whose state id is not 6, loading each order's waybill with it. Orders are sorted by
 * UserCreator, so each creator's orders come in one run. GetData starts a new row whenever the
 * name changes, UpdateDataRecord adds each order's counts and waiting hours to the current row,
 * and UpdateDataRecordTimes finishes the row with the average waiting time. The counter of orders
 * with a waiting time is a field shared by these methods and is cleared when a row that has
 * waiting time is finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TrackControl.General;
using TrackControl.General.Core;
using System.Data.Entity;

namespace MotorDepot.Reports
{
    /// <summary>
    /// Класс формирует набор данных для отчета "Работа диспетчеров.
    /// </summary>
    public class RepDispatcherData
    {
        /// <summary>
        /// Контекст сущностей БД моторного депо для формирования данных отчета.
        /// </summary>
        MotorDepotEntities _contextMotorDepot;
        /// <summary>
        /// Number of orders in the current row that have both DateInit and DateStartWork. It is the
        /// divisor for the average waiting time.
        /// </summary>
        int _countOrdersWithDateInit;

        public RepDispatcherData()
        {
            _contextMotorDepot = Singleton<MDController>.Instance.ContextMotorDepot;
        }

        /// <summary>
        /// Установка данных отчета в класс представления отчета.
        /// </summary>
        /// <param name="start">Начало периода.</param>
        /// <param name="end">Окончание периода.</param>
        public List<RepDispatcherFields> GetData(DateTime start, DateTime end)
        {
            List<RepDispatcherFields> result = new List<RepDispatcherFields>();
           
            // Both bounds are inclusive. Include loads md_waybill with each order, so
            // UpdateDataRecord can test it without another query.
            List<order> repOrder =
                    (from ord in _contextMotorDepot.orderSet.Include("md_waybill")
                     where ord.DateCreate >= start && ord.DateCreate <= end && ord.md_order_state.Id != 6
                     orderby ord.UserCreator
                     select ord).ToList();
            
            if (repOrder == null)
            {
                return result;
            }
            
            string userName = "";
            RepDispatcherFields repRow = new RepDispatcherFields();

            foreach (order orderItem in repOrder)
            {                
                // Orders without a creator are skipped and are counted in no row.
                if (orderItem.UserCreator != null)
                {                   
                    if (userName != orderItem.UserCreator)
                    {
                        // An empty userName means no row has been started yet, so there is nothing
                        // to finish before the first one.
                        if (userName.Length > 0)
                        {                            
                            UpdateDataRecordTimes(repRow);
                            repRow = new RepDispatcherFields();
                        }

                        userName = orderItem.UserCreator;
                        repRow.DispName = userName;
                        UpdateDataRecord(repRow, orderItem);
                        result.Add(repRow);
                    }
                    else
                    {
                        UpdateDataRecord(repRow, orderItem);
                    }
                }
            }

            // The last row is finished here because the loop only finishes a row when the next
            // creator appears.
            if (userName.Length > 0)
            {
                UpdateDataRecordTimes(repRow);
            }

            return result;
        }       
      
        /// <summary>
        /// Установка в строку данных отчета временных величин.
        /// </summary>
        /// <param name="repRow">Строка отчета.</param>
        private void UpdateDataRecordTimes(RepDispatcherFields repRow)
        {
            // A row with no measured waiting time keeps its total and average unchanged, and the
            // counter stays at zero.
            if (_countOrdersWithDateInit > 0)
            {
                // Example: waits of 1.5 and 0.5 hours give a total of 2.0 and a count of 2, so the
                // average is 1.0. The total is rounded only after the average is taken from the
                // unrounded sum.
                repRow.TimedWaitingOrdersAvg = Math.Round(repRow.TimedWaitingOrders / _countOrdersWithDateInit, 2);
                repRow.TimedWaitingOrders = Math.Round(repRow.TimedWaitingOrders, 2);
                _countOrdersWithDateInit = 0;
            }
        }

        /// <summary>
        /// Заполнение строки данными отчета.
        /// </summary>
        /// <param name="repRow">Строка отчета.</param>
        /// <param name="orderItem">Заявка.</param>
        private void UpdateDataRecord(RepDispatcherFields repRow, order orderItem)
        {
            repRow.CountOrders += 1;

            if (orderItem.StateId == 2)
            {
                repRow.CountCanceledOrders += 1;
            }

            // An order with StateId 5 counts as executed only if DateExecute is set.
            if (orderItem.StateId == 5 && orderItem.DateExecute != null)
            {
                repRow.CountExecutedOrders += 1;
            }

            // An order without a waybill is counted here whatever its state, so it can also appear
            // in the other counts.
            if (orderItem.md_waybill == null)
            {
                repRow.CountNotExecutedOrders += 1;
            }

            if (orderItem.DateInit != null)
            {
                if (orderItem.DateStartWork != null)
                {
                    // Waiting time is DateStartWork minus DateInit in hours. It is negative if
                    // DateStartWork is earlier than DateInit.
                    repRow.TimedWaitingOrders += ((DateTime)orderItem.DateStartWork).Subtract(orderItem.DateInit.Value).TotalHours;
                    _countOrdersWithDateInit += 1;
                }
            }
        }
    }
}
