using System.Collections.Generic;
using LocalCache;

namespace BaseReports.Procedure
{
	public class ValuePairs
	{
		public double value;
		public double averageValue;

		public ValuePairs() { ; }

		public ValuePairs(double val, double avgVal)
		{
			value = val;
			averageValue = avgVal;
		}

		/// <summary>
		/// Output keeps input order, so index i matches vPair[i]; every element must be non-null.
		/// </summary>
		public static double[] GetValue(ValuePairs[] vPair)
		{
			double[] retVal = new double[vPair.Length];

			for (int i = 0; i < retVal.Length; i++) { retVal[i] = vPair[i].value; }

			return retVal;
		}

		public static double[] GetAvgValue(ValuePairs[] vPair)
		{
			double[] retVal = new double[vPair.Length];

			for (int i = 0; i < retVal.Length; i++) { retVal[i] = vPair[i].averageValue; }

			return retVal;
		}
	};

	/// <summary>
	/// Основной класс для выбранного зерновага датчика
	/// и среднего зернового датчика
	/// </summary>
	public class GrainDictionarys
	{
		/// <summary>
		/// Вернуть среднее значение для всех датчиков
		/// </summary>
		public IDictionary<long, ValuePairs> ValueGrainSum
		{
			get{ return valueGrainSum; }
			set{ valueGrainSum = value; }
		}		
		
		/// <summary>
		/// Проверка существует ли зерновой датчик
		/// </summary>
		public bool GrainSensorExist(int iNumber)
		{
			// iNumber must be a valid index into GrainSensors, or the list indexer throws.
			if (GrainSensors[iNumber] == null)
				return false;
			else return true;
		}
		
		/// <summary>
		/// Возварщаем значения усредненных зерновых датчиков
		/// </summary>
		public IDictionary<long, ValuePairs> GetValueGrainSensor(int iCount)
		{
			// Returns null only when no dictionaries exist; otherwise iCount must be in range.
			if (valueGrainArrayDict.Count > 0)          
				return valueGrainArrayDict[iCount];
			else return null;
		}
		
		/// <summary>
		/// Загрузить в массив усредненное занчение по зерновому датчику
		/// </summary>
		public void SetValueGrainSensor(int iCount, IDictionary<long, ValuePairs> value)
		{
			// Replaces the dictionary at iCount, which must already exist (see
			// GenerGrainDictonary).
			valueGrainArrayDict[iCount] = value;
		}

		// Зерновые датчики
		public List<cymerioDataSet.sensorsRow> GrainSensors = new List<cymerioDataSet.sensorsRow>();
		// Массив значений зерновых датчиков
		public List<IDictionary<long, ValuePairs>> valueGrainArrayDict = new List<IDictionary<long, ValuePairs>>();
		// Среднее значение для всех датчиков
		private IDictionary<long, ValuePairs> valueGrainSum;
		
		public GrainDictionarys()
		{
			for (int i = 0; i < valueGrainArrayDict.Count; i++)
			{ valueGrainArrayDict.Add(new Dictionary<long, ValuePairs>()); }
			valueGrainSum = new Dictionary<long, ValuePairs>();
		}
		
		/// <summary>
		/// Очистаем словарь для зернового датчика
		/// </summary>
		public void Clear()
		{
			if (valueGrainArrayDict != null)
			{
				for (int i = 0; i < valueGrainArrayDict.Count; i++)
				{
					if (valueGrainArrayDict[i] != null)
					{ 
						valueGrainArrayDict[i].Clear();  
					}
				}
				// Every dictionary is emptied before the list itself is emptied.
				valueGrainArrayDict.Clear();
			}
			
			if (GrainSensors != null && GrainSensors.Count > 0) 
				GrainSensors.Clear();
			
			FreeSensorReferences();
			// The combined average is emptied but kept, so ValueGrainSum stays non-null.
			valueGrainSum.Clear();
			
		}
		
		/// <summary>
		/// Освободить все ссылки на датчики
		/// </summary>
		public void FreeSensorReferences()
		{
			
			for (int i = 0; i < valueGrainArrayDict.Count; i++)
			{
				// Entries become null while the list keeps its length, so calls that use each
				// entry need regenerated dictionaries first.
				valueGrainArrayDict[i] = null;
			} 
			
		}
		
		/// <summary>
		/// Очищаем значения для зерновых датчиков
		/// </summary>
		public void ValueGrainSensorsClear()
		{
			for (int i = 0; i < valueGrainArrayDict.Count; i++)
			{
				// Throws if FreeSensorReferences has nulled the entries.
				valueGrainArrayDict[i].Clear();
			} 
		}
		
		/// <summary>
		/// Метод для генерации зернового датчика
		/// </summary>
		/// <param name="count">Количество зерновых датчиков</param>
		public void GenerGrainDictonary(int count)
		{
			for (int i = 0; i < count; i++)
			{
				// Appends to existing entries, so calling twice with 3 leaves 6 dictionaries.
				valueGrainArrayDict.Add(new Dictionary<long, ValuePairs>()); 
			}
		}
	}
}
