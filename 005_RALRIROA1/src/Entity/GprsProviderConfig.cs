namespace RALRIRO.A1.Entity 
{
	/// <summary>
	/// Settings for the GPRS provider connection. The fields start empty so that Validate can read
	/// their lengths.
	/// </summary>
	public class GprsProviderConfig : CommonDescription
	{
		#region Private Fields

		private string initString;

		private string domain;

		#endregion


		#region Public Properties

		/// <summary>
		/// Строка инициализации GPRS подключения.
		/// </summary>
		public string InitString
		{
			get 
			{ 
				return this.initString; 
			}
			
			set 
			{ 
				this.initString = value; 
			}
		}

		/// <summary>
		/// Домен GPRS подключения.
		/// </summary>
		public string Domain
		{
			get 
			{ 
				return this.domain; 
			}
			
			set 
			{
				this.domain = value; 
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="GprsProviderConfig"/>.
		/// </summary>
		public GprsProviderConfig()
			: base()
		{
			this.initString = "";
			this.domain = "";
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

			// 50 and 25 are the largest lengths accepted. The first field that fails ends the
			// check and is the only one reported.
			if (this.InitString.Length > 50)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"InitString(Строка инициализации GPRS подключения)",
					"GprsProviderConfig(Настройки подключения к провайдеру GPRS)",
					50);
				return false;
			}

			if (this.Domain.Length > 25)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"Domain(Домен GPRS подключения)",
					"GprsProviderConfig(Настройки подключения к провайдеру GPRS)",
					25);
				return false;
			}

			return true;
		}

		#endregion
	}
}
