/*
 * Read-only view of a tracked vehicle with its tracker, driver, style and sensors. Tag,
 * LogicSensorState and LastPoint are the only settable members, and TimeStatus is the only method.
 */
using System.Collections.Generic;
using TrackControl.General;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Объект слежения (автомобиль)
    /// </summary>
    public interface IVehicle : IEntity
    {
        Mobitel Mobitel { get; }
        string CarMaker { get; }
        string CarModel { get; }
        string RegNumber { get; }
        Driver Driver { get; }
        VehicleStyle Style { get; }
        object Tag { get; set; }
        int MobitelId { get; }
        int LogicSensorState { get; set; }
        GpsData LastPoint { get; set; }
        List<Sensor> Sensors { get; }
        int TimeStatus();
    }
}
