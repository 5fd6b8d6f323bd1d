namespace RALRIRO.A1.Entity 
{
	/// <summary>
	/// Unique per-device settings. The limits below count characters, not bytes.
	/// </summary>
	public class UniqueConfig : CommonDescription
	{
		#region Private Fields

		private string dispatcherID;

		private string password;

		private string tmpPassword;

		#endregion


		#region Public Properties

		/// <summary>
		/// Идентификатор диспетчерского центра.
		/// </summary>
		public string DispatcherID
		{
			get { return this.dispatcherID; }
			set { this.dispatcherID = value; }
		}

		/// <summary>
		/// Постоянный пароль для доступа к коммутатору.
		/// </summary>
		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		/// <summary>
		/// Временный пароль для доступа к коммутатору.
		/// </summary>
		public string TmpPassword
		{
			get { return this.tmpPassword; }
			set { this.tmpPassword = value; }
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="UniqueConfig"/>.
		/// </summary>
		public UniqueConfig()
			: base()
		{
			// The fields start as empty strings so that Validate can read .Length. A null set
			// later through a property will throw there instead of failing validation.
			this.dispatcherID = "";
			this.password = "";
			this.tmpPassword = "";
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

			// Checks run in order and return on the first failure, so only one error is reported
			// at a time.
			if (this.DispatcherID.Length > 4)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"DispatcherID(Идентификатор диспетчерского центра)",
					"UniqueConfig(Конфигурация уникальных параметров)",
					4);
				return false;
			}

			// The constant and the temporary password share the same limit of 8 characters.
			if (this.Password.Length > 8)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"Password(Постоянный пароль)",
					"UniqueConfig(Конфигурация уникальных параметров)",
					8);
				return false;
			}

			if (this.TmpPassword.Length > 8)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"TmpPassword(Временный пароль)",
					"UniqueConfig(Конфигурация уникальных параметров)",
					8);
				return false;
			}

			return true;
		}

		#endregion
	}
}
