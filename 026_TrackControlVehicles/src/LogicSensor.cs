/*
 * Reads a single bit from a tracker's sensor byte array and turns it into an on/off state. Setup
 * can come from SensorProvider, either by sensor id or by algorithm and tracker. In that case the
 * Sensor's name, description, start bit and K are copied, and the bit length is forced to one. K
 * is reduced to a boolean, and IsActive reports whether the read bit equals it. GetState maps a
 * boolean reading to the texts held in ZeroState and OneState.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using TrackControl.Vehicles.Properties;

namespace TrackControl.Vehicles
{
    /// <summary>
    ///     Датчик соотвутствия.
    /// </summary>
    public class LogicSensor : ExternalDevice
    {
        //Кол-во бит занимаемых сигналом датчика
        private const int BitsLength = 1;

        //Описание состояния "0"
        private string _zeroState;

        //Описание состояния "1"
        private string _oneState;


        /// <summary>
        ///     Повышающий коэффициенд (new 06-03-2017)
        /// </summary>
        private bool K { get; set; }

        public TimeSpan BounceTimeSensorNoActive;

        /// <summary>
        ///     Conctructors
        /// </summary>
        public LogicSensor()
        {
        }

        /// <summary>
        ///     Create from DataBase
        /// </summary>
        /// <param name="idSensor"></param>
        public LogicSensor(int idSensor)
        {
            // Id is set before the lookup, so it stays idSensor if the provider returns null.
            // Non-positive ids leave everything at default values.
            if (idSensor > 0)
            {
                Id = idSensor;
                var ls = SensorProvider.GetSensor(idSensor);
                if (ls != null) SetLogicSensorValues(ls);
            }
        }

        /// <summary>
        ///     Create with Object
        /// </summary>
        /// <param name="sensor"></param>
        public LogicSensor(Sensor sensor)
        {
            if (sensor != null) SetLogicSensorValues(sensor);
        }

        /// <summary>
        ///     Set Logic Sensor Values
        /// </summary>
        /// <param name="ls"></param>
        private void SetLogicSensorValues(Sensor ls)
        {
            Id = ls.Id;
            Name = ls.Name;
            Description = ls.Description;
            SetK(ls.K);
            AssignBits(ls.StartBit, BitsLength); //constant
        }

        public void SetK(double k)
        {
            // Only an exact 1 makes K true: 1.0 gives true, while 0.5 or 2 give false.
            K = (k == 1);
        }

        public void SetK(bool k)
        {
            K = k;
        }

        public LogicSensor(int idAlgoritm, int idMobitel)
        {
            var ls = SensorProvider.GetSensorWithAlgoritm(idAlgoritm, idMobitel);
            if (ls != null) SetLogicSensorValues(ls);
        }

        /// <summary>
        ///     Конструктор датчика.
        /// </summary>
        /// <param name="name">Наименование датчика</param>
        /// <param name="description">Описание датчика в блоке</param>
        /// <param name="startBit">Начальный бит</param>
        public LogicSensor(string name, string description, int startBit)
            : base(name, description, startBit, BitsLength)
        {
            // Only this constructor sets both state texts to empty strings. The other constructors
            // leave them null, so GetState can return null.
            _zeroState = string.Empty;
            _oneState = string.Empty;
        }

        /// <summary>
        ///     Описание состояния "0"
        /// </summary>
        public string ZeroState
        {
            get { return _zeroState; }
            set { _zeroState = value; }
        }

        /// <summary>
        ///     Описание состояния "1"
        /// </summary>
        public string OneState
        {
            get { return _oneState; }
            set { _oneState = value; }
        }

        public bool GetValue(byte[] sensorDataGps)
        {
            // An invalid setup shows a message box titled with the sensor name, and the method
            // returns false without reading any bit.
            if (!Valid)
            {
                XtraMessageBox.Show(Resources.WrongSensorSetup, Name);
                return false;
            }

            // BitArray numbers bits from byte 0 upward, least significant bit first within each
            // byte, so StartBit 10 reads byte 1 with mask 0x04. A StartBit at or beyond the
            // array's bit count throws ArgumentOutOfRangeException.
            var t = new System.Collections.BitArray(sensorDataGps);
            return t[StartBit];
        }

        public override bool IsActive(byte[] sensorDataGps, bool isAngle = false)
        {
            var value = GetValue(sensorDataGps);
            // With K true the sensor is active when the bit is 1; with K false it is active when
            // the bit is 0.
            if (value == K)
                return true;
            else
                return false;
        }

        public bool IsActiveInTime(DateTime date)
        {
            // Only hour and minute are checked, and both minute bounds are exclusive. That gives
            // the windows 11:46–11:49, 13:13–13:19, 14:46–14:49 and 23:18–23:29, each including
            // every second in its last minute. For example, 11:45:30 gives false and 11:49:59
            // gives true. The single & evaluates both sides but gives the same result as &&.
            if (date.Hour == 11 && date.Minute > 45 & date.Minute < 50)
                return true;
            if (date.Hour == 13 && date.Minute > 12 & date.Minute < 20)
                return true;
            if (date.Hour == 14 && date.Minute > 45 & date.Minute < 50)
                return true;
            if (date.Hour == 23 && date.Minute > 17 & date.Minute < 30)
                return true;
            return false;
        }

        public string GetState(bool key)
        {
            if (!key)
                return _zeroState;

            return _oneState;
        }
    }
}
