namespace RALRIRO.A1.Entity
{

  ///<summary>
  ///8.1.2(Конфигурация телефонных номеров)
  ///</summary>
  ///<remarks>
  ///Сущность представляет собой набор телефонных номеров для доступа к устройству и номеров для связи с конкретными абонентами.
  ///</remarks>
  public class PhoneNumberConfig : CommonDescription
  {
     
     //Телефонный номер №1
     private string numberAccept1;
     ///<summary>
     ///Телефонный номер №1
     ///</summary>
     ///<remarks>
     ///In. Телефонный номер для разрешения доступа, для обратного наборна него, при нажатии кнопки EMERG при GPS сообщений. 
     ///(До 11 символов
     ///1-11 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string NumberAccept1
     {

        get { return numberAccept1; }
        set { numberAccept1 = value; }
     }  

     //Телефонный номер №2
     private string numberAccept2;
     ///<summary>
     ///Телефонный номер №2
     ///</summary>
     ///<remarks>
     ///In. Телефонный номер для разрешения доступа, для обратного набора на него, при нажатии кнопки EMERG. 
     ///(До 11 символов
     ///1-11 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string NumberAccept2
     {

        get { return numberAccept2; }
        set { numberAccept2 = value; }
     }  

     //Телефонный номер №3
     private string numberAccept3;
     ///<summary>
     ///Телефонный номер №3
     ///</summary>
     ///<remarks>
     ///in. Телефонный номер для разрешения доступа, для обратного набора на него, при нажатии кнопки EMERG на устройстве. 
     ///(До 11 символов
     ///1-11 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string NumberAccept3
     {

        get { return numberAccept3; }
        set { numberAccept3 = value; }
     }  

     //Номер телефона диспетчера для кнопки Dispatcher
     private string numberDspt;
     ///<summary>
     ///Номер телефона диспетчера для кнопки Dispatcher
     ///</summary>
     ///<remarks>
     ///(До 11 символов
     ///1-11 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string NumberDspt
     {

        get { return numberDspt; }
        set { numberDspt = value; }
     }  

     //Номер телефона диспетчера для кнопки SOS
     private string numberSOS;
     ///<summary>
     ///Номер телефона диспетчера для кнопки SOS
     ///</summary>
     ///<remarks>
     ///(До 11 символов
     ///1-11 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string NumberSOS
     {

        get { return numberSOS; }
        set { numberSOS = value; }
     }  

     //Телефонный маска
     private string numberMask;
     ///<summary>
     ///Телефонный маска
     ///</summary>
     ///<remarks>
     ///(До 8 символов
     ///1-8 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string NumberMask
     {

        get { return numberMask; }
        set { numberMask = value; }
     }  
     
     //Имя абонента 1
     private string name1;
     ///<summary>
     ///Имя абонента 1
     ///</summary>
     ///<remarks>
     ///Индексная метка записи в телефонной книге. 
     ///(До 8 символов
     ///1-8 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Name1
     {

        get { return name1; }
        set { name1 = value; }
     }  

     //Имя абонента 2
     private string name2;
     ///<summary>
     ///Имя абонента 2
     ///</summary>
     ///<remarks>
     ///Индексная метка записи в телефонной книге. 
     ///(До 8 символов
     ///1-8 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Name2
     {

        get { return name2; }
        set { name2 = value; }
     }  

     //Имя абонента 3
     private string name3;
     ///<summary>
     ///Имя абонента 3
     ///</summary>
     ///<remarks>
     ///Индексная метка записи в телефонной книге. 
     ///(До 8 символов
     ///1-8 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Name3
     {

        get { return name3; }
        set { name3 = value; }
     }

	  ///<summary>
	  ///Конструктор класса
	  ///</summary>
	  public PhoneNumberConfig()
	  {
		//Телефонный номер №1
		numberAccept1="";
		//Телефонный номер №2
		numberAccept2="";
		//Телефонный номер №3
		numberAccept3="";
		//Номер телефона диспетчера для кнопки Dispatcher
		numberDspt="";
		//Номер телефона диспетчера для кнопки SOS
		numberSOS="";
		//Имя абонента 1
		name1="";
		//Имя абонента 2
		name2="";
		//Имя абонента 3
		name3="";
	  }
   
   /// <summary>
   /// Checks the five phone numbers (11 characters each) and then the three names (8 each), in that
   /// order, and returns the first failure. NumberMask is not among the checks.
   /// </summary>
   public override bool Validate(out string errorMessage)
   {
     // Reset so a passing call returns an empty message.
     errorMessage = string.Empty;
     // Reads through the properties; a null number throws here rather than returning false. A
     // 12-digit number fails.
     if(NumberAccept1.Length > 11) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"NumberAccept1(Телефонный номер №1)","PhoneNumberConfig(Конфигурация телефонных номеров)",11);
		 return false;
	   }
     if(NumberAccept2.Length > 11) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"NumberAccept2(Телефонный номер №2)","PhoneNumberConfig(Конфигурация телефонных номеров)",11);
		 return false;
	   }
     if(NumberAccept3.Length > 11) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"NumberAccept3(Телефонный номер №3)","PhoneNumberConfig(Конфигурация телефонных номеров)",11);
		 return false;
	   }
     if(NumberDspt.Length > 11) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"NumberDspt(Номер телефона диспетчера для кнопки Dispatcher)","PhoneNumberConfig(Конфигурация телефонных номеров)",11);
		 return false;
	   }
     if(NumberSOS.Length > 11) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"NumberSOS(Номер телефона диспетчера для кнопки SOS)","PhoneNumberConfig(Конфигурация телефонных номеров)",11);
		 return false;
	   }
     // Phone book names are shorter than the numbers: 8 characters, so "ABCDEFGHI" fails.
     if(Name1.Length > 8) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"Name1(Имя абонента 1)","PhoneNumberConfig(Конфигурация телефонных номеров)",8);
		 return false;
	   }
     if(Name2.Length > 8) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"Name2(Имя абонента 2)","PhoneNumberConfig(Конфигурация телефонных номеров)",8);
		 return false;
	   }
     if(Name3.Length > 8) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"Name3(Имя абонента 3)","PhoneNumberConfig(Конфигурация телефонных номеров)",8);
		 return false;
	   }
	   // Reached only when every checked field is within its limit; empty strings pass.
	   return true;
	  }
  }

}
