namespace TrackControl.Notification
{
     /// <summary>Виды условий информатора (значения страницы выбора вида и ntf_events.TypeEvent)</summary>
     public enum NoticeSubItemTypes
     {
          ZoneControl = 0,
          ChackZoneControl = ZoneControl,
          SpeedControl = 1,
          SensorControl = 2,
          LossData = 3,
          StopControl = 4,
          LossPower = 5,
          LossGPS = 6,
          SensorLogicControl = 7
     }


     /// <summary>Биты событий питания в GpsData.Events</summary>
     public enum OnGps : uint
     {
          AccessOn = 0x80,
          AccessOff = 0x100
     }
}
