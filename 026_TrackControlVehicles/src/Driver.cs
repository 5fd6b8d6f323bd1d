/*
 * Holds a driver record as plain properties and offers two ways to build one. One constructor
 * looks the driver up through DriverVehicleProvider by external link code, RFID identifier or
 * database ID, then copies the values it finds. The other constructors take the values directly.
 * Two static factories produce placeholder drivers: NewDriver with localized name prompts, and
 * Empty, whose Id is set to a sentinel that IsEmpty tests. The driver's type is kept as a
 * DriverType object, which TypeDriverId reads or replaces through its numeric Id; every full-name
 * text puts the last name before the first name.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;
using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Vehicles.Properties;


namespace TrackControl.Vehicles
{
    public class Driver : Entity
    {
        /// <summary>
        /// Sentinel Id given only to the Empty driver and recognised by IsEmpty.
        /// </summary>
        private const int EMPTY_ID = int.MinValue;

        //Имя
        private string _firstName;

        //Фамилия
        private string _lastName;

        //Дата рождения
        private DateTime? _dayOfBirth;

        //Категории
        private string _categories;

        //No. лицензии
        private string _license;

        //Идентификатор
        private ushort? _identifier;

        //Фотография
        private Image _photo;

        //Туг
        private object _tag;
        //Type Driver (courier, customer)
        private DriverType _typeDriver;

        //Имя
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        //Фамилия
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        //Дата рождения
        public DateTime? DayOfBirth
        {
            get { return _dayOfBirth; }
            set { _dayOfBirth = value; }
        }

        //Категории
        public string Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        //No. лицензии
        public string License
        {
            get { return _license; }
            set { _license = value; }
        }

        // Номер телефона 
        private string _numtelephone = "";

        /// <summary>
        /// Starts as an empty string, but the nine-argument constructor stores whatever it is
        /// passed, including null.
        /// </summary>
        public string NumTelephone
        {
            get { return _numtelephone; }
            set { _numtelephone = value; }
        }
        //Идентификатор
        public ushort? Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }
        //Подразделение
        public string Department { get; set; }

        //Фотография
        public Image Photo
        {
            get { return _photo; }
            set { _photo = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        //Полное имя
        public string DriverFullName
        {
            get { return string.Format("{0} {1}", _lastName, _firstName); }
        }

        public DriverType TypeDriver
        {
            // The cast is to the field's own type, so the getter returns null when no type was
            // set.
            get { return (DriverType)_typeDriver; }
            set { _typeDriver = value; }
        }

        public int TypeDriverId
        {
            // Reading gives 0 when no type is set. Setting builds a new DriverType that carries
            // only the Id, so its TypeName stays unset.
            get { return _typeDriver == null ? 0 : _typeDriver.Id; }
            set { _typeDriver = new DriverType(value); }
        }

        /// <summary>
        /// Конструктор водителя.
        /// </summary>
        /// <param name="idDriver">ID водителя</param>
        /// <param name="identifier">Rfid метка</param>
        public Driver(int idDriver, ushort? identifier, string idOutLink = "")
        {
            // Lookup order: a non-blank idOutLink wins, then a positive RFID identifier, and only
            // then idDriver. For example, idOutLink "  " with identifier 0 falls through to
            // GetDriver(idDriver). idOutLink must not be null, because Trim is called on it.
            Driver driver = null;
            if (idOutLink.Trim().Length > 0)
                driver = DriverVehicleProvider.GetDriverFromOutLinkId(idOutLink);
            else
                if (identifier != null && identifier > 0)
                    driver = DriverVehicleProvider.GetDriverFromIdentifier(identifier);
                else
                    driver = DriverVehicleProvider.GetDriver(idDriver);

            // When no record is found, the object keeps its default values. Photo, Department and
            // Tag are not copied from the found driver.
            if (driver != null)
            {
                Id = driver.Id;
                FirstName = driver.FirstName;
                LastName = driver.LastName;
                DayOfBirth = driver.DayOfBirth;
                Categories = driver.Categories;
                Identifier = driver.Identifier;
                License = driver.License;
                IdOutLink = driver.IdOutLink;
                TypeDriver = driver.TypeDriver;
                NumTelephone = driver.NumTelephone;
            }
        }

        /// <summary>
        /// Конструктор водителя.
        /// </summary>
        /// <param name="firstName">Имя</param>
        /// <param name="lastName">Фамилия</param>
        /// <param name="dayOfBirth">Дата рождения</param>
        /// <param name="categories">Категории</param>
        /// <param name="license">Лицензия</param>
        /// <param name="identifier">Идентификатор</param>
        /// <param name="photo">Фотография</param>
        /// <param name="idOutLink">Внешний код водителя</param>
        public Driver(string firstName, string lastName, DateTime? dayOfBirth, string categories,
            string license, ushort? identifier, Image photo, string idOutLink, string numTelephone)
        {
            _firstName = firstName;
            _lastName = lastName;
            _dayOfBirth = dayOfBirth;
            _categories = categories;
            _license = license;
            _identifier = identifier;
            _photo = photo;
            _IdOutLink = idOutLink;
            _numtelephone = numTelephone;
        }

        /// <summary>
        /// Конструктор водителя.
        /// </summary>
        /// <param name="firstName">Имя</param>
        /// <param name="lastName">Фамилия</param>
        public Driver(string firstName, string lastName)
            : this(firstName, lastName, null, string.Empty,
                string.Empty, null, null, "", "")
        {
        }

        /// <summary>
        /// Новый Водитель
        /// </summary>
        public static Driver NewDriver
        {
            get
            {
                // Placeholder built from localized prompts in the form "-- <text> --". Id is not
                // set here, and each access creates a new instance.
                return new Driver(string.Format("-- {0} --", Resources.Name),
                                  string.Format("-- {0} --", Resources.Surname));
            }
        }

        public static Driver Empty
        {
            get
            {
                var emptyVeh = new Driver(string.Format("-- {0} -- ", Resources.NotAssigned), "");

                // Marks the instance so IsEmpty returns true. A new Empty is built on every
                // access, so test with IsEmpty rather than comparing references.
                emptyVeh.Id = EMPTY_ID;

                return emptyVeh;
            }
        }

        public bool IsEmpty
        {
            get { return Id == EMPTY_ID; }
        }

        /// <summary>
        /// Полное имя
        /// </summary>
        public string FullName
        {
            // Same text as DriverFullName and ToString: last name, a space, then first name. A
            // null part formats as empty, so last "B" with first null gives "B ".
            get { return string.Format("{0} {1}", _lastName, _firstName); }
        }

        /// <summary>
        /// Возвращает строковое представление водителя.
        /// </summary>
        /// <returns>Возвращает имя и фамилию водителя соответственно</returns>
        public override string ToString()
        {
            return string.Format("{0} {1}", _lastName, _firstName);
        }
    }
}
