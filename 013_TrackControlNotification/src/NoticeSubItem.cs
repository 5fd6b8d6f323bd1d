/*
 * Base class for a single notification condition that belongs to a NoticeItem; subclasses override
 * CheckEvent, CheckState and Save, whose defaults all return false. It also measures how long a
 * condition has lasted across successive GPS points. StartAccumulate zeroes the total and records
 * the starting point. AddAcumulate adds the time since the previous point. TestAccumulate reports
 * when the total reaches a threshold in minutes and then resets it. Cloning is shallow.
 */
using System;
using TrackControl.General;
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
     /// <summary>Подкласс</summary>
     public abstract class NoticeSubItem : Entity, ICloneable, INoticeSubItem
     {
          private NoticeSubItemTypes _typeEvent;
          private NoticeItem _ni;
          private GpsData _gps_event;
          private string _location = "";
          /// <summary>Интервал накопления</summary>
          protected TimeSpan _time_accumulate;
          /// <summary>
          /// DateTime.MinValue marks that no accumulation is running; StartAccumulate replaces it
          /// with the first point's time.
          /// </summary>
          protected DateTime _prevDate = DateTime.MinValue;
          /// <summary>
          /// Set only by StartAccumulate and StopAccumulate, so subclasses can tell whether a run
          /// is in progress.
          /// </summary>
          protected bool _isActive;

          /// <summary>Тип события</summary>
          public NoticeSubItemTypes TypeEvent
          {
               get { return _typeEvent; }
               set { _typeEvent = value; }
          }

          public NoticeItem Ni
          {
               get { return _ni; }
               set { _ni = value; }
          }

          public GpsData Gps_event
          {
               get { return _gps_event; }
               set { _gps_event = value; }
          }

          /// <summary>Местоположение во время возникновения события</summary>
          public string Location
          {
               get { return _location; }
               set { _location = value; }
          }

          public NoticeSubItem(NoticeItem ni)
          {
               _ni = ni;
          }

          /// <summary>Проверка события</summary>
          public virtual bool CheckEvent(GpsData gps)
          {
               return false;
          }

          /// <summary>Проверка выполнения условий состояния</summary>
          public virtual bool CheckState()
          {
               return false;
          }

          /// <summary>Занести подподкласс в БД</summary>
          public virtual bool Save()
          {
               return false;
          }

          /// <summary>
          /// The explicit interface member forwards to the typed Clone, so both clone paths give
          /// the same copy.
          /// </summary>
          object System.ICloneable.Clone()
          {
               return this.Clone();
          }

          public NoticeSubItem Clone()
          {
               // MemberwiseClone copies fields only, so the copy shares the same NoticeItem and
               // GpsData objects as the source.
               return (NoticeSubItem)MemberwiseClone();
          }

          /// <summary>Время накопления</summary>
          public TimeSpan Time_accumulate
          {
               get { return _time_accumulate; }
               set { _time_accumulate = value; }
          }

          /// <summary>Добавить к накоплению</summary>
          protected void AddAcumulate(GpsData gps)
          {
               // StartAccumulate must run first; otherwise _prevDate is still MinValue and the
               // whole span since MinValue is added. For example, prev 10:00 and point 10:03 add 3
               // minutes.
               _time_accumulate = _time_accumulate.Add(gps.Time.Subtract(_prevDate));
               _prevDate = gps.Time;                            
          }

          /// <summary>Старт накопления</summary>
          protected void StartAccumulate(GpsData gps)
          {
               _time_accumulate = TimeSpan.Zero;
               _prevDate = gps.Time;
               Gps_event = gps;
               _isActive = true;
          }

          /// <summary>Остановить накопление</summary>
          protected void StopAccumulate()
          {
               // The accumulated total is left as it is; the next StartAccumulate zeroes it.
               _prevDate = DateTime.MinValue;
               _isActive = false;
          }

          /// <summary>Проверка накопления времени</summary>
          protected bool TestAccumulate(GpsData gps, double valueForTest)
          {
               // Example: a threshold of 5, 4 minutes already accumulated and a point 2 minutes
               // later give 6 ≥ 5, so true is returned and the total drops to zero. _prevDate
               // stays at this point, so counting carries on from here while active.
               AddAcumulate(gps);
               //Если время накопления >= приняетому
               if (_time_accumulate.TotalMinutes >= valueForTest)
               {
                    // то сброс накопления
                    _time_accumulate = TimeSpan.Zero;
                    // запись gps
                    Gps_event = gps;
                    // событие произошло
                    return true;
               }
               else
               {
                    // событие НЕ произошло
                    return false;
               }
          }
     }
}
