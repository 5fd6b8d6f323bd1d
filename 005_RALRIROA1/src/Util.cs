namespace RALRIRO.A1
{
	#region Using Directives

	using System;
	using System.Text;
	using RALRIRO.A1.Entity;

	#endregion


	/// <summary>
	/// Вспомогательные функции.
	/// </summary>
	public static class Util
	{
		#region Level 1

		/// <summary>
		/// Поиск начала сообщения Level1 формата.
		/// </summary>
		/// <param name="source">Буфер данных.</param>
		/// <param name="positionBegin">Позиция начала посылки.</param>
		public static bool FindMessageStart(byte[] source, out int positionBegin)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}
			// ----------------------------------------------

			bool findBegin = false;
			positionBegin = -1;

			for (int i = 0; i < source.Length - 1; i++)
			{
				// The start of a message is the first pair of '%' characters; only its position is
				// returned. An array of fewer than 2 bytes gives false.
				if ((source[i] == '%') && (source[i + 1] == '%'))
				{
					findBegin = true;
					positionBegin = i;
					break;
				}
			}

			return findBegin;
		}

		/// <summary>
		/// Вычисляет контрольную сумму сообщения Level1 формата.
		/// </summary>
		/// <param name="source">Буфер данных.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		/// <param name="length">Длина сообщения.</param>
		internal static byte CalculateLevel1CRC(byte[] source, int startIndex, int length)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null || source.Length == 0)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}

			if ((startIndex < 0) || (startIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("startIndex", "Для параметра startIndex должны выполняться условия: (startIndex >= 0) && (startIndex < source.Length)");
			}

			int endIndex = startIndex + length;
			if ((length <= 0) || (endIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("length", "Для параметра length должны выполняться условия: (length > 0) && (startIndex + length < source.Length)");
			}
			// ----------------------------------------------

			int checkSumm = 0;

			// The loop includes endIndex, so it sums length + 1 bytes and skips the CRC byte at
			// its fixed position in the buffer, not relative to startIndex.
			for (int i = startIndex; i <= endIndex; i++)
			{
				if (i != Const.LEVEL1_CRC_POSITION)
				{
					checkSumm = checkSumm + source[i];

					checkSumm &= 0xFF;
				}
			}

			// The 8-bit sum is shifted right by 2, so the result is always in 0..63 and fits one
			// 6-bit symbol.
			checkSumm >>= 2;
			checkSumm &= 0xFF;
			
			return (byte)checkSumm;
		}
		#endregion

		#region Level 3

		/// <summary>
		/// Возвращает область данных полезной нагрузки Level3 для A1 команд.
		/// </summary>
		/// <param name="source">Исходный массив.</param>
		public static string GetStringFromByteArray(byte[] source)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < source.Length; i++)
			{
				// Each byte becomes the char with the same code, with no code page applied.
				sb.Append((char)(source[i]));
			}

			return sb.ToString();
		}


		/// <summary>
		/// Выравнивает и записывает информацию атрибута по указанной позиции в команде A1.
		/// </summary>
		/// <param name="sourceAttribute">Массив источник.</param>
		/// <param name="destinationCommand">Команда получатель.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		/// <param name="alignLength">Выравнивающая длина.</param>
		internal static void FillCommandAttribute(byte[] sourceAttribute, byte[] destinationCommand, int startIndex, int alignLength)
		{
			// Проверки входных данных
			// ----------------------------------------------

			if (sourceAttribute == null)
			{
				throw new ArgumentNullException("sourceAttribute", "Не передан массив байт sourceAttribute");
			}

			if (destinationCommand == null || destinationCommand.Length == 0)
			{
				throw new ArgumentNullException("destinationCommand", "Не передан массив байт destinationCommand");
			}

			if ((startIndex < 0) || (startIndex >= destinationCommand.Length))
			{
				throw new ArgumentOutOfRangeException("startIndex", "Для параметра startIndex должны выполняться условия: (startIndex >= 0) && (startIndex < destinationCommand.Length)");
			}

			// Short sources are padded with zeros up to alignLength and longer ones are cut. The
			// field may not end on the last byte of the command.
			if ((alignLength <= 0) || (startIndex + alignLength >= destinationCommand.Length))
			{
				throw new ArgumentOutOfRangeException("alignLength", "Для параметра alignLength должны выполняться условия: (alignLength > 0) && (startIndex + alignLength < destinationCommand.Length)");
			}
			// ----------------------------------------------

			byte[] alignedData = new Byte[alignLength];
			
			// Выравниваем длину выходных данных
			Array.Copy(sourceAttribute, 0, alignedData, 0, Math.Min(alignLength, sourceAttribute.Length));
			
			// Записываем в результирующий массив
			Array.Copy(alignedData, 0, destinationCommand, startIndex, alignLength);
		}
		#endregion

		#region Level 4

		/// <summary>
		/// Преобразует код символа Ansi Windows 1251 в его фактическое двухбайтовое значение.
		/// </summary>
		/// <param name="code">Код символа.</param>
		public static char ConvertAsciiWin1251ToChar(byte code)
		{
			char res;
			
			// Below 192 the code is taken as Latin-1, except for 168 and 184 (Ё and ё). From 192
			// to 255 it maps to U+0410..U+044F, e.g. 192 becomes 'А'.
			if (code < 192)
			{
				switch (code)
				{
					case 168:
						{
							res = 'Ё';
							break;
						}
					case 184:
						{
							res = 'ё';
							break;
						}
					default:
						{
							res = Convert.ToChar(code);
							break;
						}
				}
			}
			else
			{         
				res = Convert.ToChar(code + 1040 - 192);
			}

			return res;
		}


		/// <summary>
		/// Возвращает код ASCII символа.
		/// </summary>
		/// <param name="symbol">Symbol to convert.</param>
		public static byte ConvertCharToAsciiWin1251(char symbol)
		{

			// Ё (1025) and ё (1105) are written as Е and е, so the conversion does not round-trip
			// with ConvertAsciiWin1251ToChar for these letters.
			if (symbol == 1025)
			{
				symbol = 'Е';
			}
			else
			{
				if (symbol == 1105)
				{
					symbol = 'е';
				}
			}

			byte result;

			// Chars below 256 are written as their Latin-1 value. Other Cyrillic letters move to
			// 192..255, and everything else becomes '?'.
			if (symbol < 256)
			{
				result = Convert.ToByte(symbol);
			}
			else
			{
				if ((symbol >= 0x0410) && (symbol <= 0x044f))
				{
					result = (byte)(192 + symbol - 1040);
				}
				else
				{
					result = Convert.ToByte('?');
				}
			}

			return result;
		}
		#endregion

		#region Level Util functions

		/// <summary>
		/// Получает маску для всех зон.
		/// </summary>
		/// <param name="entryFlag">Флаг срабатывания сигнала при по входу в зону.</param>
		/// <param name="exitFlag">Флаг срабатывания сигнала при по выходу из зоны.</param>
		/// <param name="inFlag">Флаг срабатывания сигнала при по нахождении в зоне.</param>
		/// <param name="OutFlag">Флаг срабатывания сигнала при по нахождении вне зоны.</param>
		public static byte GetMaskForZone(byte entryFlag, byte exitFlag, byte inFlag, byte OutFlag)
		{
			byte result = 0;

			if (entryFlag != 0)
			{
				result = 0x01;
			}

			// The result starts at 0, so clearing a bit changes nothing. Each nonzero flag sets
			// its own bit: entry 1, exit 2, inside 4, outside 8.
			if (exitFlag == 0)
			{
				result &= 0xFD;
			}
			else
			{
				result |= 0x02;
			}

			if (inFlag == 0)
			{
				result &= 0xFB;
			}
			else
			{
				result |= 0x04;
			}

			if (OutFlag == 0)
			{
				result &= 0xF7;
			}
			else
			{
				result |= 0x08;
			}
			return result;
		}
		#endregion

		#region Calculate Checksum

		/// <summary>
		/// Вычисляет контрольную сумму конфигурации зон.
		/// </summary>
		/// <param name="zoneConfig">Конфигурация зон.</param>
		internal static int CalculateZoneConfigCRC(ZoneConfig zoneConfig) 
		{
			int result = 0;
			foreach (Zone zone in zoneConfig.ZoneList)
			{
				foreach (ZonePoint point in zone.Points)
				{
					// Both coordinates are added before the modulo, so very large values could
					// overflow int before the remainder is taken.
					result = (result + point.Latitude + point.Longitude) % 32001111;
				}
			}

			return result;

		}
		#endregion

		#region DateTime conversions

		/// <summary>
		/// Переводит время в UNIX формат.
		/// </summary>
		/// <param name="time">Дата и время.</param>
		public static int ToUnixTime(DateTime time)
		{
			// The DateTime Kind is ignored, so the caller's local time is treated as UTC. Dates
			// after 2038 overflow the int cast.
			DateTime begin = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			return (int)Math.Floor((time - begin).TotalSeconds);
		}

		/// <summary>
		/// Получает время из UNIX формата.
		/// </summary>
		/// <param name="unixTime">Время в UNIX формате.</param>
		public static DateTime FromUnixTime(int unixTime)
		{
			DateTime begin = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			return begin.AddSeconds(unixTime);
		}
		#endregion


		#region EventMask bits functions

		/// <summary>
		/// Проверяет установлен ли бит в указанной маске по указанному индексу.
		/// </summary>
		/// <param name="mask">Маска.</param>
		/// <param name="bitIndex">Индекс бита.</param>
		public static bool IsBitSetInMask(UInt16 mask, Byte bitIndex)
		{
			// A bitIndex of 16 or more gives a filter of 0 after the cast, so the result is false.
			UInt16 filter = (UInt16)(0x0001 << bitIndex);

			if ((filter & mask) == 0)
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
