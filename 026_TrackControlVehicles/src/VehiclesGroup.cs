using TrackControl.General;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Группа объектов слежения (таблица team)
    /// </summary>
    public partial class VehiclesGroup : Group<Vehicle>
    {
        public VehiclesGroup(string name, string description)
        {
            Name = name;
            Description = description;
            FuelWayKmGrp = "";
            FuelMotoHrGrp = "";
        }

        //Топл. потр. по пробегу для группы
        public string FuelWayKmGrp { get; set; }

        //Топл. потр. по моточасам для группы
        public string FuelMotoHrGrp { get; set; }

        public void AddVehicle(Vehicle vehicle)
        {
            AddItem(vehicle);
        }

        public void RemoveVehicle(Vehicle vehicle)
        {
            RemoveItem(vehicle);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
