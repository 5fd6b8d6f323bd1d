/*
 * Links a field operation to the grouped order rows recorded on its field for its work type and
 * date range, then refreshes the operation's fact area. One connection streams the grouped rows
 * while a second inserts one link per row. Afterwards the fact records are reloaded, and
 * RecalcSquare recomputes and saves the operation.
 */
using TrackControl.General.DatabaseDriver;

namespace Agro
{
    public class FieldTcOrderConnector
    {
        FieldTechOperation Oper { get; set; }

        public FieldTcOrderConnector(FieldTechOperation oper) { Oper = oper; }

        private void CreateParameters(DriverDb driverDb)
        {
            driverDb.NewSqlParameterArray(4);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "Id_field", Oper.FieldsTc.Field.Id);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStart", Oper.FieldsTc.DateStart);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEnd", Oper.FieldsTc.DateEnd);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "Id_work", Oper.WorkType.Id);
        }

        /// <summary>
        /// Oper.Id becomes Id_main of every link, so the operation needs the Id it gets on insert
        /// from FieldTechOpersController.Save before this runs.
        /// </summary>
        public void SaveOrderItemRecordsList()
        {
            using (DriverDb conn1 = new DriverDb())
            {
                conn1.ConnectDb();

                string sql1 = string.Format(AgroQuery.FieldTechOpers.SelectLinkedGroupedOrderTRecords, conn1.ParamPrefics);
                string sql2 = string.Format(AgroQuery.FieldTechOpersFact.InsertOrderTGroupLink, conn1.ParamPrefics);

                CreateParameters(conn1);
                conn1.GetDataReader(sql1, conn1.GetSqlParameterArray);

                // The inserts go through their own connection while conn1's reader is still being
                // read.
                DriverDb conn2 = new DriverDb();
                conn2.ConnectDb();

                while (conn1.Read())
                {
                    conn2.NewSqlParameterArray(5);
                    conn2.SetNewSqlParameter(conn2.ParamPrefics + "Id_main", Oper.Id);
                    conn2.SetNewSqlParameter(conn2.ParamPrefics + "IdOrder", conn1.GetInt32("Id"));

                    // An id of 0 is written as null, so a row with no driver or no implement gets
                    // an empty link column instead of 0.
                    if (conn1.GetInt32("Id_driver") == 0)
                        conn2.SetNewSqlParameter(conn2.ParamPrefics + "IdDriver", null);
                    else
                        conn2.SetNewSqlParameter(conn2.ParamPrefics + "IdDriver", conn1.GetInt32("Id_driver"));

                    if (conn1.GetInt32("Id_agregat") == 0)
                        conn2.SetNewSqlParameter(conn2.ParamPrefics + "IdAgreg", null);
                    else
                        conn2.SetNewSqlParameter(conn2.ParamPrefics + "IdAgreg", conn1.GetInt32("Id_agregat"));

                    // The grouped area SQ is read as double and converted to decimal for
                    // SquareFactGa.
                    conn2.SetNewSqlParameter(conn2.ParamPrefics + "SquareFactGa", (decimal)conn1.GetDouble("SQ"));

                    conn2.ExecuteNonQueryCommand(sql2, conn2.GetSqlParameterArray);

                    // Fact dates only widen. With rows starting at 08:00 and 06:00, DateStartFact
                    // ends at 06:00 unless it was already earlier, and DateEndFact likewise keeps
                    // the latest end seen.
                    if (!Oper.DateStartFact.HasValue)
                        Oper.DateStartFact = conn1.GetDateTime("DateStart");
                    else if (Oper.DateStartFact > conn1.GetDateTime("DateStart"))
                        Oper.DateStartFact = conn1.GetDateTime("DateStart");
                    if (!Oper.DateEndFact.HasValue)
                        Oper.DateEndFact = conn1.GetDateTime("DateEnd");
                    else if (Oper.DateEndFact < conn1.GetDateTime("DateEnd"))
                        Oper.DateEndFact = conn1.GetDateTime("DateEnd");
                }
                conn1.CloseDataReader();
                conn2.CloseDbConnection();

                // RecalcSquare sums FactRecords, so they are read again to count the new links.
                Oper.FactRecords = TechOpersFactController.GetList(Oper);
                Oper.RecalcSquare();
                conn1.CloseDbConnection();
            }
        }
    }
}
