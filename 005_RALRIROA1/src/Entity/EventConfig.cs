/*
 * Holds the event configuration as get/set properties over private fields, with defaults set in
 * the constructor and range checks in Validate. Setters accept any value, so ranges are enforced
 * only when Validate runs. Validate tests the fields in a fixed order and stops at the first
 * failure, returning false with a formatted message that names the attribute and its allowed
 * range.
 */
namespace RALRIRO.A1.Entity 
{
	public class EventConfig : CommonDescription
	{
		#region Private Fields

		/// <summary>
		/// Validate places no bound on this value, so the full sbyte range from -128 to 127 passes.
		/// </summary>
		private sbyte speedChange;

		private ushort courseBend;

		private ushort distance1;

		private ushort distance2;

		/// <summary>
		/// The constructor allocates 32 entries; Validate rejects a longer array but accepts a
		/// shorter one.
		/// </summary>
		private ushort[] eventMask;

		private ushort minSpeed;

		private ushort timer1;

		private ushort timer2;

		private ushort gprsEmail;

		#endregion


		#region Public Properties

		/// <summary>
		/// Изменение скорости.
		/// </summary>
		public sbyte SpeedChange
		{
			get { return this.speedChange; }
			set { this.speedChange = value; }
		}

		/// <summary>
		/// Отклонение от курса.
		/// </summary>
		public ushort CourseBend
		{
			get { return this.courseBend; }
			set { this.courseBend = value; }
		}

		/// <summary>
		/// Дистанция №1.
		/// </summary>
		public ushort Distance1
		{
			get { return this.distance1; }
			set { this.distance1 = value; }
		}

		/// <summary>
		/// Дистанция №2.
		/// </summary>
		public ushort Distance2
		{
			get { return this.distance2; }
			set { this.distance2 = value; }
		}

		/// <summary>
		/// Массив масок событий.
		/// </summary>
		public ushort[] EventMask
		{
			get { return this.eventMask; }
			set { this.eventMask = value; }
		}

		/// <summary>
		/// Минимальное значение скорости для событий "Стоянка/Движение в двигателем".
		/// </summary>
		public ushort MinSpeed
		{
			get { return this.minSpeed; }
			set { this.minSpeed = value; }
		}

		/// <summary>
		/// Таймер №1.
		/// </summary>
		public ushort Timer1
		{
			get { return this.timer1; }
			set { this.timer1 = value; }
		}

		/// <summary>
		/// Таймер №2.
		/// </summary>
		public ushort Timer2
		{
			get { return this.timer2; }
			set { this.timer2 = value; }
		}

		/// <summary>
		/// Email адрес получателя GPRS-почты.
		/// </summary>
		public ushort GprsEmail
		{
			get { return this.gprsEmail; }
			set { this.gprsEmail = value; }
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="EventConfig"/>.
		/// </summary>
		public EventConfig()
			: base()
		{
			// These defaults let a fresh instance pass Validate: 1 is the lowest allowed
			// CourseBend, 100 is the minimum for both distances, and MinSpeed and SpeedChange stay
			// 0.
			this.courseBend = 1;
			this.distance1 = 100;
			this.distance2 = 100;
			this.eventMask = new ushort[32];
			// 0x3C is 60 and 0x258 is 600; both meet the Timer minimum of 1.
			this.timer1 = 0x3C;
			this.timer2 = 0x258;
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
			// Set first so the success path returns an empty message rather than leaving the out
			// parameter unassigned.
			errorMessage = string.Empty;

			if (this.CourseBend < 1 || this.CourseBend > 100)
			{
				errorMessage = string.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
					"CourseBend(Отклонение от курса)",
					"EventConfig(Конфигурация событий)",
					1,
					100);
				return false;
			}

			// Only the lower bound needs testing, because a ushort cannot exceed the 65535 named
			// in the message.
			if (this.Distance1 < 100)
			{
				errorMessage = string.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
					"Distance1(Дистанция №1)",
					"EventConfig(Конфигурация событий)",
					100,
					65535);
				return false;
			}

			if (this.Distance2 < 100)
			{
				errorMessage = string.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
					"Distance2(Дистанция №2)",
					"EventConfig(Конфигурация событий)",
					100,
					65535);
				return false;
			}
			
			// A null EventMask, which the setter allows, makes this line throw a
			// NullReferenceException instead of returning false.
			if (this.EventMask.Length > 32)
			{
				errorMessage = string.Format("A1_9. Длина значения атрибута {0} сущности {1} не может быть больше {2}.",
					"EventMask(Массив масок событий)",
					"EventConfig(Конфигурация событий)",
					32);
				return false;
			}

			// The allowed range is 0 to 250, so 250 passes and 251 fails.
			if (this.MinSpeed > 250)
			{
				errorMessage = string.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
					"MinSpeed(Минимальное значение скорости)",
					"EventConfig(Конфигурация событий)",
					0,
					250);
				return false;
			}

			// Since the field is a ushort, 0 is the only value that fails this check.
			if (this.Timer1 < 1)
			{
				errorMessage = string.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
					"Timer1(Таймер №1)",
					"EventConfig(Конфигурация событий)",
					1,
					65535);
				return false;
			}

			if (this.Timer2 < 1)
			{
				errorMessage = string.Format("A1_11. Значение атрибута {0} сущности {1} должно быть в диапазоне от {2} до {3}.",
					"Timer2(Таймер №2)",
					"EventConfig(Конфигурация событий)",
					1,
					65535);
				return false;
			}

			return true;
		}

		#endregion
	}
}
