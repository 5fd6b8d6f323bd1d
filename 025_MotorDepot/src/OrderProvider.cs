/*
 * Reads and writes rows of the md_order table through DriverDb, and each method opens its own
 * connection and disposes it before returning. The update methods do nothing for a null order or
 * one whose Id is not positive, while InsertOrder accepts only an order whose Id is still zero and
 * stores the generated key back on it. UpdateOrder and InsertOrder share SetTotalParams, which
 * binds the reference columns and fills in a default category, priority and state from the shared
 * entity context when the order has none. The two query methods return an order number as a
 * string, or an empty string when no row matches.
 */
using System;
using System.Linq;
using System.Text;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using System.Data.Entity;
using TrackControl.General.Core;

namespace MotorDepot
{
    public static class OrderProvider
    {
        /// <summary>
        /// Writes IdState, DateExecute and IsClose for one order, then adds a user log entry. The
        /// state comes from the orderState argument, not from the order's md_order_state, while
        /// DateExecute and IsClose are read from the object as they stand, so the caller sets them
        /// before calling.
        /// </summary>
        internal static void SetOrderState(order orderToSave, OrderStates orderState)
        {
           // An order without a positive Id has no row yet, so nothing is updated and no log entry
           // is written.
           if (orderToSave == null || orderToSave.Id <=0) return;

           using (var k = new DriverDb())
            {
                k.ConnectDb();

                // The driver's parameter prefix is put before every placeholder name; with a
                // prefix of "@" the text reads IdState = @IdState, and the names bound below must
                // carry the same prefix.
                var psqlSetOrderState = String.Format
                    ("UPDATE md_order SET IdState = {0}IdState,DateExecute = {0}DateExecute,IsClose = {0}IsClose WHERE Id = {0}Id",
                    k.ParamPrefics);

                // The size 4 matches the four SetNewSqlParameter calls that follow.
                k.NewSqlParameterArray(4);
                // The enum is cast to int, so the column receives its numeric value.
                k.SetNewSqlParameter(k.ParamPrefics + "IdState", (int)orderState);
                k.SetNewSqlParameter(k.ParamPrefics + "Id", orderToSave.Id);
                k.SetNewSqlParameter(k.ParamPrefics + "DateExecute", orderToSave.DateExecute);
                k.SetNewSqlParameter(k.ParamPrefics + "IsClose", orderToSave.IsClose);


                k.ExecuteNonQueryCommand(psqlSetOrderState, k.GetSqlParameterArray);
            }

           // The log call runs after the using block, so the connection is already released; the
           // message holds the readable name of the new state and the order Id.
           UserLog.InsertLog(UserLogTypes.OrderState,
               String.Format("Установка статуса в {0}", OrderController.GetOrderStateName(orderState))
               ,orderToSave.Id);
        }

        /// <summary>
        /// Writes only the lock columns BlockUserId and BlockDate, leaving every other column
        /// unchanged, and writes no log entry.
        /// </summary>
        internal static void UpdateBlockState(order orderToSave)
        {
            if (orderToSave == null || orderToSave.Id <= 0) return;

            using (var k = new DriverDb())
            {
                k.ConnectDb();

                var psqlSetOrderState = String.Format
                    (@"UPDATE md_order SET BlockUserId = {0}BlockUserId,BlockDate = {0}BlockDate
                        WHERE (ID = {0}Id)",
                    k.ParamPrefics);

                k.NewSqlParameterArray(3);
                k.SetNewSqlParameter(k.ParamPrefics + "BlockUserId", orderToSave.BlockUserId);
                k.SetNewSqlParameter(k.ParamPrefics + "BlockDate", orderToSave.BlockDate);
                k.SetNewSqlParameter(k.ParamPrefics + "Id", orderToSave.Id);


                k.ExecuteNonQueryCommand(psqlSetOrderState, k.GetSqlParameterArray);
            }
        }

        /// <summary>
        /// Writes only DateStartWork for an existing order; all other columns keep their stored
        /// values.
        /// </summary>
        internal static void UpdateDateStart(order orderToSave)
        {
            if (orderToSave == null || orderToSave.Id <= 0) return;

            using (var k = new DriverDb())
            {
                k.ConnectDb();

                var psqlSetOrderState = String.Format
                    (@"UPDATE md_order SET DateStartWork = {0}DateStartWork
                        WHERE (ID = {0}Id)",
                    k.ParamPrefics);

                k.NewSqlParameterArray(2);
                k.SetNewSqlParameter(k.ParamPrefics + "DateStartWork", orderToSave.DateStartWork);
                k.SetNewSqlParameter(k.ParamPrefics + "Id", orderToSave.Id);


                k.ExecuteNonQueryCommand(psqlSetOrderState, k.GetSqlParameterArray);
            }
        }

        /// <summary>
        /// Overwrites sixteen columns of an existing order with the values of the object. The Id
        /// goes into the WHERE clause as formatted text through {0}, while every value uses a
        /// {1}-prefixed parameter.
        /// </summary>
        internal static void UpdateOrder(order orderToSave)
        {
            if (orderToSave == null || orderToSave.Id <= 0) return;

            using (var k = new DriverDb())
            {
                k.ConnectDb();

                var psqlSetOrderState = String.Format
                    (@"UPDATE md_order 
                    SET IdObjectCustomer = {1}IdObjectCustomer
                    , IdObjectStart = {1}IdObjectStart
                    , IdPriority = {1}IdPriority
                    , DateRefuse = {1}DateRefuse
                    , DateEdit = {1}DateEdit
                    , DateDelete = {1}DateDelete
                    , DateExecute = {1}DateExecute
                    , DateStartWork = {1}DateStartWork
                    , IdCategory = {1}IdCategory
                    , IdTransportationYipe = {1}IdTransportationYipe
                    , Remark = {1}Remark
                    , IdWayBill = {1}IdWayBill
                    , TimeDelay = {1}TimeDelay
                    , IsClose = {1}IsClose
                    , IdState = {1}IdState
                    , IdEnterprise = {1}IdEnterprise
                     WHERE (ID = {0})",
                    orderToSave.Id, k.ParamPrefics);

                // Sixteen slots: ten filled by SetTotalParams plus the five dates and IsClose
                // bound below.
                k.NewSqlParameterArray(16);

                // SetTotalParams can also change the order object itself by assigning a default
                // category, priority or state.
                SetTotalParams(orderToSave, k);
                                
                k.SetNewSqlParameter(k.ParamPrefics + "DateRefuse", orderToSave.DateRefuse);
                k.SetNewSqlParameter(k.ParamPrefics + "DateEdit", orderToSave.DateEdit);
                k.SetNewSqlParameter(k.ParamPrefics + "DateDelete", orderToSave.DateDelete);
                k.SetNewSqlParameter(k.ParamPrefics + "DateExecute", orderToSave.DateExecute);
                k.SetNewSqlParameter(k.ParamPrefics + "DateStartWork", orderToSave.DateStartWork);                                                
                k.SetNewSqlParameter(k.ParamPrefics + "IsClose", orderToSave.IsClose);   
             
                k.ExecuteNonQueryCommand(psqlSetOrderState, k.GetSqlParameterArray);
            }
        }

        /// <summary>
        /// Binds the ten parameters common to update and insert, so the caller must already have
        /// created a parameter array with room for them. Category, priority and state fall back to
        /// a row looked up in the shared context, and that row is assigned to the order before its
        /// Id is bound; a missing transport type, customer object, start object, enterprise or
        /// waybill is bound as null.
        /// </summary>
        private static void SetTotalParams(order orderToSave, DriverDb DriverDb)
        {
            #region md_order_category

            if (orderToSave.md_order_category != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdCategory", orderToSave.md_order_category.Id);
            }
            else
            {
                // Falls back to the first category whose upper-cased Name equals "ЗАВОДСКОЙ"; such
                // a row has to exist, because FirstOrDefault gives null when none matches and
                // reading its Id on the next line then throws NullReferenceException.
                orderToSave.md_order_category = Singleton<MDController>.Instance.ContextMotorDepot.order_categorySet
                                    .Where(t => t.Name.ToUpper() == "ЗАВОДСКОЙ")
                                    .FirstOrDefault();

                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdCategory", orderToSave.md_order_category.Id);
            }

            #endregion

            #region md_transportation_types

            if (orderToSave.md_transportation_types != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdTransportationYipe", orderToSave.md_transportation_types.Id);
            }
            else
            {
                // With no transport type the value passed is null, so an update clears the
                // column's previous value.
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdTransportationYipe", null);
            }

            // Remark is bound in every case, including when it is null.
            DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "Remark", orderToSave.Remark);
            #endregion

            #region IdObjectCustomer

            if (orderToSave.md_objectCustomer != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdObjectCustomer", orderToSave.md_objectCustomer.Id);
            }
            else
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdObjectCustomer", null);
            }

            #endregion

            #region IdObjectStart

            if (orderToSave.md_objectStart != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdObjectStart", orderToSave.md_objectStart.Id);
            }
            else
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdObjectStart", null);
            }

            #endregion
            #region md_order_priority

            if (orderToSave.md_order_priority != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdPriority", orderToSave.md_order_priority.Id);
            }
            else
            {
                // Falls back to the priority named "СРЕДНИЙ", compared in upper case; as with the
                // category, that row has to exist or reading its Id throws.
                orderToSave.md_order_priority = Singleton<MDController>.Instance.ContextMotorDepot.order_prioritySet
                                    .Where(t => t.Name.ToUpper() == "СРЕДНИЙ")
                                    .FirstOrDefault();

                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdPriority", orderToSave.md_order_priority.Id);
            }

            #endregion

            #region md_order_state

            if (orderToSave.md_order_state != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdState", orderToSave.md_order_state.Id);
            }
            else
            {
                // Falls back to the state with Id 1, which likewise has to exist.
                orderToSave.md_order_state = Singleton<MDController>.Instance.ContextMotorDepot.order_stateSet
                                    .Where(st => st.Id == 1)
                                    .FirstOrDefault();

                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdState", orderToSave.md_order_state.Id);
            }

            #endregion

            #region md_enterprise

            if (orderToSave.md_enterprise != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdEnterprise", orderToSave.md_enterprise.Id);
            }
            else
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdEnterprise", null);
            }

            #endregion

            #region md_waybill

            if (orderToSave.md_waybill != null)
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdWayBill", orderToSave.md_waybill.Id);
            }
            else
            {
                DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "IdWayBill", null);
            }

            #endregion

            // TimeDelay is bound as stored on the order, with no default.
            DriverDb.SetNewSqlParameter(DriverDb.ParamPrefics + "TimeDelay", orderToSave.TimeDelay);
        }

        /// <summary>
        /// Inserts a new row for an order whose Id is zero; any other Id, positive or negative,
        /// returns without writing. Only the fourteen listed columns are written, so DateExecute,
        /// IsClose and the block and refusal fields keep their database defaults.
        /// </summary>
        internal static void InsertOrder(order orderToSave)
        {
            if (orderToSave == null || orderToSave.Id != 0) return;

            using (var k = new DriverDb())
            {
                k.ConnectDb();

                var psqlSetInsertOrder = String.Format
                    (@"INSERT INTO md_order (
                    Number
                    ,DateCreate
                    ,DateInit
                    ,IdCategory
                    ,IdPriority
                    ,IdState
                    ,UserCreator
                    ,IdEnterprise
                    ,Remark
                    ,IdObjectCustomer
                    ,IdObjectStart
                    , TimeDelay
                    , IdTransportationYipe
                    , IdWayBill) values
                    ({0}Number
                    ,{0}DateCreate
                    ,{0}DateInit
                    ,{0}IdCategory
                    ,{0}IdPriority
                    ,{0}IdState
                    ,{0}UserCreator
                    ,{0}IdEnterprise
                    ,{0}Remark
                    ,{0}IdObjectCustomer
                    ,{0}IdObjectStart
                    ,{0}TimeDelay
                    ,{0}IdTransportationYipe
                    ,{0}IdWayBill
                    )", k.ParamPrefics);

                // Four slots for the values bound below plus ten for SetTotalParams.
                k.NewSqlParameterArray(14);

                k.SetNewSqlParameter(k.ParamPrefics + "Number", orderToSave.Number);
                k.SetNewSqlParameter(k.ParamPrefics + "DateCreate", orderToSave.DateCreate);
                k.SetNewSqlParameter(k.ParamPrefics + "DateInit", orderToSave.DateInit);
                k.SetNewSqlParameter(k.ParamPrefics + "UserCreator", orderToSave.UserCreator);

                SetTotalParams(orderToSave, k);
                
                // ExecuteReturnLastInsert runs the insert and returns the key generated for
                // md_order, which becomes the order's Id, so a second call with the same object
                // returns at the guard.
                orderToSave.Id = k.ExecuteReturnLastInsert(psqlSetInsertOrder, k.GetSqlParameterArray, "md_order");

                // After the insert the shared context stops tracking this order object.
                Singleton<MDController>.Instance.ContextMotorDepot.Detach(orderToSave);             
            }
        }

        /// <summary>
        /// Deletes the row by Id with no check on the Id value; a null argument does nothing. The
        /// object is detached from the shared context after the delete.
        /// </summary>
        internal static void Delete(order orderToDelete)
        {
            if (orderToDelete != null)
            {
                using (var k = new DriverDb())
                {
                    k.ConnectDb();

                    var strSqlDeleteOrder = String.Format(
                        "DELETE FROM md_order WHERE Id = {0}Id ",
                       k.ParamPrefics);

                    k.NewSqlParameterArray(1);
                    k.SetNewSqlParameter(k.ParamPrefics + "Id", orderToDelete.Id);

                    k.ExecuteNonQueryCommand(strSqlDeleteOrder, k.GetSqlParameterArray);

                    Singleton<MDController>.Instance.ContextMotorDepot.Detach(orderToDelete);
                }
            }
        }

        /// <summary>
        /// Returns the number of an order linked to a waybill of the given vehicle where both
        /// waybill and order have IsClose = 0, or an empty string if none. The vehicle Id is
        /// formatted into the SQL text as an integer.
        /// </summary>
        internal static string GetVehicleOrderNumber(int vehicleId)
        {
            var vehicleOrderNumber = "";
            using (var k = new DriverDb())
            {
                k.ConnectDb();

                var strSqlGetOrderNumber = String.Format(@"SELECT
                md_order.Number
                FROM md_order
                INNER JOIN md_waybill
                ON md_order.IdWayBill = md_waybill.Id
                WHERE md_waybill.IdVehicle = {0} AND md_waybill.IsClose = 0 AND md_order.IsClose = 0  ",
                           vehicleId); 

                k.GetDataReader(strSqlGetOrderNumber);

                
                // Only the first row is read; the query has no ORDER BY, so when several open
                // orders match, the one returned depends on the order in which the database yields
                // rows.
                if (k.Read())
                {
                    vehicleOrderNumber = k.GetString("Number");
                }
            }
            return vehicleOrderNumber;
        }

        /// <summary>
        /// Returns the number of the order with the highest Id among those created in the current
        /// month and year whose Number has exactly codeLength characters, or an empty string if
        /// none. With codeLength 6, a number of five or seven characters is ignored.
        /// </summary>
        internal static string GetLastOrderNumberForInterval(int codeLength)
        {
            var lastOrderNumberForInterval = "";
            using (var k = new DriverDb())
            {
                k.ConnectDb();

                // Year and month come from DateTime.Today, the local date, so the interval is the
                // current calendar month; LIMIT 1 with ORDER BY Id DESC keeps only the latest
                // inserted row.
                var strSqlGetOrderNumber = String.Format(@"SELECT
                md_order.Number
                FROM md_order
                WHERE YEAR(md_order.DateCreate)= {0} 
                AND MONTH(md_order.DateCreate) = {1} 
                AND LENGTH(md_order.Number) = {2}
                ORDER BY md_order.Id DESC LIMIT 1", DateTime.Today.Year, DateTime.Today.Month, codeLength);

                k.GetDataReader(strSqlGetOrderNumber);


                if (k.Read())
                {
                    lastOrderNumberForInterval = k.GetString("Number");
                }
            }
            return lastOrderNumberForInterval;
        }
    }
}
