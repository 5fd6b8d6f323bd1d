using System.Collections.Generic;

using TrackControl.Vehicles;

namespace TrackControl.Online
{
    /// <summary>
    /// Основной интерфейс поставщика данных трекера
    /// </summary>
    public interface IOnlineDataProvider
    {
        /// <summary>
        /// Returns the latest GPS records for the given vehicle.
        /// </summary>
        IList<GpsData> GetLastData(OnlineVehicle ov);
    }

    /// <summary>
    /// Motion states a vehicle can report.
    /// </summary>
    public enum MotionState
    { 
        NotDetected,
        Moving,
        Stopped,
        Parking,
        Unsafe
    }

    public delegate void OnlineDataHandled();
}
