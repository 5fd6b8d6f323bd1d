/*
 * Models a tracked vehicle: its tracker (Mobitel), group, make, model, registration number, fuel
 * norms, driver, sensors, display style and category levels. An instance is either filled by
 * VehicleProvider2.GetOne from a tracker id or external link code, or built from explicit values.
 * In the explicit case, null arguments are rejected and missing fuel norms are taken from the
 * group. Group membership is two-way: assigning Group removes the vehicle from its old group and
 * adds it to the new one. Info builds the display text that both ToString and CompareTo rely on.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraEditors;

using TrackControl.General;
using TrackControl.Vehicles.Properties;

namespace TrackControl.Vehicles
{
    //Автомобиль - объект слежения - реализация
    public class Vehicle : Entity, IVehicle, IComparable<Vehicle>
    {
        /// <summary>
        /// Static, so one list is shared by all Vehicle instances rather than held per vehicle.
        /// </summary>
        public static IList<PcbVersions> PcbVersionData;
    

        // Rfid метка
        protected ulong _rfidNumber;
        //tracker
        private Mobitel _mobitel;
        //group of vehicle
        private VehiclesGroup _group;

        private string _carMaker;
        private string _carModel;
        //fuel per 100 km
        private double fuelWays;
        //fuel per 100 motorhour
        private double fuelMotor;
        //identifier
        private int vehIdentif;
        //(register) number
        private string _regNumber;
        // driver
        private Driver _driver;

        /// <summary>
        /// PcbVersion exposes this object, while PcbVersionId reads the separate PcbVerId field,
        /// which starts at -1.
        /// </summary>
        private PcbVersions _pcbver;
        //PcbVerId
        private int PcbVerId = -1;
        //Внешний вид
        private VehicleStyle _style;
        //Настройки
        private VehicleSettings _settings;

        //Туг
        private object _tag;

        //Информация (Извлекается, при отсутствии данных; utc)
        private string _info = "";

        /// <summary>
        /// Состояние датчика логического
        /// Начальное значение не определено = 2
        /// </summary>
        private int _logicSensorState = 2;

        /// <summary>
        /// Stores the RFID first, then lets the provider fill the rest of this instance from the
        /// tracker id.
        /// </summary>
        public Vehicle(int mobitelId, ulong rfid)
        {
            _rfidNumber = rfid;
            VehicleProvider2.GetOne(mobitelId, this);
        }

        /// <summary>
        /// Информация об автомобиле (UTC).
        /// </summary>
        /// <param name="mobitelId">ID трекера</param>
        /// <param name="rfid">Rfid метка водителя</param>
        public void VehicleInfo(int mobitelId, ulong rfid)
        {
            // Reloads this same instance and copies the group's name into GroupStr when a group is
            // present. It then caches the computed Info in _info, which Info returns later when
            // make and model are both empty.
            _rfidNumber = rfid;
            VehicleProvider2.GetOne(mobitelId, this);
            if (Group != null)
            {
                GroupStr = Group.Name;
            }
            _info = Info;
        }

        public string GroupStr { get; set; }

        /// <summary>
        /// Create vehicle just for UTC
        /// </summary>
        /// <param name="mobitelId"></param>
        public Vehicle(int mobitelId, string idOutLink = "")
        {
            // A non-blank idOutLink replaces the passed mobitelId with the one resolved from it.
            // If the result is not positive, the provider is not called and the vehicle keeps its
            // defaults, with Mobitel null. idOutLink must not be null, because Trim is called on
            // it.
            if (idOutLink.Trim().Length > 0)
                mobitelId = VehicleProvider2.GetMobitelIdByOutLinkId(idOutLink);

            if (mobitelId > 0)
                VehicleProvider2.GetOne(mobitelId, this);
        }

        /// <summary>
        /// Конструктор объекта слежения (автомобиля)
        /// </summary>
        /// <param name="mobitel">Трекер устройства</param>
        /// <param name="carMaker">Марка</param>
        /// <param name="carModel">Модель</param>
        /// <param name="regNumber">Регистра.номер</param>
        /// <param name="group">Группа</param>
        /// <param name="style">Внешний вид</param>
        /// <param name="fuelway">Топл. потр. по пробегу</param>
        /// <param name="fuelmotor">Топл. потр. по моточасам</param>
        /// <param name="identif">Идентификатор</param>
        /// <param name="cmmnts">Комментарии</param>
        public Vehicle(Mobitel mobitel, string carMaker, string carModel, string regNumber, VehiclesGroup group, VehicleStyle style,
            //Новое
            string IdOutLink, double fuel_way, double fuel_motor, int identif, string cmmnts)
        {
            // Arguments are checked and stored one at a time in parameter order, so the first null
            // argument decides which ArgumentNullException is thrown.
            if (mobitel == null)

                throw new ArgumentNullException("mobitel");

            _mobitel = mobitel;

            if (carMaker == null)

                throw new ArgumentNullException("carMaker");

            _carMaker = carMaker;

            if (carModel == null)

                throw new ArgumentNullException("carModel");

            _carModel = carModel;

            if (regNumber == null)

                throw new ArgumentNullException("regNumber");

            _regNumber = regNumber;

            if (group == null)

                throw new ArgumentNullException("group");

            // Assigned through the property rather than the field, so the vehicle is also added to
            // the group's own list.
            Group = group;

            if (style == null)

                throw new ArgumentNullException("style");

            _style = style;

            //Новое:
            _IdOutLink = IdOutLink;
            // Sensors starts as an empty list on this path; the provider-based constructors leave
            // it as the provider sets it.
            Sensors = new List<Sensor>();
            fuelWays = fuel_way;
            fuelMotor = fuel_motor;
            VehicleComment = cmmnts;

            // A fuel norm of zero or below falls back to the group's text value, parsed with the
            // current culture. For example, fuel_way 0 with FuelWayKmGrp "12,5" gives 12.5 under a
            // comma-decimal culture, while an empty group value leaves 0. Non-numeric group text
            // throws FormatException.
            if (fuelWays <= 0)
            {
                fuelWays = 0;
                if (group.FuelWayKmGrp != "")
                {
                    fuelWays = Convert.ToDouble(group.FuelWayKmGrp);
                }
            }
            if (fuelMotor <= 0)
            {
                fuelMotor = 0;
                if (group.FuelMotoHrGrp != "")
                {
                    fuelMotor = Convert.ToDouble(group.FuelMotoHrGrp);
                }
            }

            // Non-positive identifiers are stored as 0.
            if (identif <= 0)
            {
                vehIdentif = 0;
            }
            else
                vehIdentif = identif;
        }

        /// <summary>
        /// Get Pcb Version ID
        /// </summary>
        public int PcbVersionId
        {
            get { return PcbVerId; }
        }
        /// <summary>
        /// Конструктор объекта слежения (автомобиля)
        /// </summary>
        /// <param name="mobitel">Трекер устройства</param>
        /// <param name="carMaker">Марка</param>
        /// <param name="carModel">Модель</param>
        /// <param name="regNumber">Регистра.номер</param>
        /// <param name="fuel">Расхол топл.авто</param>
        /// <param name="identif">Идентификатор</param>
        /// <param name="cmmnts">Комментарии</param>
        public Vehicle(Mobitel mobitel, string carMaker, string carModel, string regNumber, Double fuelway, Double fuelmotor, int identif, string cmmnts)
            : this(mobitel, carMaker, carModel, regNumber,
            new VehiclesGroup("", ""), VehicleStyle.Empty, "", fuelway, fuelmotor, identif, cmmnts)

        {
        }

        /// <summary>
        /// трекер
        /// </summary>
        public Mobitel Mobitel
        {
            get { return _mobitel; }
            set { _mobitel = value; }
        }

        /// <summary>
        /// группа объектов слежения
        /// </summary>
        public VehiclesGroup Group
        {
            get { return _group; }

            set
            {
                // Null is refused with a plain Exception.
                if (value == null)
                {
                    throw new Exception("Vehicle Group can not be NULL");
                }
                // This is a reference comparison, so assigning the same group object does nothing
                // and the vehicle is never added to it twice. For a different group, the vehicle
                // leaves the old group before the new group's AddVehicle is called.
                if (_group != value)
                {
                    if (_group != null)
                    {
                        _group.RemoveVehicle(this);
                    }

                    _group = value;
                    _group.AddVehicle(this);
                }
            }
        }

        /// <summary>
        /// Марка
        /// </summary>
        public string CarMaker
        {
            // Never returns null: a null field reads as an empty string. The setter refuses null
            // and any text longer than 200 characters.
            get
            {
                if (_carMaker == null)
                {
                    return "";
                }
                return _carMaker;
            }

            set
            {
                if (value == null)
                {
                    throw new Exception("Vehicle Brand can not be NULL");
                }

                if (value.Length > 200)
                {
                    throw new Exception("Vehicle Brands length can not be more then 200");
                }

                _carMaker = value;
            }
        }

        /// <summary>
        /// модель
        /// </summary>
        public string CarModel
        {
            // Same pattern as CarMaker, with a 60-character limit.
            get
            {
                if (_carModel == null)
                {
                    return "";
                }

                return _carModel;
            }

            set
            {
                if (value == null)
                {
                    throw new Exception("Vehicle Model can not be NULL");
                }

                if (value.Length > 60)
                {
                    throw new Exception("Vehicle Models length can not be more then 60");
                }

                _carModel = value;
            }
        }

        //Топл. потр. по пробегу
        public string FuelWays
        {
            get { return Convert.ToString(Math.Round(fuelWays, 1)); }
            set
            {
                if (value == null)
                {
                    throw new Exception("Vehicle fuel consumption can not be NULL");
                }
                fuelWays = Convert.ToDouble(value);
            }
        }
        /// <summary>
        /// Write-only numeric setter that skips parsing and the null check. There is no range check
        /// either, so negative values are stored as given.
        /// </summary>
        public Double FuelWaysSet
        {
            set { fuelWays = value; }
        }

        //Топл. потр. по моточасам
        public string FuelMotor
        {
            get { return Convert.ToString(Math.Round(fuelMotor, 1)); }
            set
            {
                if (value == null)
                {
                    throw new Exception("Vehicle fuel consumption can not be NULL");
                }
                fuelMotor = Convert.ToDouble(value);
            }
        }
        /// <summary>
        /// Numeric counterpart for the motor-hour norm; like FuelWaysSet, it stores the value
        /// without parsing or range checks.
        /// </summary>
        public Double FuelMotorSet
        {
            set { fuelMotor = value; }
        }

        //Идентификатор
        public int Identifier
        {
            get { return vehIdentif; }
            set
            {
                // Zero is accepted; only negative values throw.
                if (0 > value)
                {
                    throw new Exception("Vehicle fuel consumption can not be -1");
                }

                vehIdentif = value;
            }
        }

        /// <summary>
        /// регистр. номер
        /// </summary>
        public string RegNumber
        {
            // Reads null as an empty string. The setter rejects null and any text longer than 60
            // characters.
            get
            {
                if (_regNumber == null)
                {
                    return "";
                }

                return _regNumber;
            }

            set
            {
                if (value == null)
                {
                    throw new Exception("Registration Number can not be NULL");
                }

                if (value.Length > 60)
                {
                    throw new Exception("Registration Numbers length can not be more then 60");
                }

                _regNumber = value;
            }
        }

        /// <summary>
        /// Водитбель
        /// </summary>
        public Driver Driver
        {
            get { return _driver; }
            set { _driver = value; }
        }

        /// <summary>
        /// pcb
        /// </summary>
        public PcbVersions PcbVersion
        {
            get { return _pcbver; }
            set { _pcbver = value; }
        }

        public VehicleStyle Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public VehicleSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        /// <summary>
        /// Returns a StatusColor as int. It gives Gray when there is no tracker; otherwise it
        /// returns what StaticMethods.GetStatusColor derives from the tracker's LastTimeGps.
        /// </summary>
        public int TimeStatus()
        {
            if (Mobitel == null)
                return (int)StatusColor.Gray;

            return StaticMethods.GetStatusColor(Mobitel.LastTimeGps);
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Chooses the display text. With a make, it gives RegNumber plus the quoted make and
        /// model, e.g. AB123 "X Y". With an empty make but a model, it gives RegNumber plus the
        /// quoted model. With both empty, it returns the value cached by VehicleInfo, and with a
        /// null make, an empty string. The registration number is read from the field, so a null
        /// number prints as nothing.
        /// </summary>
        public string Info
        {
            get
            {
                if (_carMaker != null)
                {
                    if (_carMaker.Length > 0)
                    {
                        return string.Format("{0} \"{1} {2}\"", _regNumber, _carMaker, _carModel);
                    }
                    if (_carModel.Length > 0)
                    {
                        return string.Format("{0} \"{1}\"", _regNumber, _carModel);
                    }
                    return _info;
                }
                return "";
            }
        }

        /// <summary>
        /// LogicSensor
        /// </summary>
        public LogicSensor LogicSensor{ get; set; }

        /// <summary>
        /// Datchik bita napravleniya siginala
        /// </summary>
        public LogicSensor LogicSensorUpload { get; set; }


        public Sensor Sensor { get; set; }

        /// <summary>
        /// ID трекера
        /// </summary>
        public int MobitelId
        {
            // 0 stands for no tracker assigned.
            get
            {
                if (Mobitel != null)
                    return Mobitel.Id;

                return 0;
            }
        }

        /// <summary>
        /// Список с датчиками
        /// </summary>
        public List<Sensor> Sensors { get; set; }

        /// <summary>
        /// Состояния первого датчика
        /// </summary>
        public int LogicSensorState
        { get { return _logicSensorState; } set { _logicSensorState = value; } }

        public GpsData LastPoint { get; set; }

        public bool Checked { get; set; }
        //Категории ТС
        public VehicleCategory Category { get; set; }

        //Многоуровневые категории ТС
        public VehicleCategory2 Category2 { get; set; }

        //Многоуровневые категории ТС
        public VehicleCategory3 Category3 { get; set; }

        //Многоуровневые категории ТС
        public VehicleCategory4 Category4 { get; set; }

        public string VehicleComment { get; set; }

        /// <summary>
        /// Joins the Category and Category2 names with a space, so "Trucks" and "Heavy" give
        /// "Trucks Heavy". Category2 alone gives just its name, and neither gives an empty string.
        /// Category3 and Category4 are not included.
        /// </summary>
        public string CategoryMixed
        {
            get
            {
                string categoryMix = "";

                if (Category != null)
                {
                    categoryMix = Category.Name;

                    if (Category2 != null)
                        categoryMix = string.Format("{0} {1}", categoryMix, Category2.Name);
                }
                else
                    if (Category2 != null)
                        categoryMix = Category2.Name;

                return categoryMix;
            }
        }

        /// <summary>
        /// True if bitmask 64 bit
        /// </summary>
        public bool Is64BitPackets { get; set; }
        /// <summary>
        /// use for calibration
        /// </summary>
        public Int32 IdAgroWorkType { get; set; }
        /// <summary>
        /// use for calibration
        /// </summary>
        public Int32 IdAgroAgregat { get; set; }

        /// <summary>
        /// Возвращает номер метки водителя.
        /// </summary>
        public UInt16 RfidDriver
        {
            // The cast keeps only the low 16 bits of the stored RFID, so 70000 becomes 4464 (70000
            // − 65536).
            get { return (ushort)_rfidNumber; }
        }

        public string DevIdShort { get; set; }

        /// <summary>
        /// Возвращает строку с информацией об объекте.
        /// </summary>
        /// <returns>Формат строки: "(гос. ном. авто) "(модель авто)"</returns>
        public override string ToString()
        {
            return string.Format("{0}", Info);
        }

        /// <summary>
        /// Orders vehicles by their Info text using culture-sensitive string comparison. A null
        /// other counts as smaller, so the method returns 1.
        /// </summary>
        public int CompareTo(Vehicle other)
        {
            if (other == null)
                return 1;

            return Info.CompareTo(other.Info);
        }
    }
}
