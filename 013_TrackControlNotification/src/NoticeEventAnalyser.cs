/*
 * Checks incoming GPS points for one vehicle against an optional zone condition and an optional
 * notification sub-item. The constructor connects the vehicle's sensor to sensor-type sub-items.
 * CheckEvent first filters points by the vehicle's mobitel id and then requires both conditions to
 * pass. A missing condition counts as passed. CheckState reports only for loss-of-data sub-items.
 */
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
     /// <summary>Анализатор состояния (Фасад)</summary>
     public class NoticeEventAnalyser
     {
          private Vehicle _vehicle;
          private NoticeCheckZone _nsi_chz;
          private NoticeSubItem _nsi;

          public Vehicle Vehicle
          {
               get { return _vehicle; }
               set { _vehicle = value; }
          }
          public NoticeCheckZone Nsi_chz
          {
               get { return _nsi_chz; }
               set { _nsi_chz = value; }
          }
          public NoticeSubItem Nsi
          {
               get { return _nsi; }
               set { _nsi = value; }
          }

          public NoticeEventAnalyser(Vehicle vehicle, NoticeCheckZone nsi_chz, NoticeSubItem nsi)
          {
               _vehicle = vehicle;
               _nsi_chz = nsi_chz;
               _nsi = nsi;

               if (nsi != null)
               {
                    // The casts rely on TypeEvent matching the concrete sub-item class, so a
                    // sensor sub-item gets the vehicle's matching sensor before any check runs.
                    switch (nsi.TypeEvent)
                    {
                         case NoticeSubItemTypes.SensorLogicControl:
                              ((NoticeLogicSensor)_nsi).Sensor = vehicle.LogicSensor;
                              break;
                         case NoticeSubItemTypes.SensorControl:
                              ((NoticeSensor)_nsi).Sensor = vehicle.Sensor;
                              break;
                    }
               }
          }

          /// <summary>Проверка события</summary>
          public bool CheckEvent(GpsData gps)
          {
               // Points from any other mobitel are rejected before either condition is consulted.
               if (_vehicle.Mobitel.Id == gps.Mobitel)
               {
                    // The single & evaluates both sides even when the zone check fails, so the
                    // sub-item's CheckEvent still sees every point of this vehicle and its
                    // accumulation state keeps advancing.
                    if ((_nsi_chz == null || _nsi_chz.CheckEvent(gps))
                         & (_nsi == null || _nsi.CheckEvent(gps)))
                         return true;
                    else
                         return false;

               }
               else
                    return false;
          }

          /// <summary>Проверка состояния</summary>
          public bool CheckState()
          {
               // Any sub-item type other than NoticeLossData yields false here, whatever its own
               // CheckState would return.
               return (_nsi is NoticeLossData && _nsi.CheckState()) ? true : false;
          }
     }
}
