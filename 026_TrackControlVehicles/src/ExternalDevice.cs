using TrackControl.General;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Внешнее устройство (датчик): занимает BitLength бит пакета, начиная со StartBit
    /// </summary>
    public class ExternalDevice : Entity
    {
        protected ExternalDevice()
        {
        }

        protected ExternalDevice(string name, string description, int startBit, int bitLength)
        {
            Name = name;
            Description = description;
            AssignBits(startBit, bitLength);
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public int StartBit { get; private set; }

        public int BitLength { get; private set; }

        /// <summary>
        /// Алгоритм датчика (sensoralgorithms)
        /// </summary>
        public int Algoritm { get; set; }

        /// <summary>
        /// Датчик настроен: биты лежат в пределах 64-битного поля датчиков
        /// </summary>
        public bool Valid
        {
            get { return StartBit >= 0 && BitLength > 0 && StartBit + BitLength <= 64; }
        }

        public void AssignBits(int startBit, int bitLength)
        {
            StartBit = startBit;
            BitLength = bitLength;
        }

        public virtual bool IsActive(byte[] sensorDataGps, bool isAngle = false)
        {
            return false;
        }
    }

    /// <summary>
    /// Диапазон значений датчика, в котором он считается активным
    /// </summary>
    public class SensorState : Entity
    {
        public double MinValue { get; set; }

        public double MaxValue { get; set; }
    }
}
