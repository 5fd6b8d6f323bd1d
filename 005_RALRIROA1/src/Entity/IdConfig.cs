namespace RALRIRO.A1.Entity
{

  ///<summary>
  ///8.1.1(Конфигурация идентификационных параметров)
  ///</summary>
  ///<remarks>
  ///Сущность представляет собой набор параметров позволяющих определить модули устройства и версию их прошивки.
  ///</remarks>
  public class IdConfig : CommonDescription
  {

     //Короткий идентификатор телетрека
     private string devIdShort;
     ///<summary>
     ///Короткий идентификатор телетрека
     ///</summary>
     ///<remarks>
     ///(До 4 символов
     ///1-4 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string DevIdShort
     {

        get { return devIdShort; }
        set { devIdShort = value; }
     }  

     //Серийный номер телетрека
     private string devIdLong;
     ///<summary>
     ///Серийный номер телетрека
     ///</summary>
     ///<remarks>
     ///(До 16 символов
     ///1-16 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string DevIdLong
     {

        get { return devIdLong; }
        set { devIdLong = value; }
     }  

     //Идентификатор модуля GPS
     private string moduleIdGps;
     ///<summary>
     ///Идентификатор модуля GPS
     ///</summary>
     ///<remarks>
     ///(До 4 символов
     ///1-4 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ModuleIdGps
     {

        get { return moduleIdGps; }
        set { moduleIdGps = value; }
     }  

     //Идентификатор модуля GSM
     private string moduleIdGsm;
     ///<summary>
     ///Идентификатор модуля GSM
     ///</summary>
     ///<remarks>
     ///(До 4 символов
     ///1-4 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ModuleIdGsm
     {

        get { return moduleIdGsm; }
        set { moduleIdGsm = value; }
     }
     
     
     //Идентификатор модуля RF
     private string moduleIdRf;
     ///<summary>
     ///Идентификатор модуля RF
     ///</summary>
       ///<remarks>
     ///(До 4 символов
     ///1-4 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ModuleIdRf
     {

        get { return moduleIdRf; }
        set { moduleIdRf = value; }
     }  

     //Идентификатор модуля голосовых сообщений
     private string moduleIdMm;
     ///<summary>
     ///Идентификатор модуля голосовых сообщений
     ///</summary>
     ///<remarks>
     ///(До 4 символов
     ///1-4 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ModuleIdMm
     {

        get { return moduleIdMm; }
        set { moduleIdMm = value; }
     }  

     //Идентификатор платы датчиков
     private string moduleIdSs;
     ///<summary>
     ///Идентификатор платы датчиков
     ///</summary>
     ///<remarks>
     ///(До 4 символов
     ///1-4 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string ModuleIdSs
     {

        get { return moduleIdSs; }
        set { moduleIdSs = value; }
     }  

     //Версия протокола работы
     private string verProtocolLong;
     ///<summary>
     ///Версия протокола работы
     ///</summary>
     ///<remarks>
     ///(До 16 символов
     ///1-16 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string VerProtocolLong
     {

        get { return verProtocolLong; }
        set { verProtocolLong = value; }
     }  

     //Версия протокола работы. Краткая информация
     private string verProtocolShort;
     ///<summary>
     ///Версия протокола работы. Краткая информация
     ///</summary>
     ///<remarks>
     ///(До 2 символов
     ///1-2 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string VerProtocolShort
     {

        get { return verProtocolShort; }
        set { verProtocolShort = value; }
     }

	  ///<summary>
	  ///Конструктор класса
	  ///</summary>
	  public IdConfig()
	  {
		//Короткий идентификатор телетрека
		devIdShort="";
		//Серийный номер телетрека
		devIdLong="";
		//Идентификатор модуля GPS
		moduleIdGps="";
		//Идентификатор модуля GSM
		moduleIdGsm="";
		//Идентификатор модуля RF
		moduleIdRf="";
		//Идентификатор модуля голосовых сообщений
		moduleIdMm="";
		//Идентификатор платы датчиков
		moduleIdSs="";
		//Версия протокола работы
		verProtocolLong="";
		//Версия протокола работы. Краткая информация
		verProtocolShort="";
   }
   
   /// <summary>
   /// Checks the identifier and version fields in declaration order and returns the first one that
   /// is too long. ModuleIdMm is not among the checks.
   /// </summary>
   public override bool Validate(out string errorMessage)
   {
     // Reset so a passing call leaves no message behind.
     errorMessage = string.Empty;
     // This goes through the properties, not the fields; with the getters shown the result is the
     // same. A null value throws here instead of returning false.
     if(DevIdShort.Length > 4) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"DevIdShort(Короткий идентификатор телетрека)","IdConfig(Конфигурация идентификационных параметров)",4);
		 return false;
	   }
     if(DevIdLong.Length > 16) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"DevIdLong(Серийный номер телетрека)","IdConfig(Конфигурация идентификационных параметров)",16);
		 return false;
	   }
     if(ModuleIdGps.Length > 4) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"ModuleIdGps(Идентификатор модуля GPS)","IdConfig(Конфигурация идентификационных параметров)",4);
		 return false;
	   }
     if(ModuleIdGsm.Length > 4) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"ModuleIdGsm(Идентификатор модуля GSM)","IdConfig(Конфигурация идентификационных параметров)",4);
		 return false;
	   }
     if(ModuleIdRf.Length > 4) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"ModuleIdRf(Идентификатор модуля RF)","IdConfig(Конфигурация идентификационных параметров)",4);
		 return false;
	   }
     if(ModuleIdSs.Length > 4) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"ModuleIdSs(Идентификатор платы датчиков)","IdConfig(Конфигурация идентификационных параметров)",4);
		 return false;
	   }
     // The long protocol version allows 16 characters and the short one only 2, so "1.0" fails the
     // next check.
     if(VerProtocolLong.Length > 16) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"VerProtocolLong(Версия протокола работы)","IdConfig(Конфигурация идентификационных параметров)",16);
		 return false;
	   }
     if(VerProtocolShort.Length > 2) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"VerProtocolShort(Версия протокола работы. Краткая информация)","IdConfig(Конфигурация идентификационных параметров)",2);
		 return false;
	   }
	   // Empty strings from the constructor always pass.
	   return true;
	  }
  }

}
