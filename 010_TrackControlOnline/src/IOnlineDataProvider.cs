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

    public delegate void OnlineDataHandled();
}
