/*
 * Application-wide constants, plus the per-user data folder path built when the type is
 * initialized.
 */
using System;
using System.IO;

namespace TrackControl.General
{
    static public class Globals
	{
        /// <summary>
        /// Размер списка мобитлов в лицензии
        /// </summary>
        public const int LICENSE_NUMBER = 8;

        /// <summary>
        /// Joins the ApplicationData folder, a vendor folder and TrackControl with the platform
        /// separator. It is a static field rather than const because the path is only known at run
        /// time.
        /// </summary>
        public static string APP_DATA = string.Format("{0}{1}{2}{1}{3}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.DirectorySeparatorChar, "RALRIRO Ltd", "TrackControl");
		public const int GMAP_MIN = 5;
		public const int GMAP_MAX = 17;

        public const double GIS_MIN = 3063.521;
        public const double GIS_MAX = 12548182.016;

        public const int TRACK_COLOR_DEFAULT = -16777077;
        //LatLngGPS CorrelationFactor for SMS
        public const int LAT_LNG_GPS_CF = 60000;

    }
}
