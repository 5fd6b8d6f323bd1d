namespace RALRIRO.A1.Entity 
{
	/// <summary>
	/// SMS and e-mail addresses of the terminal. The limits are counted in characters of the stored
	/// strings.
	/// </summary>
	public class SmsAddrConfig : CommonDescription
	{
		#region Private Fields

		private string dsptEmailGprs;
		
		private string dsptEmailSMS;
		
		private string smsCentre;
		
		private string smsDspt;
		
		private string smsEmailGate;

		#endregion


		#region Public Properties

		/// <summary>
		/// Email адрес диспетчерского соединения Email-GPRS.
		/// </summary>
		public string DsptEmailGprs
		{
			get 
			{ 
				return this.dsptEmailGprs; 
			}
			
			set 
			{
				this.dsptEmailGprs = value; 
			}
		}

		/// <summary>
		/// Email адрес диспетчерского соединения Email-SMS.
		/// </summary>
		public string DsptEmailSMS
		{
			get 
			{ 
				return this.dsptEmailSMS; 
			}

			set 
			{ 
				this.dsptEmailSMS = value;
			}
		}

		/// <summary>
		/// Адрес SMS центра оператора.
		/// </summary>
		public string SmsCentre
		{
			get 
			{ 
				return this.smsCentre; 
			}
			
			set 
			{ 
				this.smsCentre = value; 
			}
		}

		/// <summary>
		/// Номер телефона диспетчера для SMS соединения.
		/// </summary>
		public string SmsDspt
		{
			get 
			{ 
				return this.smsDspt; 
			}

			set 
			{ 
				this.smsDspt = value; 
			}
		}

		/// <summary>
		/// Номер шлюза оператора(с учетом + и 8/7).
		/// </summary>
		public string SmsEmailGate
		{
			get 
			{ 
				return this.smsEmailGate; 
			}

			set 
			{ 
				this.smsEmailGate = value;
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="SmsAddrConfig"/>.
		/// </summary>
		public SmsAddrConfig()
			: base()
		{
		    // The fields start empty so that Validate can read .Length. A null set through a
		    // property will throw there.
		    this.dsptEmailGprs = "";
			this.dsptEmailSMS = "";
			this.smsCentre = "";
			this.smsDspt = "";
			this.smsEmailGate = "";
		}

		#endregion

		#region Validate Methods

		/// <summary>
		/// Проверяет корректность значений свойств данного экземпляра сущности.
		/// </summary>
		/// <param name="errorMessage">Сообщение об ошибке.</param>
		/// <returns><c>true</c> - если значения всех атрибутов сущности корректны, <c>false</c> - в противном случае.</returns>
		public override bool Validate(out string errorMessage)
		{
			errorMessage = string.Empty;

			// Each address has its own length limit. The first one exceeded ends the check, so
			// later fields are not reported.
			if (this.DsptEmailGprs.Length > 30)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"DsptEmailGprs(Email адрес диспетчера Email-GPRS)",
					"SmsAddrConfig(Конфигурация SMS адресов)",
					30);
				return false;
			}

			if (this.DsptEmailSMS.Length > 14)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"DsptEmailSMS(Email адрес диспетчера Email-SMS)",
					"SmsAddrConfig(Конфигурация SMS адресов)",
					14);
				return false;
			}

			// The three phone-number fields share the same limit of 11 characters.
			if (this.SmsCentre.Length > 11)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"SmsCentre(Адрес SMS центра оператора)",
					"SmsAddrConfig(Конфигурация SMS адресов)",
					11);
				return false;
			}

			if (this.SmsDspt.Length > 11)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"SmsDspt(Номер телефона диспетчера)",
					"SmsAddrConfig(Конфигурация SMS адресов)",
					11);
				return false;
			}

			if (this.SmsEmailGate.Length > 11)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"SmsEmailGate(Номер шлюза оператора)",
					"SmsAddrConfig(Конфигурация SMS адресов)",
					11);
				return false;
			}

			return true;
		}

		#endregion
	}
}
