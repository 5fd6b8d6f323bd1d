namespace RALRIRO.A1 
{
	/// <summary>
	/// Lengths and positions of the framing levels. They are derived from each other, so changing
	/// LEVEL1_PACKET_LENGHT also changes the data block and Level3 sizes.
	/// </summary>
	public static class Const
	{
		#region Level 0 >>> PC <--> Server

		/// <summary>
		/// Длина посылки A1 Level0.
		/// Длина может меняться в зависимости от содержимого email сообщения.
		/// </summary>
		public const byte LEVEL0_PACKET_LENGTH = 160;
		
		/// <summary>
		/// Длина поля email.
		/// </summary>
		public const byte LEVEL0_EMAIL_LENGTH = 13;
		
		/// <summary>
		/// Позиция индикатора начала пользовательского сообщения.
		/// </summary>
		public const byte LEVEL0_START_INDICATOR_POSITION = 14;	
		
		#endregion

		#region Level 1 >>> Server <--> A1

		/// <summary>
		/// Позиция байта длины посылки.
		/// </summary>
		public const byte LEVEL1_LENGTH_POSITION = 2;	

		/// <summary>
		/// Позиция байта контрольной суммы.
		/// </summary>
		public const byte LEVEL1_CRC_POSITION = 7;		

		/// <summary>
		/// Фиксированная длина посылки Level1.
		/// </summary>
		public const byte LEVEL1_PACKET_LENGHT = 144;

		/// <summary>
		/// Фиксированная длина блока данных Level1.
		/// </summary>
		public const byte LEVEL1_DATA_BLOCK_LENGHT = LEVEL1_PACKET_LENGHT - 8;

		#endregion

		#region Level 3 - Application buffer

		/// <summary>
		/// Фиксированная длина данных Level3.
		/// </summary>
		public const byte LEVEL3_PACKET_LENGHT = (LEVEL1_DATA_BLOCK_LENGHT - 34);

		/// <summary>
		/// Позиция байта идентификатора сообщения Level3.
		/// </summary>
		public const byte LEVEL3_MESSAGEID_POSITION = 1;

		/// <summary>
		/// Позиция начала полезной нагрузки Level3.
		/// </summary>
		public const byte LEVEL3_DATA_BLOCK_POSITION = 3;

		/// <summary>
		/// Длина полезной нагрузки Level3.
		/// </summary>
		public const byte LEVEL3_DATA_BLOCK_LENGTH = (LEVEL3_PACKET_LENGHT - LEVEL3_DATA_BLOCK_POSITION);

		#endregion

		/// <summary>
		/// Ноль-символ.
		/// </summary>
		public const char ZERO_SYMBOL = '\0';

		/// <summary>
		/// Символ - индикатор начала данных пользователя.
		/// </summary>
		public const char START_INDICATOR_SYMBOL = '%';

		/// <summary>
		/// Максимально возможное значение долготы.
		/// </summary>
		public const int MAX_LONGITUDE = 108000000;

		/// <summary>
		/// Максимально возможное значение широты.
		/// </summary>
		public const int MAX_LATITUDE = 54000000;
	}
}
