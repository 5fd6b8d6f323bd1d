using System.Drawing;
using TrackControl.General;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Внешний вид объекта слежения
    /// </summary>
    public class VehicleStyle
    {
        public static VehicleStyle Empty
        {
            get { return new VehicleStyle(); }
        }

        public Image Icon { get; set; }

        public Color ColorTrack { get; set; }
    }

    /// <summary>
    /// Настройки объекта слежения (таблица setting)
    /// </summary>
    public class VehicleSettings : Entity
    {
    }

    /// <summary>
    /// Версия платы трекера
    /// </summary>
    public class PcbVersions : IEntityPcb
    {
        public PcbVersions(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; private set; }

        public string Name { get; private set; }
    }

    //Категории ТС
    public class VehicleCategory : Entity
    {
        public string Name { get; set; }
    }

    public class VehicleCategory2 : Entity
    {
        public string Name { get; set; }
    }

    public class VehicleCategory3 : Entity
    {
        public string Name { get; set; }
    }

    public class VehicleCategory4 : Entity
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Цвет состояния объекта; значения 0..3 совпадают с StaticMethods.TimeStatuses
    /// </summary>
    public enum StatusColor
    {
        Green = 0,
        Yellow = 1,
        Orange = 2,
        Red = 3,
        Gray = 4
    }

    /// <summary>
    /// Наличие gps навигации
    /// </summary>
    public enum GpsSignal
    {
        Undefined,
        Detected,
        NotDetected
    }

    /// <summary>
    /// Наличие питания
    /// </summary>
    public enum PowerSource
    {
        Undefined,
        Detected,
        NotDetected
    }

    /// <summary>
    /// Состояние логического датчика; начальное значение не определено = 2
    /// </summary>
    public enum LogicSensorStates
    {
        Off = 0,
        On = 1,
        Undefined = 2
    }
}
