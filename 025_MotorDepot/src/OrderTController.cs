/*
 * Builds and removes the lines of an order through the shared ContextMotorDepot, which must be
 * assigned before AddLine or DeleteLine run. AddLine takes a new line's loading and unloading
 * times from the loading_timeSet entry of its object, and GetLines returns an order's lines sorted
 * by Id.
 */
using System.Collections.Generic;
using System.Linq;

namespace MotorDepot
{
    /// <summary>
    /// Строки заказа (md_ordert): объекты, грузы, время погрузки/разгрузки.
    /// </summary>
    public static class OrderTController
    {
        internal static MotorDepotEntities ContextMotorDepot;

        internal static List<ordert> GetLines(order ord)
        {
            // Lines not yet saved have Id 0, so they come before the saved ones.
            return ord.md_ordert.OrderBy(l => l.Id).ToList();
        }

        /// <summary>
        /// Новая строка заказа с объектом; время погрузки/разгрузки - из справочника для объекта (если есть).
        /// </summary>
        internal static ordert AddLine(order ord, md_object obj)
        {
            var line = new ordert { md_object = obj, md_order = ord };
            if (obj != null)
            {
                int idObject = obj.Id;
                // When the object has no entry, TimeLoading and TimeUnLoading keep their defaults,
                // but TimeDelay is still copied from the object below.
                var loading = ContextMotorDepot.loading_timeSet.Where(lt => lt.md_object.Id == idObject).FirstOrDefault();
                if (loading != null)
                {
                    line.TimeLoading = loading.TimeLoading;
                    line.TimeUnLoading = loading.TimeUnLoading;
                }
                line.TimeDelay = obj.DelayTime;
            }
            return line;
        }

        internal static void DeleteLine(ordert line)
        {
            // A line that was never saved is first unlinked from its order, so it leaves the
            // order's md_ordert, which GetLines reads.
            if (line.Id == 0)
                line.md_order = null;
            ContextMotorDepot.DeleteObject(line);
        }
    }
}
