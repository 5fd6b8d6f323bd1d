/*
 * Loads one shared Settings object from settings.xml in the executing assembly's folder with
 * XmlSerializer, and writes it back on request. Loading happens once, in the static constructor,
 * on first use of the class, so a missing file makes that first use fail.
 */
using System.IO;
using System.Xml.Serialization;
using System.Reflection;

namespace Kernel.Cfg
{
    public static class SettingsMngr
    {
        #region Properties
        private static readonly string SETTINGS_FILE;
        private static Settings _settings;

        public static Settings Settings
        {
            get { return _settings; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// The path must be set before Load runs, because Load reads it.
        /// </summary>
        static SettingsMngr()
        {
            SETTINGS_FILE = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "settings.xml");
            Load();
        }
        #endregion
        #region Private methods
        private static void Load()
        {
            if (!File.Exists(SETTINGS_FILE))
                throw new FileNotFoundException(string.Format("Не найден файл с настройками {0}", SETTINGS_FILE));

            using (StreamReader reader = new StreamReader(SETTINGS_FILE))
            {
                XmlSerializer xml = new XmlSerializer(typeof(Settings));
                _settings = (Settings)xml.Deserialize(reader);
            }
        } 
        #endregion

        /// <summary>
        /// Overwrites settings.xml with the current state of the shared object, so changes made to
        /// the object returned by the Settings property are persisted.
        /// </summary>
        public static void Save()
        {
            using (StreamWriter writer = new StreamWriter(SETTINGS_FILE))
            {
                XmlSerializer xml = new XmlSerializer(typeof(Settings));
                xml.Serialize(writer, _settings);
            }
        }
    }
}
