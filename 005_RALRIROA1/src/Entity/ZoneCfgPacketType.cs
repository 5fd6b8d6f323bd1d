namespace RALRIRO.A1.Entity
{
	#region Using Directives


	#endregion


	/// <summary>
	/// Пакет конфигурации зоны.
	/// </summary>
	public enum ZoneCfgPacketType
	{
		/// <summary>
		/// Пакет параметров настроек зоны.
		/// </summary>
		Config = 1,
	
		/// <summary>
		/// Пакет параметров имени зоны.
		/// </summary>
		Name = 2,
	
		/// <summary>
		/// Пакет параметров точек зоны.
		/// </summary>
		Point = 3,
	
		/// <summary>
		/// Пакет параметров масок зоны.
		/// </summary>
		Mask = 4
	}
}
