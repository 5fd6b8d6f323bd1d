using System;
using System.IO;

namespace TrackControl.General
{
    /// <summary>
    ///     Глобальные константы
    /// </summary>
    public static class Globals
    {
        //стандартное колличество лицензий
        public const int LICENSE_NUMBER = 8;
        // Масштабы карты GMap
        public const int GMAP_MIN = 5;
        /// <summary>
        /// GMap scales are integer zoom levels, while the GIS bounds below are doubles.
        /// </summary>
        public const int GMAP_MAX = 17;
        // Масштабы карты GIS
        public const double GIS_MIN = 3063.521;
        /// <summary>
        /// GIS_MIN is the smaller bound; code that clamps a scale should keep it between GIS_MIN
        /// and GIS_MAX.
        /// </summary>
        public const double GIS_MAX = 12548182.0160;
        // Цвет трека
        public const int TRACK_COLOR_DEFAULT = unchecked(-16777077);
        // Широта, долгота в GPS формате
        public const int LAT_LNG_GPS_CF = 60000;
        // Каталог данных приложения
        public static string APP_DATA = string.Format("{0}{1}{2}{1}{3}",
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.DirectorySeparatorChar,
            "RALRIRO Ltd", "TrackControl");
    }
}
