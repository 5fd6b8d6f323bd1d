/*
 * Builds the path of a key's ".layout" file under Globals.APP_DATA/Modes/<two-letter UI culture>,
 * creating that folder if missing, so each interface language keeps its own layouts.
 */
using System;
using System.Threading;
using System.IO;

namespace TrackControl.General
{
    public sealed class LayoutService
    {
        public static string GetPath(string key)
        {
            if (String.IsNullOrEmpty(key))
                throw new Exception("key can not be NULL or Empty");

            // Директория для будующего сохранения
            string dir = Path.Combine(Path.Combine(Globals.APP_DATA, "Modes"), GetLocalization());
            // Created here so callers can write to the returned path at once.
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            // Формируем имя
            string fileName = String.Format("{0}.layout", key);
            return Path.Combine(dir, fileName);
        }

        /// <summary>
        /// twolettercode
        /// </summary>
        /// <returns></returns>
        public static string GetLocalization()
        {
            string localId = Thread.CurrentThread.CurrentUICulture.Name;
            // "ru-RU" gives "ru"; the invariant culture's empty name falls back to "en".
            return localId.Length >= 2 ? localId.Substring(0, 2) : "en";
        }
    }
}
