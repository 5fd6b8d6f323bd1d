/*
 * Checks zone notification conditions one GPS point at a time, testing each valid point against a
 * zone and comparing the result with the previous valid point. Entry and exit need a known
 * previous state, while being in or out of the zone is judged on the current point alone. A
 * matching point is stored in Gps_event. The derived class swaps the single-zone test for a test
 * against a list of zones, so its point counts as inside when any zone in the list contains it.
 */
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace TrackControl.Notification
{
     /// <summary>Условие контрольной зоны: въезд, выезд, нахождение в зоне или вне её</summary>
     public class NoticeCheckZone : NoticeSubItem
     {
          private int _zone_Id;
          private ZoneEventTypes _zoneEventType;
          private Zone _zone;
          /// <summary>Была ли предыдущая точка в зоне (null - точек ещё не было)</summary>
          private bool? _wasInside;

          public int Zone_Id
          {
               get { return _zone_Id; }
               set { _zone_Id = value; }
          }

          public ZoneEventTypes ZoneEventType
          {
               get { return _zoneEventType; }
               set { _zoneEventType = value; }
          }

          public Zone Zone
          {
               get { return _zone; }
               set { _zone = value; }
          }

          public string Zone_name
          {
               get { return _zone == null ? "" : _zone.Name; }
          }

          public NoticeCheckZone(NoticeItem ni, int zoneId, ZoneEventTypes zoneEventType)
               : base(ni)
          {
               _zone_Id = zoneId;
               _zoneEventType = zoneEventType;
               TypeEvent = NoticeSubItemTypes.ZoneControl;
          }

          /// <summary>С поставщиком зона загружается вместе с точками</summary>
          public NoticeCheckZone(NoticeItem ni, int zoneId, ZoneEventTypes zoneEventType, IZonesProvider zonesProvider)
               : this(ni, zoneId, zoneEventType)
          {
               // The provider's result is cast with "as", so a result that is not a Zone leaves
               // _zone null.
               if (zonesProvider != null)
                    _zone = zonesProvider.GetZone(zoneId) as Zone;
          }

          /// <summary>Точка внутри зоны</summary>
          protected virtual bool Inside(GpsData gps)
          {
               // Without a loaded zone or its points, every point counts as outside, so
               // LocateOutZone matches and the other three conditions do not.
               return _zone != null && _zone.Points != null && _zone.Contains(gps.LatLng);
          }

          /// <summary>Въезд и выезд срабатывают при смене положения, нахождение - на каждой точке</summary>
          public override bool CheckEvent(GpsData gps)
          {
               // Invalid points return false and leave _wasInside unchanged, so a transition
               // across them is still detected.
               if (!gps.Valid) return false;
               bool inside = Inside(gps);
               // The first valid point only records its state, because was is null. For points
               // outside, then inside, EntryToZone matches on the second point.
               bool? was = _wasInside;
               _wasInside = inside;
               bool result = false;
               switch (_zoneEventType)
               {
                    case ZoneEventTypes.EntryToZone:
                         result = was == false && inside;
                         break;
                    case ZoneEventTypes.ExitFromZone:
                         result = was == true && !inside;
                         break;
                    case ZoneEventTypes.LocateInZone:
                         result = inside;
                         break;
                    case ZoneEventTypes.LocateOutZone:
                         result = !inside;
                         break;
               }
               if (result) Gps_event = gps;
               return result;
          }
     }

     /// <summary>Нахождение вне всех зон списка</summary>
     public class NoticeCheckZoneList : NoticeCheckZone
     {
          private readonly List<Zone> _zones;

          public NoticeCheckZoneList(NoticeItem ni, int zoneId, ZoneEventTypes zoneEventType, List<Zone> zones)
               : base(ni, zoneId, zoneEventType)
          {
               _zones = zones;
          }

          protected override bool Inside(GpsData gps)
          {
               // The base zone is not used here. A point is inside when any non-null zone with
               // points contains it, so LocateOutZone means outside every zone in the list.
               foreach (Zone zone in _zones)
               {
                    if (zone != null && zone.Points != null && zone.Contains(gps.LatLng)) return true;
               }
               return false;
          }
     }
}
