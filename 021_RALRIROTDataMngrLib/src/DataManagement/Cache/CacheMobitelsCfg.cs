using System.Collections.Generic;


namespace RALRIRO.TDataMngrLib.DataManagement.Cache
{
	/// <summary>
	/// Класс кэширования данных таблицы Mobitels.
	/// Является по сути "таблицей", один из индексов - MobitelID, другой - DevIDShort
	/// </summary>
	internal class CacheMobitelsCfg
	{
		#region Объявление переменных
		/// <summary>
		/// "Таблица", содержащая информацию из таблицы Mobitels. Индексом является поле DevIDShort
		/// </summary>
		private Dictionary<string, MobitelCfg> mobitelsCfgDevIdKey;

		/// <summary>
		/// Индексное представление "таблицы" mobitelsCfgDevIdKey. Индексом является поле MobitelID 
		/// </summary>
		private Dictionary<int, string> mobitelsCfgMobIdKey;
		#endregion


		#region Конструктор
		internal CacheMobitelsCfg()
		{
			mobitelsCfgMobIdKey = new Dictionary<int, string>();
			mobitelsCfgDevIdKey = new Dictionary<string, MobitelCfg>();
		}
		#endregion


		#region Внутренние методы
		/// <summary>
		/// Возвращает список конфигураций из кэша
		/// </summary>
		/// <returns>Список конфигураций</returns>
		internal List<MobitelCfg> GetMobitelsCfg()
		{
			List<MobitelCfg> mobitelCfgList = new List<MobitelCfg>();

			foreach (var kvp in mobitelsCfgDevIdKey)
			{
				mobitelCfgList.Add(kvp.Value);
			}

			return mobitelCfgList;
		}

		/// <summary>
		/// Entries are replaced, not duplicated. A config with an empty DevIdShort only removes the
		/// old entries, so that tracker is no longer in the cache.
		/// </summary>
		internal void AddRow(MobitelCfg сonfig)
		{
			if (mobitelsCfgMobIdKey.ContainsKey(сonfig.MobitelID))
			{
				mobitelsCfgDevIdKey.Remove(mobitelsCfgMobIdKey[сonfig.MobitelID]);
				mobitelsCfgMobIdKey.Remove(сonfig.MobitelID);
			}

			if (mobitelsCfgDevIdKey.ContainsKey(сonfig.DevIdShort))
			{
				mobitelsCfgMobIdKey.Remove(mobitelsCfgDevIdKey[сonfig.DevIdShort].MobitelID);
				mobitelsCfgDevIdKey.Remove(сonfig.DevIdShort);
			}

			if (сonfig.DevIdShort != string.Empty)
			{
				mobitelsCfgMobIdKey.Add(сonfig.MobitelID, сonfig.DevIdShort);
				mobitelsCfgDevIdKey.Add(сonfig.DevIdShort, сonfig);
			}
		}

		/// <summary>
		/// Unknown IDs are ignored. Both maps are updated together so that they stay consistent
		/// with each other.
		/// </summary>
		internal void RemoveRow(int mobitelID)
		{
			if (mobitelsCfgMobIdKey.ContainsKey(mobitelID))
			{
				string devIdShort = mobitelsCfgMobIdKey[mobitelID];
				mobitelsCfgMobIdKey.Remove(mobitelID);
				mobitelsCfgDevIdKey.Remove(devIdShort);
			}
		}

		/// <summary>
		/// Очищает содержимое кэша
		/// </summary>
		internal void Clear()
		{
			mobitelsCfgMobIdKey.Clear();
			mobitelsCfgDevIdKey.Clear();
		}

		internal bool LanralinExist(string devIdShort)
		{
			return mobitelsCfgDevIdKey.ContainsKey(devIdShort);
		}

		/// <summary>
		/// Выполняет попытку получение идентификатора телетрека по его
		/// короткому идентификатору
		/// </summary>
		/// <param name="devIdShort">Короткий идентификатор телетрека</param>
		/// <param name="mobitelID">Идентификатор телетрека (!-1) или (-1 - при ошибке поиска)</param>
		/// <returns>Возвращает признак успешности выполнения метода</returns>
		internal bool TryGetMobitelID(string devIdShort, out int mobitelID)
		{
			bool resOfOp = false;
			mobitelID = -1;

			MobitelCfg mobiCfg;

			if (mobitelsCfgDevIdKey.TryGetValue(devIdShort, out mobiCfg))
			{
				mobitelID = mobiCfg.MobitelID;
				resOfOp = true;
			}

			return resOfOp;
		}

		/// <summary>
		/// Выполняет попытку получение короткого идентификатора телетрека
		/// по его идентификатору
		/// </summary>
		/// <param name="mobitelID">Идентификатор телетрека</param>
		/// <param name="devIdShort">Короткий идентификатор телетрека (!= string.Empty)
		/// или (string.Empty - при ошибке поиска)</param>
		/// <returns>Возвращает признак успешности выполнения метода</returns>
		internal bool TryGetDevIdShort(int mobitelID, out string devIdShort)
		{
			return mobitelsCfgMobIdKey.TryGetValue(mobitelID, out devIdShort);
		}
		#endregion
	}
}
