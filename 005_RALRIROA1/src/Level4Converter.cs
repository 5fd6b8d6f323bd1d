namespace RALRIRO.A1
{
	#region Using Directives

	using System;
	using System.Text;

	#endregion


	/// <summary>
	/// Класс для преобразования типов и структур данных.
	/// </summary>
	public static class Level4Converter
	{
		#region ByteArray to short types

		/// <summary>
		/// Получает значение типа ushort из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		public static UInt16 BytesToUShort(Byte[] source, int startIndex)
		{
			// The cast keeps only the low 16 bits of the big-endian pair, so a lone last byte
			// reads as its plain value.
			return (UInt16)ToInt16(source, startIndex);
		}

		/// <summary>
		/// Получает значение типа short из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		public static Int16 BytesToShort(Byte[] source, int startIndex)
		{
			// Casting to Int16 turns a first byte of 0x80 or more into a negative value, e.g. 0xFF
			// 0xFE gives -2.
			return (Int16)ToInt16(source, startIndex);
		}

		/// <summary>
		/// Получает значение типа int32 из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		internal static Int32 ToInt16(Byte[] source, int startIndex)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}

			if (source.Length == 0)
			{
				throw new ArgumentException("source", "Передан пустой массив байт source");
			}

			// Only the start has to lie inside the array; the next byte may be missing, and that
			// case is handled below.
			if ((startIndex < 0) || (startIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("startIndex", "startIndex должен быть больше или равен нулю и меньше длины массива source");
			}
			// ----------------------------------------------

			Int32 res0 = 0;
			Int32 res1 = 0;

			// The value is big-endian: bytes 0x12 0x34 give 0x1234. When only one byte remains it
			// fills the low byte and the high byte stays zero.
			if (startIndex + 1 < source.Length)
			{
				res0 = source[startIndex];
				res1 = source[startIndex + 1];
			}
			else
			{
				res1 = source[startIndex];
			}


			// Both parts are at most 0xFF, so the result always fits in 0..0xFFFF.
			return (res0 << 8) | res1;
		}

		/// <summary>
		/// Получает значение типа int из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		public static Int32 BytesToInt(Byte[] source, int startIndex)
		{
			return (Int32)ToInt32(source, startIndex);
		}

		/// <summary>
		/// Получает значение типа uint из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		public static UInt32 BytesToUInt(Byte[] source, int startIndex)
		{
			return (UInt32)ToInt32(source, startIndex);
		}

		/// <summary>
		/// Получает значение типа int64 из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		internal static Int64 ToInt32(Byte[] source, int startIndex)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}

			if (source.Length == 0)
			{
				throw new ArgumentException("source", "Передан пустой массив байт source");
			}

			if ((startIndex < 0) || (startIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("startIndex", "startIndex должен быть больше или равен нулю и меньше длины массива source");
			}
			// ----------------------------------------------

			Int32 r1 = 0;
			Int32 r0 = 0;

			// Four bytes are read only when at least three follow the start; otherwise only the
			// single byte at startIndex is used, and the bytes between it and the end are ignored.
			if (startIndex + 2 < source.Length)
			{
				r1 = ToInt16(source, startIndex);
				r0 = ToInt16(source, startIndex + 2);
			}
			else
			{
				r0 = source[startIndex];
			}

			// Bytes 0x01 0x02 0x03 0x04 give 0x01020304. The mask keeps the low half from
			// spreading into the upper 16 bits.
			return r1 << 16 | (r0 & 0xFFFF);
		}

		#endregion


		#region Short types to Byte Array

		/// <summary>
		/// Записывает значение типа ushort в массив байт.
		/// </summary>
		/// <param name="value">Значение для записи.</param>
		public static Byte[] UShortToBytes(UInt16 value)
		{
			Byte[] res = new Byte[2];
			// High byte first, which matches the big-endian order that ToInt16 reads.
			res[0] = (Byte)(value >> 8);
			res[1] = (Byte)value;

			return res;
		}

		/// <summary>
		/// Записывает значение типа short в массив байт.
		/// </summary>
		/// <param name="value">Значение для записи.</param>
		public static Byte[] ShortToBytes(Int16 value)
		{
			Byte[] res = new Byte[2];
			// The arithmetic shift keeps the sign, and the cast to Byte drops it again, so -2 is
			// written as 0xFF 0xFE.
			res[0] = (Byte)(value >> 8);
			res[1] = (Byte)value;

			return res;
		}

		/// <summary>
		/// Записывает значение типа int в массив байт.
		/// </summary>
		/// <param name="value">Значение для записи.</param>
		public static Byte[] IntToBytes(Int32 value)
		{
			// The two 16-bit halves are written high half first: 0x01020304 becomes 01 02 03 04,
			// the same order ToInt32 reads.
			Byte[] r1 = UShortToBytes((UInt16)(value >> 16));
			Byte[] r0 = UShortToBytes((UInt16)value);

			Byte[] res = new Byte[4];

			res[0] = r1[0];
			res[1] = r1[1];
			res[2] = r0[0];
			res[3] = r0[1];

			return res;
		}

		/// <summary>
		/// Записывает значение типа uint в массив байт.
		/// </summary>
		/// <param name="value">Значение для записи.</param>
		public static Byte[] UIntToBytes(UInt32 value)
		{
			Byte[] r1 = UShortToBytes((UInt16)(value >> 16));
			Byte[] r0 = UShortToBytes((UInt16)value);

			Byte[] res = new Byte[4];

			res[0] = r1[0];
			res[1] = r1[1];
			res[2] = r0[0];
			res[3] = r0[1];

			return res;
		}

		#endregion


		#region ByteArray to String

		/// <summary>
		/// Получает строку типа string из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		/// <param name="length">Длина строки.</param>
		public static string BytesToString(Byte[] source, int startIndex, int length)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}

			if ((startIndex < 0) || (startIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("startIndex", "Для параметра startIndex должны выполняться условия: (startIndex >= 0) && (startIndex < source.Length)");
			}

			// endIndex must be strictly less than source.Length, so the field can never reach the
			// last byte of the buffer.
			Int32 endIndex = startIndex + length;
			if ((length <= 0) || (endIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("length", "Для параметра length должны выполняться условия: (length > 0) && (startIndex + length < source.Length)");
			}
			// ----------------------------------------------

			StringBuilder text = new StringBuilder();
			for (int i = startIndex; i < endIndex; i++)
			{
				// Bytes are read as Windows-1251 through Util, so Cyrillic bytes of 192 and above
				// become the matching letters.
				char symbol = Util.ConvertAsciiWin1251ToChar(source[i]);

				// A zero byte ends the string early; whatever follows it in the field is ignored.
				if (symbol == Const.ZERO_SYMBOL)
				{
					break;
				}

				text.Append(symbol);
			}

			return text.ToString();
		}

		#endregion


		#region String to ByteArray

		/// <summary>
		/// Записывает строку типа string в массив байт.
		/// </summary>
		/// <param name="value">Значение для записи.</param>
		/// <param name="maxLength">Максимальная длина строки (с учетом завершающего нуля).</param>
		public static Byte[] StringToBytes(string value, int maxLength)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (value == null)
			{
				throw new ArgumentNullException("value", "Не передана строка value");
			}

			if (maxLength <= 0)
			{
				throw new ArgumentOutOfRangeException("maxLength", "Параметр maxLength должен быть больше нуля");
			}
			// ----------------------------------------------

			byte[] result = new Byte[maxLength];

			// The result has maxLength bytes. A shorter string leaves the bytes past it zero, which
			// acts as the terminator; a longer one is cut to maxLength.
			for (int i = 0; i < Math.Min(value.Length, maxLength); i++) 
			{
				result[i] = Util.ConvertCharToAsciiWin1251(value[i]);
			}
			return result;
		}

		#endregion


		#region ByteArray to PhoneNumber

		/// <summary>
		/// Получает телефонный номер из массива байт.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="startIndex">Начальный индекс.</param>
		/// <param name="length">Длина поля телефонного номера.</param>
		public static string BytesToTelNumber(Byte[] source, int startIndex, int length)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}
			
			if ((startIndex < 0)  || (startIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("startIndex", "Для параметра startIndex должны выполняться условия: (startIndex >= 0) && (startIndex < source.Length)");
			}

			int endIndex = startIndex + length;

			if ((length <= 0)  || (endIndex >= source.Length))
			{
				throw new ArgumentOutOfRangeException("length", "Для параметра length должны выполняться условия: (length > 0) && (startIndex + length < source.Length)");
			}
			// ----------------------------------------------

			string number = "";

			// The loop counts nibbles, not bytes: byte k holds nibbles 2k (high) and 2k+1 (low).
			for (int i = startIndex << 1; i < endIndex << 1; i++)
			{
				byte digit = GetPhoneNumberSymbol(source, i);

				// Nibble values 13 to 15 end the number. The encoder writes 13 for ';' and 15 for
				// the padding.
				if (digit >= 13)
				{
					break;
				}

				switch (digit)
				{
					case 10:
						{
							number += "+";
							break;
						}

					case 11:
						{
							number += "*";
							break;
						}

					case 12:
						{
							number += "#";
							break;
						}

					default:
						{
							// Values 0 to 9 are written out as decimal digits.
							number += digit.ToString();
							break;
						}
				}
			}

			return number; 
		}

		/// <summary>
		/// Получает символ телефонного номера по указанному индексу в буфере данных с учетом выравнивания.
		/// </summary>
		/// <param name="source">Массив байт с данными.</param>
		/// <param name="index">Индекс символа в буфере данных.</param>
		internal static byte GetPhoneNumberSymbol(byte[] source, int index)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null || source.Length == 0)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}

			// The bound is twice the array length because the index counts nibbles. The message
			// text gives the byte bound instead.
			if ((index < 0) || (index >= (source.Length << 1)))
			{
				throw new ArgumentOutOfRangeException("index", "Для параметра index должны выполняться условия: (index >= 0) && (index < source.Length)");
			}
			// ----------------------------------------------

			if ((index & 1) != 0)
			{
				return (byte)(source[(index >> 1)] & 0x0f);
			}

			return (byte)(source[(index >> 1)] >> 4);
		}

		#endregion


		#region PhoneNumber to ByteArray

		/// <summary>
		/// Записывает телефонный номер в массив байт.
		/// </summary>
		/// <param name="phoneNumber">Номер телефона.</param>
		/// <param name="maxLength">Максимальная длина поля телефонного номера (с учетом завершающих байт).</param>
		public static byte[] TelNumberToBytes(string phoneNumber, int maxLength)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (phoneNumber == null)
			{
				throw new ArgumentNullException("phoneNumber", "Не передан телефонный номер");
			}

			if (maxLength <= 0)
			{
				throw new ArgumentOutOfRangeException("maxLength", "maxLength должен быть больше нуля");
			}
			// ----------------------------------------------

			Byte[] res = new Byte[maxLength];

			int dataIndex = 0;
			// Two nibbles are kept back for the ';' and '\0' markers. For example, maxLength 8
			// gives 16 nibbles, of which at most 14 carry digits.
			int maxIndex = (maxLength << 1) - 2;

			for (; dataIndex < phoneNumber.Length && dataIndex < maxIndex; dataIndex++)
			{
				WriteTelNumberSymbol(phoneNumber[dataIndex], res, dataIndex); 
			}

			// The ';' (13) marks the end of the number for BytesToTelNumber. The '\0' (15) fills
			// the next nibble, and untouched bytes stay zero.
			WriteTelNumberSymbol(';', res, dataIndex);
			dataIndex++;
			WriteTelNumberSymbol('\0', res, dataIndex);
			return res;
		}

		/// <summary>
		/// Записывает указанный символ телефонного номера по указанному индексу в буфере данных с учетом выравнивания.
		/// </summary>
		/// <param name="symbol">Исходный символ.</param>
		/// <param name="result">Выходной буфер данных.</param>
		/// <param name="index">Индекс в буфере данных.</param>
		private static void WriteTelNumberSymbol(char symbol, byte[] result, int index)
		{
			// 0xFF means the symbol is not mapped. Such a symbol writes nothing, so its nibble
			// keeps its earlier value, which is zero in a fresh buffer.
			byte iR = 0xff;

			switch (symbol)
			{
				case '+':
					{
						iR = 10;
						break;
					}
				case '*':
					{
						iR = 11;
						break;
					}
				case '#':
					{
						iR = 12;
						break;
					}
				case '\0':
					{
						iR = 15;
						break;
					}
				case ';':
					{
						iR = 13;
						break;
					}
				default:
					{
						// Only ASCII '0' to '9' count as digits. The cast to byte drops the high
						// byte of the char first, so any other character is skipped.
						if (((byte)symbol >= 48) && ((byte)symbol <= 57))
						{
							iR = (byte)((byte)symbol - 48);
						}

						break;
					}
			}

			if (iR < 16)
			{
				// The other nibble of the byte is kept, so neighbouring symbols do not overwrite
				// each other.
				if ((index & 1) != 0)
				{ 
					result[(index >> 1)] = (byte)((result[(index >> 1)] & 0xf0) | (iR & 0x0f));
				}
				else
				{
					result[(index >> 1)] = (byte)((result[(index >> 1)] & 0x0f) | ((iR & 0x0f) << 4)); 
				}
			}
		}

		#endregion
	}
}
