namespace RALRIRO.A1.Entity
{

  ///<summary>
  ///8.2.3(Настройки FTP GPRS)
  ///</summary>
  ///<remarks>
  ///Сущность представляет собой информацию по настройке FTP сервера.  
  ///С помощью данной сущности выходные файлы отслеживающего устройства 
  ///загружаются на FTP сервер, а входные выгружаются с него.
  ///</remarks>
  public class GprsFtpConfig : CommonDescription
  {
     //FTP сервер
     private string server;
     ///<summary>
     ///FTP сервер
     ///</summary>
     ///<remarks>
     ///IP адрес или DNS-имя FTP сервера, 
     ///по которому будет осуществляться доступ к FTP серверу. 
     ///(До 25 символов
     ///1-25 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Server
     {

        get { return server; }
        set { server = value; }
     }  

     //Логин для доступа на Ftp сервер
     private string login;
     ///<summary>
     ///Логин для доступа на Ftp сервер
     ///</summary>
     ///<remarks>
     ///(До 10 символов
     ///1-10 символы: строка (string)
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Login
     {

        get { return login; }
        set { login = value; }
     }  

     
     //Пароль для доступа на Ftp сервер
     private string password;
     ///<summary>
     ///Пароль для доступа на Ftp сервер
     ///</summary>
     ///<remarks>
     ///(До 10 символов
     ///1-10 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Password
     {

        get { return password; }
        set { password = value; }
     }  

    
     
     //Путь к файлам с настройками
     private string configPath;
     ///<summary>
     ///Путь к файлам с настройками
     ///</summary>
     ///<remarks>
     ///Путь к файлам с настройками на FTP сервере. 
     ///(До 20 символов
     ///1-20 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ConfigPath
     {

        get { return configPath; }
        set { configPath = value; }
     }  

     
     //Путь для складирования информации
     private string putPath;
     ///<summary>
     ///Путь для складирования информации
     ///</summary>
     ///<remarks>
     ///На FTP сервере для складирования информации 
     ///(До 20 символов
     ///1-20 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string PutPath
     {

        get { return putPath; }
        set { putPath = value; }
     }  

 
	  ///<summary>
	  ///Конструктор класса
	  ///</summary>
	  public GprsFtpConfig()
	  {
		//FTP сервер
		server="";
		//Логин для доступа на Ftp сервер
		login="";
		//Пароль для доступа на Ftp сервер
		password="";
		//Путь к файлам с настройками
		configPath="";
		//Путь для складирования информации
		putPath="";
   }
   
   /// <summary>
   /// Checks each text field against its device length limit in declaration order and stops at the
   /// first one that is too long, so only one error is reported per call. The limit counts
   /// characters only; the terminating \0 from the remarks is not included, so a 25-character
   /// server name passes.
   /// </summary>
   public override bool Validate(out string errorMessage)
   {
     // Cleared first so the caller gets an empty message, not a stale one, when every check
     // passes.
     errorMessage = string.Empty;
     // Length is read without a null check: the constructor sets every field to an empty string,
     // but if a setter has been given null, this line throws NullReferenceException instead of
     // returning false.
     if(server.Length > 25) 
	   {
		 // Every entity shares the same A1_9 template. {0} is the field name, {1} the entity name
		 // and {2} the limit, for example "server(FTP сервер)", "GprsFtpConfig(Настройки FTP
		 // GPRS)", 25.
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"server(FTP сервер)","GprsFtpConfig(Настройки FTP GPRS)",25);
		 return false;
	   }
     // Login and password each allow 10 characters, so an 11-character login fails here.
     if(login.Length > 10) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"login(Логин для доступа на Ftp сервер)","GprsFtpConfig(Настройки FTP GPRS)",10);
		 return false;
	   }
     if(password.Length > 10) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"password(Пароль для доступа на Ftp сервер)","GprsFtpConfig(Настройки FTP GPRS)",10);
		 return false;
	   }
     // Both FTP paths share the 20-character limit.
     if(configPath.Length > 20) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"configPath(Путь к файлам с настройками)","GprsFtpConfig(Настройки FTP GPRS)",20);
		 return false;
	   }
     if(putPath.Length > 20) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"putPath(Путь для складирования информации)","GprsFtpConfig(Настройки FTP GPRS)",20);
		 return false;
	   }
	   // Reached only when every field is within its limit; empty strings always pass.
	   return true;
	  }
  }

  ///<summary>
  ///8.2.1(Основные настройки GPRS)
  ///</summary>
  ///<remarks>
  ///Сущность представляет собой основные настройки GPRS.
  ///</remarks>
  public class GprsBaseConfig : CommonDescription
  {
     
     //APN сервер
     private string apnServer;
     ///<summary>
     ///APN сервер
     ///</summary>
     ///<remarks>
     ///(До 25 символов
     ///1-25 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ApnServer
     {

        get { return apnServer; }
        set { apnServer = value; }
     }  

     //APN логин
     private string apnLogin;
     ///<summary>
     ///APN логин
     ///</summary>
     ///<remarks>
     ///(До 10 символов
     ///1-10 символы: строка (string)
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ApnLogin
     {

        get { return apnLogin; }
        set { apnLogin = value; }
     }  

     //APN пароль
     private string apnPassword;
     ///<summary>
     ///APN пароль
     ///</summary>
     ///<remarks>
     ///(До 10 символов
     ///1-10 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ApnPassword
     {

        get { return apnPassword; }
        set { apnPassword = value; }
     }  

     //Dns сервер
     private string dnsServer;
     ///<summary>
     ///Dns сервер
     ///</summary>
     ///<remarks>
     ///(До16 символов
     ///1-16 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string DnsServer
     {

        get { return dnsServer; }
        set { dnsServer = value; }
     }  

     //Номер дозвона
     private string dialNumber;
     ///<summary>
     ///Номер дозвона
     ///</summary>
     ///<remarks>
     ///(До 11 символов
     ///1-11 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string DialNumber
     {

        get { return dialNumber; }
        set { dialNumber = value; }
     }  

     //Логин для входа в GPRS сеть
     private string gprsLogin;
     ///<summary>
     ///Логин для входа в GPRS сеть
     ///</summary>
     ///<remarks>
     ///(До 10 символов
     ///1-10 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string GprsLogin
     {

        get { return gprsLogin; }
        set { gprsLogin = value; }
     }  

     //Пароль для входа в GPRS сеть
     private string gprsPassword;
     ///<summary>
     ///Пароль для входа в GPRS сеть
     ///</summary>
     ///<remarks>
     ///(До 10 символов
     ///1-10 символы: строка (string)
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string GprsPassword
     {

        get { return gprsPassword; }
        set { gprsPassword = value; }
     }  
     
     //Режим GPRS-передачи данных (0 или 1)
     private ushort mode;
     ///<summary>
     ///Режим GPRS-передачи данных (0 или 1)
     ///</summary>
     ///<remarks>
     ///Автомат работы с GSM-модемом не будет отключать GPRS для передачи телефонных звонков и SMS-сообщений 
     ///(целое беззнаковое (unsigned short))
     ///</remarks>
     public ushort Mode
     {

        get { return mode; }
        set { mode = value; }
     }  
     
	  ///<summary>
	  ///Конструктор класса
	  ///</summary>
	  public GprsBaseConfig()
	  {
		//APN сервер
		apnServer="";
		//APN логин
		apnLogin="";
		//APN пароль
		apnPassword="";
		//Dns сервер
		dnsServer="";
		//Номер дозвона
		dialNumber="";
		//Логин для входа в GPRS сеть
		gprsLogin="";
		//Пароль для входа в GPRS сеть
		gprsPassword="";
	  }
   
   /// <summary>
   /// Same first-failure rule as the FTP settings: fields are checked in declaration order and only
   /// the first overlong one is reported. Mode is a ushort and is not checked here.
   /// </summary>
   public override bool Validate(out string errorMessage)
   {
     errorMessage = string.Empty;
     // Relies on the constructor's empty strings; a field set to null makes this throw rather than
     // return false.
     if(apnServer.Length > 25) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"apnServer(APN сервер)","GprsBaseConfig(Основные настройки GPRS)",25);
		 return false;
	   }
     if(apnLogin.Length > 10) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"apnLogin(APN логин)","GprsBaseConfig(Основные настройки GPRS)",10);
		 return false;
	   }
     if(apnPassword.Length > 10) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"apnPassword(APN пароль)","GprsBaseConfig(Основные настройки GPRS)",10);
		 return false;
	   }
     // The DNS server limit is 16 characters, unlike the 25 allowed for the APN server.
     if(dnsServer.Length > 16) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"dnsServer(Dns сервер)","GprsBaseConfig(Основные настройки GPRS)",16);
		 return false;
	   }
     // The dial number allows 11 characters, the same limit as the phone numbers in
     // PhoneNumberConfig.
     if(dialNumber.Length > 11) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"dialNumber(Номер дозвона)","GprsBaseConfig(Основные настройки GPRS)",11);
		 return false;
	   }
     if(gprsLogin.Length > 10) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"gprsLogin(Логин для входа в GPRS сеть)","GprsBaseConfig(Основные настройки GPRS)",10);
		 return false;
	   }
     if(gprsPassword.Length > 10) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"gprsPassword(Пароль для входа в GPRS сеть)","GprsBaseConfig(Основные настройки GPRS)",10);
		 return false;
	   }
	   // All seven text fields are within their limits.
	   return true;
	  }
  }
}
