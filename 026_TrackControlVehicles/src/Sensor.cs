using System;
using System.Collections;
using System.Linq;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.Vehicles.Properties;

namespace TrackControl.Vehicles
{
    /// <summary>
    ///     Датчик.
    /// </summary>
    public class Sensor : ExternalDevice
    {
        /// <summary>
        /// Метод асоциирования объекта SensorState
        /// </summary>
        public SensorState SensState { get; set; }
        /// <summary>
        ///  Конструктор датчика.
        /// </summary>
        /// <param name="name">Наименование датчика</param>
        /// <param name="description">Описание датчика в блоке</param>
        /// <param name="startBit">Начальный бит</param>
        /// <param name="bitLength">Длина бита</param>
        /// <param name="k">Коэффициент</param>
        /// <param name="b">Сдвиг</param>
        /// <param name="s">Вычитать ли из показаний датчика значение по умолчанию</param>
        public Sensor(string name, string description, int startBit, int bitLength, double k, double b, bool s)
            : base(name, description, startBit, bitLength)
        {
            K = k;
            B = b;
            S = s;
        }

        /// <summary>
        /// Значение переменной
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Значение переменной 2
        /// </summary>
        public String ValueStr { get; set; }

        /// <summary>
        /// Повышающий коэффициенд
        /// </summary>
        public double K { get; set; }

        /// <summary>
        /// Величина сдвига
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// Вычитать ли из показаний датчика значение по умолчанию
        /// </summary>
        public bool S { get; set; }

        /// <summary>
        /// Адо к чему относится
        /// </summary>
        public String SensorValue { get; private set; }

        /// <summary>
        /// Ед. измерения
        /// </summary>
        public string UnitName { get; set; }

        /// <summary>
        /// Create from DataBase
        /// </summary>
        /// <param name="idSensor"></param>
        public Sensor(int idSensor)
        {
            if (idSensor > 0)
            {
                var s = SensorProvider.GetSensor(idSensor);
                if (s != null) SetSensorsParams(s);
            }
        }

        public Sensor(int idAlgoritm, int idMobitel)
        {
            var s = SensorProvider.GetSensorWithAlgoritm(idAlgoritm, idMobitel);
            if (s != null) SetSensorsParams(s);
        }

        public Sensor(int idAlgoritm, int idMobitel, int sensorExcludeId)
        {
            var s = SensorProvider.GetSensorWithAlgoritmExcludeSensor(idAlgoritm, idMobitel, sensorExcludeId);
            if (s != null) SetSensorsParams(s);
        }

        /// <summary>
        /// These display constructors leave bits, K and B unset, so GetValue is not meant for these
        /// instances.
        /// </summary>
        public Sensor(string name, string sensorValue, string rfid)
        {
            Name = name;
            SensorValue = sensorValue;
            RfidValue = rfid;
        }
        /// <summary>
        /// Используется для вывода датчиков в VehicleInfoSnsControl
        /// </summary>
        /// <param name="name"></param>
        /// <param name="sensorValue"></param>
        public Sensor(string name, string sensorValue)
        {
            Name = name;
            SensorValue = sensorValue;
        }

        /// <summary>
        /// Create with Object
        /// </summary>
        /// <param name="sensor"></param>
        public Sensor(Sensor sensor)
        {
            if (sensor != null) SetSensorsParams(sensor);
        }

        /// <summary>
        /// Set Sensor Params
        /// </summary>
        /// <param name="sensor"></param>
        private void SetSensorsParams(Sensor sensor)
        {
            Id = sensor.Id;
            Name = sensor.Name;
            Description = sensor.Description;
            AssignBits(sensor.StartBit, sensor.BitLength);
            K = sensor.K;
            B = sensor.B;
            S = sensor.S;
            Algoritm = sensor.Algoritm;
        }

        /// <summary>
        /// Returns the raw unsigned integer of BitLength bits starting at StartBit. K, B and S are
        /// not applied here. The result is also kept in Value.
        /// </summary>
        public virtual double GetValue(byte[] sensorDataGps)
        {
            // An invalid setup shows a dialog but decoding still runs, so a bad StartBit can then
            // throw.
            if (!Valid)
            {
                XtraMessageBox.Show(Resources.WrongSensorSetup, Name);
            }
            // Value is reset on each call so bits never add up across packets.
            Value = 0;
            var t = new BitArray(sensorDataGps);

            for (var i = 0; i < BitLength; ++i)
            {
                // A bool converts to 0 or 1, and bit i adds 2^i. Bits 1,0,1 give 1 + 0 + 4 = 5.
                var test = Convert.ToUInt64(t[i + StartBit]);
               
                    Value += test << i;
            }
            
            return Value;
        }
        public int MobitelId { get; set; }
        public string NumTelephone { get; set; }
        public int IDSensor { get; set; }
        /// <summary>
        /// Показания датчика RFID
        /// </summary>
        public String RfidValue { get; set; }
        public override bool IsActive(byte[] sensorDataGps, bool isAngle = false)
        {
            // With no state range assigned, the sensor never counts as active.
            if (SensState == null) return false;
            var t = GetValue(sensorDataGps);
            if (isAngle)
                t = GetConvertAngleSensorValue((int)t);

            // Both bounds are inclusive; for range 10..20, values 10 and 20 are active.
            if (t >= SensState.MinValue && t <= SensState.MaxValue)
                return true;

            return false;
        }

        /// <summary>
        /// Преобразует данные датчика в заннгруусы
        /// </summary>
        /// <param name="sensorValue">Величина с датчика</param>
        /// <returns>Угол в загругцсах</returns>
        private double GetConvertAngleSensorValue(int sensorValue)
        {
            //Угол маркера (градусы)
            return sensorValue;
        }

        /// <summary>
        /// Возвращает угол торца секционкй башешки на основании данных датчика
        /// </summary>
        /// <param name="sensorDataGps"></param>
        /// <returns>Угол в заггггруусаx</returns>
        public double GetAngleSensorValue(byte[] sensorDataGps)
        {
            var sensorValue = GetValue(sensorDataGps);
            return GetConvertAngleSensorValue((int)sensorValue);
        }

        /// <summary>
        /// Метод выичсления кчла мкаркера трифид
        /// </summary>
        /// <returns></returns>
        public int GetMaxRfidValue()
        {
            // Largest value BitLength bits can hold; BitLength 8 gives 255.
            return (1 << BitLength) - 1;
        }

        /// <summary>
        /// Метод для определения обьекта SensorState
        /// </summary>
        /// <param name="idAgregat"></param>
        /// <returns></returns>
        public bool SetSensorStateAgregat(int idAgregat)
        {
            // Success needs a state with a positive Id. A null result or an Id of 0 or less gives
            // false but still replaces SensState.
            SensState = SensorProvider.GetSensorStateAgregat(Id, idAgregat);
             if(SensState != null && SensState.Id >0)
                return true;
            return false;
        }

        /// <summary>
        /// Builds an ad-hoc range with a default Id and always reports success.
        /// </summary>
        public bool SetSensorStateAgregat(double MinValue, double MaxValue)
        {
            SensorState state = new SensorState();
            state.MinValue = MinValue;
            state.MaxValue = MaxValue;
            SensState = state;
            
                return true;
            
        }
    }
}
