/*
 * Polls a MySQL database for new online rows. GetLastData runs the "hystoryOnline" stored
 * procedure with the highest Datagps_Id seen so far, then raises that mark to the largest id
 * returned. Because _lastId lives in the instance, the same adapter must be reused between polls,
 * and CS must be set before the first call.
 */
using System;
using System.ComponentModel;
using System.Data;
using MySql.Data.MySqlClient;

namespace LocalCache.cymerioDataSetTableAdapters
{
    /// <summary>
    ///OnlineTableAdapter для получения новых онлайн-данных из БД
    ///</summary>
    public class OnlineTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Starts at 0, so the first call sends 0 to the procedure.
        /// </summary>
        private long _lastId;
        private string _cs;

        /// <summary>
        /// Строка соединения с БД
        /// </summary>
        public string CS
        {
            get
            {
                return _cs;
            }

            set
            {
                _cs = value;
            }
        }

        public cymerioDataSet.onlineDataTable GetLastData()
        {
            cymerioDataSet.onlineDataTable table = getHistoryData(_lastId);

            // If nothing comes back, the mark stays the same and the next call sends the same id.
            // The check also matters because MAX over an empty table gives DBNull, which cannot be
            // cast to long.
            if (table.Count > 0)
                _lastId = (long)table.Compute("MAX(Datagps_Id)", "");
            return table;


        }

        private cymerioDataSet.onlineDataTable getHistoryData(long lastId)
        {

            cymerioDataSet.onlineDataTable historyDataTable = new cymerioDataSet.onlineDataTable();
            using (MySqlCommand command = new MySqlCommand("hystoryOnline"))
            {

                command.CommandType = CommandType.StoredProcedure;
                // Example: after a call that returned ids 5 and 9, the next call sends 9.
                command.Parameters.Add("?id", MySqlDbType.Int64).Value = lastId;

                using (var connection = new MySqlConnection(CS))
                {

                    command.Connection = connection;
                    connection.Open();

                    using (var reader = command.ExecuteReader())
                    {

                        while (reader.Read())
                        {

                            cymerioDataSet.onlineRow row =
                                historyDataTable.NewonlineRow();

                            // Values are copied by column position, so the procedure's columns
                            // must come in the same order as the onlineDataTable columns.
                            var array = new object[reader.VisibleFieldCount];
                            reader.GetValues(array);

                            row.ItemArray = array;

                            historyDataTable.AddonlineRow(row);

                        }

                    }

                }

            }

            return historyDataTable;

        }

    }
}
