/*
 * Checks how sensors read values from a GPS point's sensor bytes without any database. Also checks
 * how vehicles, drivers, sensors and driver types load from rows that the database test inserts
 * with id 93001 and removes again in its finally block. Only VehiclesTests belongs to the db
 * collection and calls Db.Use before each test.
 */
using System;
using TrackControl.Vehicles;
using Xunit;

namespace Client.Tests
{
    public class SensorTests
    {
        [Fact]
        public void SensorValueAndLogicStateFromGpsPointBytes()
        {
            // Sensor bytes of the ulong as the data manager stores them (low byte first).
            GpsData point = new GpsData { Sensors = BitConverter.GetBytes(0x0000000000A50400UL) };

            // The little-endian bytes are 00 04 A5 00 and so on, and the expected 0xA504 is the 16
            // bits that start at bit 8.
            Sensor sensor = new Sensor("fuel", "", 8, 16, 1, 0, false);
            Assert.Equal(0xA504, sensor.GetValue(point.Sensors));
            // 0xA504 lies inside 0xA000..0xA5FF, so the sensor counts as active; with the range
            // 0..100 it does not.
            Assert.True(sensor.SetSensorStateAgregat(0xA000, 0xA5FF));
            Assert.True(sensor.IsActive(point.Sensors));
            sensor.SetSensorStateAgregat(0, 100);
            Assert.False(sensor.IsActive(point.Sensors));

            LogicSensor on = new LogicSensor("ignition", "", 10);
            on.SetK(1d);
            // Bit 10 is the 0x04 in the second byte, so it is set; bit 11 of the same byte is
            // clear.
            Assert.True(on.GetValue(point.Sensors));
            Assert.True(on.IsActive(point.Sensors));
            LogicSensor off = new LogicSensor("door", "", 11);
            off.SetK(true);
            Assert.False(off.IsActive(point.Sensors));
        }
    }

    [Collection("db")]
    public class VehiclesTests
    {
        public VehiclesTests() { Db.Use(); }

        [Fact]
        public void VehicleDriverAndSensorsLoadFromDatabase()
        {
            try
            {
                Db.Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (93001, 'client-test tracker')");
                Db.Exec("INSERT INTO team (id, Name, Descr) VALUES (93001, 'client-test group', 'd')");
                Db.Exec("INSERT INTO driver (id, Name, Family, Identifier, OutLinkId) VALUES (93001, 'Ivan', 'Petrov', 4321, 'drv-93001')");
                Db.Exec("INSERT INTO vehicle (id, MakeCar, CarModel, NumberPlate, Team_id, driver_id, Mobitel_id, OutLinkId, FuelWayLiter) " +
                        "VALUES (93001, 'MAZ', '5432', 'AA 1234', 93001, 93001, 93001, 'veh-93001', 32.5)");
                Db.Exec("INSERT INTO sensors (id, mobitel_id, Name, StartBit, Length, K, B) VALUES (93001, 93001, 'client-test fuel', 8, 16, 0.5, 1)");
                Db.Exec("INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (93007, 93001)");

                Vehicle vehicle = new Vehicle(93001);
                Assert.Equal(93001, vehicle.Id);
                Assert.Equal(93001, vehicle.MobitelId);
                // Info is the number plate followed by the make and model in quotes.
                Assert.Equal("AA 1234 \"MAZ 5432\"", vehicle.Info);
                Assert.Equal("client-test group", vehicle.Group.Name);
                Assert.Contains(vehicle, vehicle.Group.OwnItems);
                // The comma is replaced so the check also passes under cultures that write 32,5.
                Assert.Equal("32.5", vehicle.FuelWays.Replace(',', '.'));
                Assert.Equal("Petrov Ivan", vehicle.Driver.FullName);
                // With id 0 the vehicle is expected to be found by its OutLinkId value alone; the
                // two drivers below are likewise found by Identifier and by OutLinkId.
                Assert.Equal(93001, new Vehicle(0, "veh-93001").MobitelId);
                Assert.Equal("client-test tracker", VehicleProvider2.GetMobitel(93001).Login);

                Assert.Equal(93001, new Driver(0, 4321).Id);
                Assert.Equal(93001, new Driver(0, null, "drv-93001").Id);

                // The ids match the inserted relationalgorithms row (algorithm 93007, sensor
                // 93001); the sensor and its tracker share the id 93001.
                Sensor sensor = new Sensor(93007, 93001);
                Assert.Equal("client-test fuel", sensor.Name);
                Assert.Equal(16, sensor.BitLength);
                Assert.Equal(0.5, sensor.K);
                Assert.Null(new Sensor(93007, 93001, 93001).Name);
                Assert.Equal(8, new LogicSensor(93001).StartBit);

                DriverType type = new DriverType { TypeName = "client-test courier" };
                Assert.True(type.Save());
                type.TypeName = "client-test customer";
                Assert.True(type.Save());
                Assert.True(type.Delete());
            }
            finally
            {
                // Rows are removed in the reverse order of the inserts, with referring rows first.
                // Driver types go by their name prefix because the test never reads their ids.
                Db.Exec("DELETE FROM relationalgorithms WHERE SensorID = 93001");
                Db.Exec("DELETE FROM sensors WHERE id = 93001");
                Db.Exec("DELETE FROM vehicle WHERE id = 93001");
                Db.Exec("DELETE FROM driver WHERE id = 93001");
                Db.Exec("DELETE FROM team WHERE id = 93001");
                Db.Exec("DELETE FROM mobitels WHERE Mobitel_ID = 93001");
                Db.Exec("DELETE FROM driver_types WHERE TypeName LIKE 'client-test%'");
            }
        }
    }
}
