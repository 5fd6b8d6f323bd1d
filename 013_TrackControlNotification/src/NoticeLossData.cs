using System;
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
     /// <summary>Потеря данных: от машины не приходят точки дольше Loss_time минут</summary>
     public class NoticeLossData : NoticeSubItem
     {
          private double _loss_time;
          /// <summary>Начало контроля: с него считается потеря, пока точек машины нет</summary>
          private readonly DateTime _start = DateTime.Now;

          public double Loss_time
          {
               get { return _loss_time; }
               set { _loss_time = value; }
          }

          public NoticeLossData(NoticeItem ni, double loss_time)
               : base(ni)
          {
               _loss_time = loss_time;
               TypeEvent = NoticeSubItemTypes.LossData;
               Gps_event = new GpsData();
               Gps_event.Id = 0;
          }

          /// <summary>Запоминает последнюю точку машины; само событие определяет CheckState</summary>
          public override bool CheckEvent(GpsData gps)
          {
               Gps_event = gps;
               return false;
          }

          public override bool CheckState()
          {
               DateTime last = Gps_event.Id == 0 ? _start : Gps_event.Time;
               return DateTime.Now.Subtract(last).TotalMinutes >= _loss_time;
          }
     }
}
