/*
 * Strips from an order table every row whose Id_mobitel does not match a vehicle in the shared
 * vehicles model, so a non-admin user sees only vehicles they are permitted to see. Admins and
 * empty tables are left unchanged. The caller's table is changed in place.
 */
using System.Collections.Generic;
using System.Data;
using TrackControl.Vehicles;
using TrackControl.General.Core;

namespace Agro
{
    /// <summary>
    /// Класс для фильтрации ТС в наряде
    /// проверка прав доступа к ТС
    /// обычные пользователи показывают только разрешенные в GeoTrack
    /// </summary>
    public static class OrderFilterVehicles
    {
        public static void SetFilter(ref DataTable dtOrder)
        {
            if (Singleton<TrackControl.General.UserBaseCurrent>.Instance.Admin || dtOrder.Rows.Count <= 0)
            {
                return;
            }

            IList<Vehicle> vehicles = DocItem.VehiclesModel.Vehicles;

            // Rows are collected first and removed after the loop, because removing rows from a
            // DataRowCollection while a foreach walks it throws an InvalidOperationException.
            List<DataRow> rowsNotPermit = new List<DataRow>();

            // проверяем список
            foreach (DataRow row in dtOrder.Rows)
            {
                // The column must hold a boxed int; a DBNull or a value of another type fails the
                // cast and throws.
                int idMobitel = (int)row["Id_mobitel"];

                if (!IsVehiclePermit(vehicles, idMobitel))
                {
                    rowsNotPermit.Add(row);
                }
            }

            // удаляем лишние
            foreach (DataRow row in rowsNotPermit)
            {
                dtOrder.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Linear scan for the first vehicle with this MobitelId, so filtering costs rows times
        /// vehicles comparisons.
        /// </summary>
        private static bool IsVehiclePermit(IList<Vehicle> vehicles, int Id_mobitel)
        {
            foreach (Vehicle v in vehicles)
            {
                if (v.MobitelId == Id_mobitel)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
