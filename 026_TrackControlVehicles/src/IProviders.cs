using System;
using System.Collections.Generic;
using System.Data;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Поставщик транспортных средств из БД.
    /// </summary>
    public interface IVehicleProvider
    {
        IList<Vehicle> GetAll();
        DataTable GetAllDataTable();
        DataTable GetAllDataTableLogicSensors();
        DataTable GetAllDataTableSensors();
        void Save(Vehicle vehicle);
    }

    /// <summary>
    /// Поставщик групп транспортных средств из БД.
    /// </summary>
    public interface IVehiclesGroupProvider
    {
        IList<VehiclesGroup> GetAll();
        bool Save(VehiclesGroup group);
        bool Delete(VehiclesGroup group);
    }

    /// <summary>
    /// Поставщик водителей из БД.
    /// </summary>
    public interface IDriverProvider
    {
        IList<Driver> GetAll();
        bool Save(Driver driver);
        bool Delete(Driver driver);
    }

    /// <summary>
    /// Поставщик GPS-данных из БД.
    /// </summary>
    public interface IGpsDataProvider
    {
        IList<GpsData> GetValidDataForPeriod(Vehicle vehicle, DateTime begin, DateTime end);
        IList<GpsData> GetValidDataForPeriod(int Mobitel_id, DateTime begin, DateTime end);
    }
}
