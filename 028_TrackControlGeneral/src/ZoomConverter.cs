using System;

namespace TrackControl.General
{
	/// <summary>
	/// Конвертор масштабов UkrGIS'овских в google'овские и обратно
	/// </summary>
	public static class ZoomConverter
	{
		/// <summary>
		/// Конвертирование google'овского масштаба в UkrGIS'овский
		/// </summary>
		/// <param name="scale">масштаб google'овский</param>
		/// <returns>масштаб UkrGIS'овский</returns>
		public static double ToUkrGIS(int scale)
		{
			// Zoom is clamped to 5..17, and each level down doubles the result: 17 → 3063.521, 16
			// → 6127.042, 5 → 12548182.016.
			scale = Math.Max(scale, 5);
			scale = Math.Min(scale, 17);
			return 3063.521 * Math.Exp((17 - scale) * Math.Log(2));
		}

		/// <summary>
		/// Конвертирование UkrGIS'овкого масштаба в google'овский
		/// </summary>
		/// <param name="scale">масштаб UkrGIS</param>
		/// <returns>масштаб google</returns>
		public static int ToGMap(double scale)
		{
			scale = Math.Max(scale, 3063.521);
			scale = Math.Min(scale, 12548182.016);
			// Floor maps in-between scales to the coarser level: 5000 → 16.29 → 16. The result is
			// always 5..17.
			return Convert.ToInt32(Math.Floor(17 - Math.Log(scale / 3063.521, 2)));
		}
	}
}
