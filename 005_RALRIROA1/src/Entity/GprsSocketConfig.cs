namespace RALRIRO.A1.Entity
{

  ///<summary>
  ///8.2.2(Настройки socket GPRS)
  ///</summary>
  ///<remarks>
  ///Сущность представляет собой настройки  socket GPRS.
  ///</remarks>
  public class GprsSocketConfig : CommonDescription
  {
     //сервер
     private string server;
     ///<summary>
     ///сервер
     ///</summary>
     ///<remarks>
     ///IP адрес или DNS-имя конечного сервера, по которому будет осуществляться доступ к серверу. 
     ///(До 20 символов
     ///1-20 символы: строка (string) 
     ///нуль символ (\0) окончания строки
     ///)
     ///</remarks>
     public string Server
     {

        get { return server; }
        set { server = value; }
     }  

     //порт
     private ushort port;
     ///<summary>
     ///порт
     ///</summary>
     ///<remarks>
     ///(1-5 символы: целое беззнаковое (unsigned short))
     ///</remarks>
     public ushort Port
     {

        // As a ushort, the port covers the full 0 to 65535 range, so it needs no length check.
        get { return port; }
        set { port = value; }
     }  

	  ///<summary>
	  ///Конструктор класса
	  ///</summary>
	  public GprsSocketConfig()
	  {
		//сервер
		server="";
	  }
   
   /// <summary>
   /// Only the server name is checked. Its limit is 20 characters, shorter than the 25 allowed for
   /// the FTP server.
   /// </summary>
   public override bool Validate(out string errorMessage)
   {
     errorMessage = string.Empty;
     if(server.Length > 20) 
	   {
		 errorMessage="A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.";
		 errorMessage=string.Format(errorMessage,"server(сервер)","GprsSocketConfig(Настройки socket GPRS)",20);
		 return false;
	   }
	   // Returned for any server name of up to 20 characters, including an empty one.
	   return true;
	  }
  }

}
