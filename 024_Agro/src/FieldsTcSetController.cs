using Agro.Utilites;
using System;
using System.Data;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Agro
{
    /// <summary>
    /// Группы ТС.
    /// </summary>
    public static class FieldsTcSetController
    {
        /// <summary>
        /// Группы ТС.
        /// </summary>
        /// <param name="start">Начало интервала.</param>
        /// <param name="end">Конец интервала.</param>
        /// <param name="idCulture">Id культуры.</param>
        /// <param name="idFieldGroup">Id группы полей.</param>
        /// <param name="idField">Id поля.</param>
        /// <returns>Группы ТС</returns>
        public static DataTable GetSet(DateTime start, DateTime end, int idCulture = 0, int idFieldGroup = 0, int idField = 0)
        {
            var resultTable = new DataTable();

            using (var driverDb = new DriverDb())
            {
                driverDb.ConnectDb();
                // A filter id of 0 is passed through as is, so the query builder decides whether
                // that id narrows the result.
                var sqlWhereText = AgroQuery.FieldsTcSetController.SelectFieldsTcSet(driverDb.ParamPrefics,
                    idCulture, idFieldGroup, idField);
                // Binds the interval to the driver's parameter list before the query runs; the
                // query text built above expects these parameters, so this must precede
                // GetDataTable.
                TotUtilites.SetTimeParams(start, end, driverDb);
                resultTable = driverDb.GetDataTable(sqlWhereText, driverDb.GetSqlParameterArray);
            }
            // If the query returns no rows, an empty table comes back, not null.
            return resultTable;
        }
    }
}
