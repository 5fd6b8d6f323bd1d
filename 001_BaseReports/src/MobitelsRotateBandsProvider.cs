/*
 * Keeps the Bound values per Mobitel_ID in mobitels_rotate_bands: update, bulk or single insert,
 * ordered select, existence check and delete. Each method opens its own DriverDb connection,
 * formats the integer arguments into the SQL text, and on any exception closes the connection and
 * signals failure with a value instead of throwing: false, -1 or null. Callers must check those
 * values.
 */
using System;
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using BaseReports.Procedure;

namespace BaseReports
{
    public static class MobitelsRotateBandsProvider
    {
        /// <summary>
        /// Changes the Bound of the row with boundId; returns true even if no row has that Id,
        /// because the affected count is not read.
        /// </summary>
        public static bool UpdateRecord(int boundId, int boundValue)
        {
            DriverDb db = new DriverDb();

            try
            {
                db.ConnectDb();

                string query = string.Format("UPDATE mobitels_rotate_bands SET Bound = {0} WHERE Id = {1}", boundValue, boundId);
                
                db.ExecuteNonQueryCommand(query);

                db.CloseDbConnection();

                return true;
            }
            catch
            {
                db.CloseDbConnection();

                return false;
            }
        }

        public static bool InsertRecords(int mobitelId, int[] boundValues)
        {
            DriverDb db = new DriverDb();
            {
                try
                {
                    db.ConnectDb();
                    
                    // One INSERT per value on the same connection; rows inserted before a failing
                    // one are not removed, yet false is returned. An empty array runs no query and
                    // returns true.
                    Array.ForEach(boundValues, bound =>
                        {
                            string query = string.Format("INSERT INTO mobitels_rotate_bands (Mobitel_ID,Bound) Values({0},{1})",
                                                                                            mobitelId, bound);
                            db.ExecuteNonQueryCommand(query);
                        });
                    db.CloseDbConnection();
                    return true;
                }
                catch
                {
                    db.CloseDbConnection();
                    return false;
                }                
            }
        }

        public static int InsertRecord(int mobitelId, int boundValue)
        {
            // Stays -1 when connecting or inserting throws.
            int id = -1;
            DriverDb db = new DriverDb();

            try
            {
                db.ConnectDb();

                string query = string.Format("INSERT INTO mobitels_rotate_bands (Mobitel_ID,Bound) Values({0},{1})",
                                                                                mobitelId, boundValue);

                // Result of the single-argument ExecuteReturnLastInsert becomes the method's
                // return value.
                id = db.ExecuteReturnLastInsert(query);

                db.CloseDbConnection();

            }
            catch
            {
                db.CloseDbConnection();
            }

            return id;
        }

        /// <summary>
        /// Rows come back sorted by Bound ascending; no matching rows give an empty list, an error
        /// gives null, so callers must tell the two apart.
        /// </summary>
        public static List<BoundRow> SelectRecords(int mobitelId)
        {
            List<BoundRow> tmpCollection = new List<BoundRow>();

            DriverDb db = new DriverDb();

            try
            {
                db.ConnectDb();

                string query = string.Format("SELECT Id,Bound FROM mobitels_rotate_bands WHERE Mobitel_ID = {0} ORDER BY Bound", mobitelId);

                db.GetDataReader(query);

                while (db.Read())
                {
                    BoundRow record = new BoundRow(db.GetInt32("Id"), db.GetInt32("Bound"));

                    tmpCollection.Add(record);
                }

                db.CloseDbConnection();

                return tmpCollection;
            }
            catch
            {
                db.CloseDbConnection();

                return null;
            }

        }

        public static bool BoundExist(int mobitelId, int boundValue)
        {
            int id = -1;

            DriverDb db = new DriverDb();

            try
            {
                db.ConnectDb();

                string query = string.Format("SELECT Id FROM mobitels_rotate_bands WHERE Mobitel_ID = {0} and Bound = {1}", mobitelId, boundValue);

                // Called with 0 as the second argument; only an id above 0 counts as an existing
                // bound.
                id = db.GetScalarValueNull<int>(query, 0);
                
                db.CloseDbConnection();
            }
            catch
            {
                db.CloseDbConnection();

                return false;
            }

            // Both a missing row and a database error end in false.
            if (id > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Deletes by row Id; true unless the command throws, whether or not a row existed.
        /// </summary>
        public static bool DeleteRecord(int id)
        {
            DriverDb db = new DriverDb();
            try
            {
                db.ConnectDb();

                string query = string.Format("DELETE FROM mobitels_rotate_bands WHERE Id = {0}", id);

                db.ExecuteNonQueryCommand(query);

                db.CloseDbConnection();

                return true;
            }
            catch
            {
                db.CloseDbConnection();

                return false;
            }
        }
    }
}
