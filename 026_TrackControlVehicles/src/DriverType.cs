/*
 * A named driver category whose Save and Delete hand the instance to DriverVehicleProvider for
 * storage.
 */
using TrackControl.General;

namespace TrackControl.Vehicles
{
    public class DriverType : Entity
    {
        public string TypeName { get; set; }

        public DriverType()
        {
        }

        public DriverType(int id, string typeName)
        {
            Id = id;
            TypeName = typeName;
        }

        public DriverType(int id)
        {
            Id = id;
        }

        public bool Save()
        {
            if (IsNew)
            {
                Id = DriverVehicleProvider.InsertDriverType(this);

                // The insert result becomes the Id. A return of -1 from the provider is reported
                // as failure, and any other value as success.
                return !(Id == -1);
            }

            return DriverVehicleProvider.UpdateDriverType(this);
        }

        public bool Delete()
        {
            return DriverVehicleProvider.DeleteDriverType(this);
        }
    }
}
