using System.IO;
using System.Text;

namespace TrackControl.General.Services
{
    /// <summary>
    /// Статический класс для работы со свойствами приложения
    /// </summary>
    public static class SkinService
    {
        /// <summary>
        /// Сохранение текущего выбранного имени скина
        /// </summary>
        /// <param name="name"></param>
        public static void Save(string name)
        {
            // Creates the folder first, since StreamWriter throws when the directory is missing.
            if (!Directory.Exists(Globals.APP_DATA))
                Directory.CreateDirectory(Globals.APP_DATA);

            // false overwrites the file, so it only ever holds the last saved name.
            using (var sw = new StreamWriter(path, false, Encoding.UTF8))
            {
                sw.Write(name);
            }
        }

        /// <summary>
        /// Получение имени текущего скина
        /// </summary>
        /// <returns></returns>
        public static string Get()
        {
            if (File.Exists(path))
            {
                using (var sr = new StreamReader(path, Encoding.UTF8))
                {
                    // Only the first line counts; a missing or empty file yields "Blue".
                    var line = sr.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                        return line;
                }
            }
            return "Blue";
        }

        private static string path = Path.Combine(Globals.APP_DATA, "skin.dat");
    }
}
