/*
 * An immutable control zone made of a mask and its point array, checked once in the constructor.
 * Both arguments must be non-null, and the array must hold 3 to 256 points. At most one pair of
 * equal points is allowed, and none when there are exactly three points. The fields are readonly,
 * but the elements of the array can still be changed after construction.
 */
using System;

using RALRIRO.A1.Error;

namespace RALRIRO.A1.Entity
{
    /// <summary>
    /// Описание контрольной зоны.
    /// </summary>
    public class Zone
    {
        public readonly ZoneMask Mask;
        public readonly ZonePoint[] Points;

        public Zone(ZoneMask mask, ZonePoint[] points)
        {
            if (mask == null)
            {
                throw new ArgumentNullException("mask", "Не передан параметр mask (Маски въезда-выезда)");
            }
            if (points == null)
            {
                throw new ArgumentNullException("points", "Не передан параметр points (Список точек)");
            }
            // More than 256 points throws ArgumentException, while fewer than 3 throws A1Exception
            // (A1_18).
            if (points.Length > 256)
            {
                throw new ArgumentException(
                    String.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
                                  "points(Список точек)", "Zone(Описание контрольной зоны)", 256),
                    "points");
            }
            if (points.Length < 3)
            {
                throw new A1Exception("A1_18. Минимальное кол-во точек описывающих контрольную зону равно трем.");
            }

            // Every pair is compared using ZonePoint's == operator. For example, four points with
            // A repeated once form one pair and are accepted. A repeated three times forms the
            // pairs (0,1), (0,2) and (1,2), and the second pair throws A1_19.
            bool duplicateFound = false;
            for (int i = 0; i < points.Length; i++)
            {
                for (int j = i + 1; j < points.Length; j++)
                {
                    if (points[i] == points[j])
                    {
                        if (points.Length == 3 || duplicateFound)
                        {
                            throw new A1Exception("A1_19. Контрольная зона определена неправильно, слишком много повторяющихся точек.");
                        }
                        duplicateFound = true;
                    }
                }
            }
            // The fields are assigned only after every check passes, so no Zone exists with an
            // invalid point set.
            Mask = mask;
            Points = points;
        }
    }
}
