namespace RALRIRO.A1
{
	#region Using Directives

	using System;
	using System.Text;

	#endregion


	/// <summary>
	/// Конвертер основных преобразований Level1.
	/// </summary>
	/// <remarks>
	/// Используется в коде подпрограмм для преобразования символов в числа, для упаковки и распаковки 3-х байтной посылки.
	/// </remarks>
	public static class Level1Converter
	{
		/// <summary>
		/// Код ASCII символа 'A'.
		/// </summary>
		private static readonly byte ASCII_CODE_A = Convert.ToByte('A');

		/// <summary>
		/// Конвертирует строку в массив байт.
		/// </summary>
		/// <param name="source">Исходная строка.</param>
		public static byte[] StringToByteArray(string source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передана строка source");
			}

			byte[] res = new Byte[source.Length];
			// Convert.ToByte throws on any character above 255.
			for (int i = 0; i < source.Length; i++)
			{
				res[i] = Convert.ToByte(source[i]);
			}

			return res;
		}

		/// <summary>
		/// Преобразует массив байт в строку.
		/// </summary>
		/// <param name="source">Исходный массив.</param>
		public static string BytesToString(byte[] source)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}
			// ----------------------------------------------

			StringBuilder resS = new StringBuilder();
			
			for (int i = 0; i < source.Length; i++)
			{
				// Each byte is decoded from its 6-bit symbol to its value, and that value is used
				// as a char code, so the result holds codes 0 to 63.
				resS.Append(Convert.ToChar(SymbolToValue(source[i])));
			}

			return resS.ToString();
		}

		/// <summary>
		/// Декодирование массива 136-байтного блока данных в 102-ух байтный массив.        
		/// </summary>
		/// <param name="dataBlock">136-байтный блок данных.</param>        
		/// <returns></returns>
		public static byte[] Decode6BitTo8(byte[] dataBlock)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (dataBlock == null)
			{
				throw new ArgumentNullException("dataBlock", "Не передан массив байт dataBlock");
			}

			// The block is 136 symbols in 34 groups of 4. Each group decodes to 3 bytes, giving
			// 102.
			if (dataBlock.Length != Const.LEVEL1_DATA_BLOCK_LENGHT)
			{
				throw new ArgumentException("dataBlock", "Длина переданного массива dataBlock (" + dataBlock.Length + ") не соответсвует требуемой длине - " + Const.LEVEL1_DATA_BLOCK_LENGHT);
			}
			// ----------------------------------------------


			byte[] resArray = new byte[Const.LEVEL1_DATA_BLOCK_LENGHT - 34];

			byte b0, b1, b2, bb0, bb1, bb2, bbb0, bbb1, bbb2, bbb3;
			int count = 34;

			for (int i = 0; i < count; i++)
			{
				int index = 4 * i;
				bbb0 = SymbolToValue(dataBlock[index]);
				bbb1 = SymbolToValue(dataBlock[index + 1]);
				bbb2 = SymbolToValue(dataBlock[index + 2]);
				bbb3 = SymbolToValue(dataBlock[index + 3]);

				// Выбираем шесть бит для первого байта
				b0 = (byte)(bbb0 << 2);

				// Выбираем шесть бит для второго байта
				b1 = (byte)(bbb1 << 2);
				
				// Выбираем шесть бит для третьего байта
				b2 = (byte)(bbb2 << 2);
				
				// берем два последних бита последнего символ (123456) и двигаем их к началу (345600)
				bb0 = (byte)(bbb3 << 6);
				// двигаем обратно (000056)
				bb0 = (byte)(bb0 >> 6);

				// берем следующие два бита и двигаем их к началу (456000)
				bb1 = (byte)(bbb3 << 4);
				// двигаем обратно (000045)
				bb1 = (byte)(bb1 >> 6);

				// берем следующие два бита и двигаем их к началу (560000)
				bb2 = (byte)(bbb3 << 2);
				// двигаем обратно (000054)
				bb2 = (byte)(bb2 >> 6);

				// суммируем полученные значения
				b0 = (byte)(b0 + bb0);
				b1 = (byte)(b1 + bb1);
				b2 = (byte)(b2 + bb2);

				resArray[i * 3] = (byte)(b0 & 0xFF);
				resArray[(i * 3) + 1] = (byte)(b1 & 0xFF);
				resArray[(i * 3) + 2] = (byte)(b2 & 0xFF);
			}

			return resArray;
		}

		/// <summary>
		/// Кодирование массива 102-байтного блока данных в 136-ти байтный массив.
		/// </summary>
		/// <param name="source">102-байтный блок данных.</param>
		/// <returns></returns>
		public static byte[] Encode8BitTo6(byte[] source)
		{
			// Проверки входных данных
			// ----------------------------------------------
			if (source == null)
			{
				throw new ArgumentNullException("source", "Не передан массив байт source");
			}

			// 102 bytes form 34 groups of 3, and each group becomes 4 symbols: 136.
			if (source.Length != Const.LEVEL1_DATA_BLOCK_LENGHT - 34)
			{
				throw new ArgumentException("source", "Длина переданного массива source (" + source.Length + ") не соответсвует требуемой длине - " + (Const.LEVEL1_DATA_BLOCK_LENGHT - 34));
			}
			// ----------------------------------------------

			byte[] resArray = new byte[Const.LEVEL1_DATA_BLOCK_LENGHT];

			for (int i = 0; i < 34; i++)
			{
				byte bb0 = 0, bb1 = 0, bb2 = 0, bbb = 0;
				int index = 3 * i;
				byte b0 = source[index], b1 = source[index + 1], b2 = source[index + 2];

				// Выбираем первые шесть бит байта
				bb0 = (byte)(b0 >> 2);
				
				// Выбираем первые шесть бит второго байта
				bb1 = (byte)(b1 >> 2);

				// Выбираем первые шесть бит третьего байта
				bb2 = (byte)(b2 >> 2);

				// обнуляем первые 2 бита 1-го байта, останется 000056
				b0 = (byte)(b0 << 6);
				// возвращем на место, получится 560000
				b0 = (byte)(b0 >> 6);

				// обнуляем первые 2 бита 2-го байта, останется 000056
				b1 = (byte)(b1 << 6);
				// выделяем биты, чтоб их соединить с битами 1-го байта, <BB1> = 00BB000056 (56 биты 1 байта)
				b1 = (byte)(b1 >> 4);
				
				// обнуляем первые 4 бита 3-го байта, останется 000056
				b2 = (byte)(b2 << 6);
				// выделяем биты, чтоб их соединить с битами 1-го байта, <BB2> = 00CCDD0056 (56 биты 1 байта)
				b2 = (byte)(b2 >> 2);

				// объединяем итоговое значение <BBB> = 00CCDD5600 + 00BB005600 + 0000565600
				bbb = (byte)(b0 + b1 + b2);
				
				resArray[i * 4] = ValueToSymbol(bb0);
				resArray[(i * 4) + 1] = ValueToSymbol(bb1);
				resArray[(i * 4) + 2] = ValueToSymbol(bb2);
				resArray[(i * 4) + 3] = ValueToSymbol(bbb);
			}

			return resArray;
		}

		/// <summary>
		/// Преобразует код символа ASCII в его фактическое значение.
		/// </summary>
		/// <param name="symbolCode">Код символа.</param>
		public static byte SymbolToValue(byte symbolCode)
		{
			byte res = 0;

			char symbol = Convert.ToChar(symbolCode);

			if ((symbol >= 'A') && (symbol <= 'Z'))
			{
				res = (byte)(symbolCode - ASCII_CODE_A);
			}
			else 
			{
				if ((symbol >= 'a') && (symbol <= 'z'))
				{
					res = (byte)(symbolCode - Convert.ToByte('a') + 26);
				}
				else
				{
					if ((symbol >= '0') && (symbol <= '9'))
					{
						res = (byte)(symbolCode - Convert.ToByte('0') + 52);
					}
					else
					{
						if (symbol == '+')
						{
							res = 62;
						}
						else
						{
							if (symbol == '-')
							{
								res = 63;
							}
							else
							{
								// Codes 58 to 63 (':' to '?') map to 65 to 70, so this branch
								// returns values far outside the 0 to 63 range of the main
								// alphabet.
								if ((symbolCode >= 58) && (symbolCode <= 63))
								{
									// Any other symbol decodes to 0, the same as 'A', so bad input
									// gives no error.
									res = (byte)(symbolCode - 58 + ASCII_CODE_A);
								}
							}					
						}
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Преобразует числовое значение в код символа ASCII.
		/// </summary>
		/// <param name="value">Значение.</param>
		public static byte ValueToSymbol(byte value)
		{
			// '.' is returned for values with no mapping. Values 0 to 63 use the alphabet A-Z,
			// a-z, 0-9, '+', '-'.
			byte res = Convert.ToByte('.');

			if (value <= 25)
			{
				res = (byte)(ASCII_CODE_A + value);
			}
			else
			{
				if ((value >= 26) && (value <= 51))
				{
					res = (byte)(Convert.ToByte('a') + value - 26);
				}
				else
				{
					if ((value >= 52) && (value <= 61))
					{
						res = (byte)(Convert.ToByte('0') + value - 52);
					}
					else 
					{
						if (value == 62)
						{
							res = Convert.ToByte('+');
						}
						else
						{
							if (value == 63)
							{
								res = Convert.ToByte('-');
							}
							else
							{
								// This branch is never reached, because 65 to 70 are already
								// caught by the earlier ranges.
								if ((value >= ASCII_CODE_A) && (value <= Convert.ToByte('F')))
								{
									res = (byte)(value - ASCII_CODE_A + 58);
								}
							}					
						}	
					}
				}
			}

			return res;
		}
	}
}
