/*
 * Loads and updates the fact records that tie a field operation to its order rows. GetList reads
 * them with names and areas resolved. GetListIdOrderT finds the order-T ids behind one record for
 * SquareAnalizer to draw. Save writes only the recalculation fields and logs the change against
 * the operation's card. There is no insert path here; updates target the Id that GetList read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TrackControl.General.DatabaseDriver;
using Agro.Utilites;
using TrackControl.General;
using TrackControl.GMap.GoogleMaps;
using TrackControl.GMap;

namespace Agro
{
    public static class TechOpersFactController
    {
        /// <summary>
        /// Every record gets a back reference to the given operation, which Save and
        /// GetListIdOrderT later dereference for the card, field and work type.
        /// </summary>
        public static BindingList<TechOperationFactRecord> GetList(FieldTechOperation operation)
        {
            BindingList<TechOperationFactRecord> list = new BindingList<TechOperationFactRecord>();

            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();

                string sql = string.Format(AgroQuery.FieldTechOpersFact.SelectFactRecords, operation.Id);
                conn.GetDataReader(sql);

                while (conn.Read())
                {
                    TechOperationFactRecord factRecord = new TechOperationFactRecord();
                    
                    factRecord.Id = conn.GetInt32("RecordId");
                    factRecord.Operation = operation;

                    factRecord.DateOrder = conn.GetDateTime("Date");
                    factRecord.NumberOrder = conn.GetInt32("OrderId");
                    factRecord.VehicleName = conn.GetString("NumberPlate");
                    // A missing driver or implement name loads as an empty string. Missing areas
                    // load as 0, which SquareForOperation treats as not recalculated.
                    factRecord.DriverName = (string)conn.NdbNullReader("Family", "");
                    factRecord.AgregateName = (string)conn.NdbNullReader("AgrName", "");
                    factRecord.SquareFactGa = (decimal)conn.NdbNullReader("SquareFactGa", 0m);
                    factRecord.JointProcess = conn.GetBoolean("JointProcess");
                    factRecord.SquareAfterRecalc = (decimal)conn.NdbNullReader("SquareAfterRecalc", 0m);
                    factRecord.DateRecalc = (DateTime?)conn.NdbNullReader("DateRecalc", null);
                    factRecord.UserRecalc = (string)conn.NdbNullReader("UserRecalc", "");

                    list.Add(factRecord);
                }

                conn.CloseDataReader();
                conn.CloseDbConnection();
            }

            return list;
        }

        /// <summary>
        /// Matches on the record's order number, the operation's field and its work type. The
        /// record must hold an Operation with FieldsTc.Field and WorkType set, because their ids
        /// are read directly.
        /// </summary>
        public static List<int> GetListIdOrderT(TechOperationFactRecord factRecord)
        {
            List<int> idList = new List<int>();

            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();

                string sql = string.Format(AgroQuery.FieldTechOpers.SelectLinkedOrderTRecords, conn.ParamPrefics);

                conn.NewSqlParameterArray(3);
                // NumberOrder, loaded from OrderId, is passed as Id_main.
                conn.SetNewSqlParameter(conn.ParamPrefics + "Id_main", factRecord.NumberOrder);
                conn.SetNewSqlParameter(conn.ParamPrefics + "Id_field", factRecord.Operation.FieldsTc.Field.Id);
                conn.SetNewSqlParameter(conn.ParamPrefics + "Id_work", factRecord.Operation.WorkType.Id);


                conn.GetDataReader(sql, conn.GetSqlParameterArray);

                while (conn.Read())
                {
                    idList.Add(conn.GetInt32("Id"));
                }

                conn.CloseDataReader();
            }

            return idList;
        }

        /// <summary>
        /// Only updates the existing row found by record.Id.
        /// </summary>
        public static void Save(TechOperationFactRecord record)
        {
            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();

                UpdateRecord(record, conn);
            }
        }

        private static void UpdateRecord(TechOperationFactRecord record, DriverDb driverDb)
        {
            string sql = string.Format(AgroQuery.FieldTechOpersFact.Update, driverDb.ParamPrefics, record.Id);
            CreateParameters(driverDb, record);
            driverDb.ExecuteNonQueryCommand(sql, driverDb.GetSqlParameterArray);

            // The log text includes the recalculated area, the order number and the work type
            // name, so Operation.WorkType and FieldsTc must be present.
            UserLog.InsertLog(UserLogTypes.SaveFieldsTc,
                string.Format(Properties.Resources.SaveRecalcFactRecord, record.SquareAfterRecalc, 
                                                                            record.NumberOrder,
                                                                            record.Operation.WorkType.Name ),
                record.Operation.FieldsTc.ID);
        }

        /// <summary>
        /// Four slots: joint flag, recalculated area, user and date.
        /// </summary>
        private static void CreateParameters(DriverDb driverDb, TechOperationFactRecord record)
        {
            driverDb.NewSqlParameterArray(4);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "JointProcess", record.JointProcess);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "SquareAfterRecalc", record.SquareAfterRecalc);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "UserRecalc", record.UserRecalc);
            
            // With TypeDataBaseUsing 1, a missing DateRecalc is sent as DBNull.Value; with 0, the
            // nullable is passed as is.
            if (DriverDb.TypeDataBaseUsing == 0)
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateRecalc", record.DateRecalc);
            else if (DriverDb.TypeDataBaseUsing == 1)
            {
                if (record.DateRecalc != null)
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateRecalc", record.DateRecalc);
                else
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateRecalc", DBNull.Value);
            }
        }
    }
}
