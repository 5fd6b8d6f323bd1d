/*
 * Loads all vehicles and all drivers once, in the constructor, from the two providers. It exposes
 * those same list instances without copying them.
 */
using System.Collections.Generic;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Модель транспортных средств: машины и водители, прочитанные поставщиками.
    /// </summary>
    public class VehiclesModel
    {
        private readonly IList<Vehicle> _vehicles;
        private readonly IList<Driver> _drivers;

        public VehiclesModel(IVehicleProvider vehicleProvider, IDriverProvider driverProvider)
        {
            _vehicles = vehicleProvider.GetAll();
            _drivers = driverProvider.GetAll();
        }

        public IList<Vehicle> Vehicles
        {
            get { return _vehicles; }
        }

        public IList<Driver> Drivers
        {
            get { return _drivers; }
        }
    }
}
