/*
 * Holds a fixed latitude/longitude pair that is checked once in the constructor and compared by
 * value. The fields are readonly, so a point stays within range after it is built. The == and !=
 * operators, Equals and GetHashCode all work from the same two integers, so points built from
 * equal numbers count as equal.
 */
using System;

namespace RALRIRO.A1.Entity
{
    
    public class ZonePoint
    {
        public readonly int Latitude;
        public readonly int Longitude;

        public static bool operator ==(ZonePoint zonePoint1, ZonePoint zonePoint2)
        {
            // ReferenceEquals avoids calling this operator again. If either side is null, the
            // result is true only when both are null.
            if (ReferenceEquals(zonePoint1, null) || ReferenceEquals(zonePoint2, null))
                return ReferenceEquals(zonePoint1, zonePoint2);
            return zonePoint1.Latitude == zonePoint2.Latitude && zonePoint1.Longitude == zonePoint2.Longitude;
        }

        public static bool operator !=(ZonePoint zonePoint1, ZonePoint zonePoint2)
        {
            if (ReferenceEquals(zonePoint1, null) || ReferenceEquals(zonePoint2, null))
                return !ReferenceEquals(zonePoint1, zonePoint2);
            return zonePoint1.Latitude != zonePoint2.Latitude || zonePoint1.Longitude != zonePoint2.Longitude;
        }

        public override bool Equals(object obj)
        {
            // Comparing exact types means an instance of a derived class never equals a plain
            // ZonePoint, even with the same coordinates.
            return (obj == null || obj.GetType() != GetType())
                       ? false
                       : Latitude == ((ZonePoint)obj).Latitude && Longitude == ((ZonePoint)obj).Longitude;
        }

        public override int GetHashCode()
        {
            // Equal points hash alike, but different points can collide: (1,2) and (2,1) both give
            // 3.
            return Latitude ^ Longitude;
        }

        public ZonePoint(
                         int latitude,
                         int longitude
                        )
        {
            // Longitude is checked first, so if both values are out of range, the exception names
            // longitude. The bound is inclusive, so ±108000000 is accepted.
            if (Math.Abs(longitude) > 108000000)
            {
                throw new ArgumentOutOfRangeException(
                    "longitude",
                    string.Format(
                                  "A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
                                  "longitude(Долгота)", "ZonePoint( Описание точки)", -108000000, 108000000
                                 )
                                                     );
            }
            if (Math.Abs(latitude) > 54000000)
            {
                throw new ArgumentOutOfRangeException(
                    "latitude",
                    string.Format(
                                  "A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
                                  "latitude(Широта)", "ZonePoint( Описание точки)", -54000000, 54000000
                                 )
                                                     );
            }
            Latitude = latitude;
            Longitude = longitude;
        }
    }
}
