/*
 * Stores and loads the field operations of a technological card and their links to order rows.
 * Save chooses insert or update by Id; both fill the same parameter set and write a user log entry
 * against the card. GetList rebuilds a card's operations and loads each one's fact records through
 * TechOpersFactController. Validate checks the plan fields.
 */
using System;
using System.ComponentModel;

using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Zones;

using Agro.Dictionaries;
using Agro.Utilites;

namespace Agro
{
    internal class FieldTechOpersController
    {
        public static void Save(FieldTechOperation operation)
        {
            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();
                
                // An Id of 0 marks an operation not yet in the database; once InsertRecord assigns
                // an Id, later saves of the same object take the update branch.
                if (operation.Id == 0)
                    InsertRecord(operation, conn);
                else
                    UpdateRecord(operation, conn);
                
                conn.CloseDbConnection();
            }
        }

        private static void InsertRecord(FieldTechOperation operation, DriverDb driverDb)
        {
            string sql = string.Format(AgroQuery.FieldTechOpers.Insert, driverDb.ParamPrefics);
            CreateParameters(driverDb, operation);
            // The new row's id from agro_fieldseason_tct is written back onto the operation;
            // FieldTcOrderConnector later uses it as Id_main of the links.
            operation.Id = driverDb.ExecuteReturnLastInsert(sql, driverDb.GetSqlParameterArray, "agro_fieldseason_tct");

            UserLog.InsertLog(UserLogTypes.SaveFieldsTc,
                string.Format(Agro.Properties.Resources.LogAddContent, operation.Id),
                operation.FieldsTc.ID);
        }

        /// <summary>
        /// Insert and update share this one list of column values, so both statements receive the
        /// same eleven parameters.
        /// </summary>
        private static void CreateParameters(DriverDb driverDb, FieldTechOperation operation)
        {
            driverDb.NewSqlParameterArray(11);
            // FieldsTc and WorkType must be non-null here, since their ids are read directly.
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "Id_main", operation.FieldsTc.ID);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "IdWork", operation.WorkType.Id);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStartPlan", operation.DateStartPlan);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEndPlan", operation.DateEndPlan);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "WorkQtyPlan", operation.WorkQtyPlan);

            // With TypeDataBaseUsing 0 the nullable value is passed as is; with 1 a missing fact
            // date is sent as DBNull.Value. The same split repeats for DateEndFact and for
            // Comment, where null is replaced by an empty string.
            if (DriverDb.TypeDataBaseUsing == 0)
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStartFact", operation.DateStartFact);
            else if (DriverDb.TypeDataBaseUsing == 1)
            {
                if (operation.DateStartFact != null)
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStartFact", operation.DateStartFact);
                else
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStartFact", DBNull.Value);
            }

            if (DriverDb.TypeDataBaseUsing == 0)
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEndFact", operation.DateEndFact);
            else if (DriverDb.TypeDataBaseUsing == 1)
            {
                if (operation.DateEndFact != null)
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEndFact", operation.DateEndFact);
                else
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEndFact", DBNull.Value);
            }

            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "SquareGa", operation.SquareGa);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "SquarePercent", operation.SquarePercent);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "IsClosed", operation.IsClosed);

            if (DriverDb.TypeDataBaseUsing == 0)
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "Comment", operation.Comment);
            else if (DriverDb.TypeDataBaseUsing == 1)
            {
                if (operation.Comment != null)
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "Comment", operation.Comment);
                else
                    driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "Comment", "");
            }
        }

        private static void UpdateRecord(FieldTechOperation record, DriverDb driverDb)
        {
            // The record id is formatted into the SQL text, while the column values go as
            // parameters.
            string sql = string.Format(AgroQuery.FieldTechOpers.Update, driverDb.ParamPrefics, record.Id);
            CreateParameters(driverDb, record);
            driverDb.ExecuteNonQueryCommand(sql, driverDb.GetSqlParameterArray);

            UserLog.InsertLog(UserLogTypes.SaveFieldsTc,
                string.Format(Agro.Properties.Resources.LogUpdateContent, record.Id),
                record.FieldsTc.ID);
        }

        /// <summary>
        /// Needs a work type, both plan dates, a positive quantity and an end not before the start.
        /// Equal start and end dates pass, and a quantity of 0 fails.
        /// </summary>
        public static bool Validate(FieldTechOperation operation)
        {
            if (operation.WorkType == null)
                return false;

            if (operation.DateStartPlan == null)
                return false;

            if (operation.DateEndPlan == null)
                return false;

            if (operation.WorkQtyPlan <= 0)
                return false;

            if ( operation.DateEndPlan < operation.DateStartPlan )
                return false;

            return true;
        }

        /// <summary>
        /// Each operation keeps a reference to the given card and loads its fact records with a
        /// separate connection and query, so a card with five operations costs six queries.
        /// </summary>
        public static BindingList<FieldTechOperation> GetList(FieldsTcEntity fieldsTc)
        {
            BindingList<FieldTechOperation> list = new BindingList<FieldTechOperation>();

            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();

                string sql = string.Format( AgroQuery.FieldTechOpers.SelectContentTechCart, fieldsTc.ID );
                conn.GetDataReader(sql);

                while (conn.Read())
                {
                    FieldTechOperation operation = new FieldTechOperation();
                    operation.Id = conn.GetInt32("Id");
                    operation.FieldsTc = fieldsTc;
                    // A null IdWork reads as 0 and leaves WorkType null, which Validate then
                    // rejects.
                    int id_work = (int)conn.NdbNullReader("IdWork", 0);
                    if (id_work > 0) 
                    {
                        operation.WorkType = new DictionaryAgroWorkType(id_work);
                        operation.WorkType.Dispose();
                    }
                    // Null columns map to null dates, 0 amounts and an empty comment.
                    operation.DateStartPlan = (DateTime?)conn.NdbNullReader("DateStartPlan", null);
                    operation.DateEndPlan = (DateTime?)conn.NdbNullReader("DateEndPlan", null);
                    operation.WorkQtyPlan = (decimal)conn.NdbNullReader("WorkQtyPlan", 0m);
                    operation.DateStartFact = (DateTime?)conn.NdbNullReader("DateStartFact", null);
                    operation.DateEndFact = (DateTime?)conn.NdbNullReader("DateEndFact", null);
                    operation.SquareGa = (decimal)conn.NdbNullReader("SquareGa", 0m);
                    operation.SquarePercent = (decimal)conn.NdbNullReader("SquarePercent", 0m);
                    operation.Comment = (string)conn.NdbNullReader("Comment", "");

                    operation.FactRecords = TechOpersFactController.GetList(operation);

                    operation.IsClosed = conn.GetBoolean("IsClosed");
                    // Loaded operations start with track drawing turned on.
                    operation.DrawTrack = true;

                    list.Add(operation);
                }

                conn.CloseDataReader();
                conn.CloseDbConnection();
            }

            return list;
        }

        /// <summary>
        /// Returns true once the delete command has run; the operation's order links are removed by
        /// the separate DeleteOrderTLinks call.
        /// </summary>
        public static bool Delete(FieldTechOperation operation)
        {
            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();
                string sql = string.Format(AgroQuery.FieldTechOpers.Delete, operation.Id);
                conn.ExecuteNonQueryCommand(sql);
                return true;
            }
        }

        public static bool DeleteOrderTLinks(FieldTechOperation operation)
        {
            using (DriverDb conn = new DriverDb())
            {
                conn.ConnectDb();
                // Deletes the linked order rows selected by this operation's Id, undoing what
                // FieldTcOrderConnector inserts.
                string sql = string.Format(AgroQuery.FieldTechOpersFact.DeleteLinkedOrderTRecords, operation.Id);
                conn.ExecuteNonQueryCommand(sql);
                conn.CloseDbConnection();
                return true;
            }
        }

        public static void RefreshDataOnView()
        { 
        }
    }
}
