namespace RALRIRO.A1.Entity
{

  ///<summary>
  ///Структура DataGps
  ///</summary>
  ///<remarks>
  ///Структура для формирования условий выборки GPS данных.
  ///</remarks>
  public class DataGps
  {
     //Время
     private int time;
     ///<summary>
     ///Время
     ///</summary>
     ///<remarks>
     ///(1-9 символы: целое знаковое (int))
    /// </remarks>
     public int Time
     {

        // Plain value holder with no validation or range checks; a new instance has every number
        // at zero and both flags false.
        get { return time; }
        set { time = value; }
     }

     //Широта
     private int latitude;
     ///<summary>
     ///Широта
     ///</summary>
     ///<remarks>
     ///(1-9 символы: целое знаковое (int))
    /// </remarks>
     public int Latitude
     {

        // Latitude and Longitude are kept as raw ints exactly as given; unlike ZonePoint, no range
        // is enforced here.
        get { return latitude; }
        set { latitude = value; }
     }

     //Долгота
     private int longitude;
     ///<summary>
     ///Долгота
     ///</summary>
     ///<remarks>
     ///(1-9 символы: целое знаковое (int))
    /// </remarks>
     public int Longitude
     {

        get { return longitude; }
        set { longitude = value; }
     }

     //Высота
     private byte altitude;
     ///<summary>
     ///Высота
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Altitude
     {

        // Altitude, direction, speed, flags and the eight sensors are bytes, so each holds only 0
        // to 255; a larger value has to be converted before it can be assigned.
        get { return altitude; }
        set { altitude = value; }
     }

     //Направление движения
     private byte direction;
     ///<summary>
     ///Направление движения
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Direction
     {

        get { return direction; }
        set { direction = value; }
     }

     //Скорость
     private byte speed;
     ///<summary>
     ///Скорость
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Speed
     {

        get { return speed; }
        set { speed = value; }
     }

     //Ид. записи
     private int logID;
     ///<summary>
     ///Ид. записи
     ///</summary>
     ///<remarks>
     ///(1-5 символы: целое знаковое (int))
    /// </remarks>
     public int LogID
     {

        // The remarks allow up to 5 digits, but the int type itself does not enforce that.
        get { return logID; }
        set { logID = value; }
     }

     //Флаги
     private byte flags;
     ///<summary>
     ///Флаги
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Flags
     {

        get { return flags; }
        set { flags = value; }
     }

     //Валидность
     private bool valid;
     ///<summary>
     ///Валидность
     ///</summary>
     ///<remarks>
     ///(Допустимые значения [ false / true ]. )
    /// </remarks>
     public bool Valid
     {

        get { return valid; }
        set { valid = value; }
     }

     //Флаги событий
     private uint events;
     ///<summary>
     ///Флаги событий
     ///</summary>
     ///<remarks>
     ///(1-10 символы: целое беззнаковое (unsigned long))
    /// </remarks>
     public uint Events
     {

        // Event flags are a uint and may use all 32 bits.
        get { return events; }
        set { events = value; }
     }

     //Датчики
     private bool sensorsDataExists;
     ///<summary>
     ///Датчики
     ///</summary>
     ///<remarks>
     ///Наличие данных от датчиков в одном пакете 
     ///(Допустимые значения [ false / true ]. )
    /// </remarks>
     public bool SensorsDataExists
     {

        // Only a flag; it does not clear or fill the counter and sensor values below.
        get { return sensorsDataExists; }
        set { sensorsDataExists = value; }
     }

     //Счетчик 1
     private ushort counter1;
     ///<summary>
     ///Счетчик 1
     ///</summary>
     ///<remarks>
     ///(1-5 символы: целое беззнаковое (unsigned short))
    /// </remarks>
     public ushort Counter1
     {

        // The four counters are ushorts, 0 to 65535.
        get { return counter1; }
        set { counter1 = value; }
     }

     //Счетчик 2
     private ushort counter2;
     ///<summary>
     ///Счетчик 2
     ///</summary>
     ///<remarks>
     ///(1-5 символы: целое беззнаковое (unsigned short))
    /// </remarks>
     public ushort Counter2
     {

        get { return counter2; }
        set { counter2 = value; }
     }

     //Счетчик 3
     private ushort counter3;
     ///<summary>
     ///Счетчик 3
     ///</summary>
     ///<remarks>
     ///(1-5 символы: целое беззнаковое (unsigned short))
    /// </remarks>
     public ushort Counter3
     {

        get { return counter3; }
        set { counter3 = value; }
     }

     //Счетчик 4
     private ushort counter4;
     ///<summary>
     ///Счетчик 4
     ///</summary>
     ///<remarks>
     ///(1-5 символы: целое беззнаковое (unsigned short))
    /// </remarks>
     public ushort Counter4
     {

        get { return counter4; }
        set { counter4 = value; }
     }

     //Датчик 1
     private byte sensor1;
     ///<summary>
     ///Датчик 1
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor1
     {

        get { return sensor1; }
        set { sensor1 = value; }
     }

     //Датчик 2
     private byte sensor2;
     ///<summary>
     ///Датчик 2
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor2
     {

        get { return sensor2; }
        set { sensor2 = value; }
     }

     //Датчик 3
     private byte sensor3;
     ///<summary>
     ///Датчик 3
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor3
     {

        get { return sensor3; }
        set { sensor3 = value; }
     }

     //Датчик 4
     private byte sensor4;
     ///<summary>
     ///Датчик 4
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor4
     {

        get { return sensor4; }
        set { sensor4 = value; }
     }

     //Датчик 5
     private byte sensor5;
     ///<summary>
     ///Датчик 5
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor5
     {

        get { return sensor5; }
        set { sensor5 = value; }
     }

     //Датчик 6
     private byte sensor6;
     ///<summary>
     ///Датчик 6
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor6
     {

        get { return sensor6; }
        set { sensor6 = value; }
     }

     //Датчик 7
     private byte sensor7;
     ///<summary>
     ///Датчик 7
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor7
     {

        get { return sensor7; }
        set { sensor7 = value; }
     }

     //Датчик 8
     private byte sensor8;
     ///<summary>
     ///Датчик 8
     ///</summary>
     ///<remarks>
     ///(1-3 символы: целое беззнаковое (unsigned char))
    /// </remarks>
     public byte Sensor8
     {

        get { return sensor8; }
        set { sensor8 = value; }
     }

	  ///<summary>
	  ///Конструктор класса
	  ///</summary>
	  public DataGps()
	  {
	  }
   
  }

}
