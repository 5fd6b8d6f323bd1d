using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Resources;
using TrackControl.General.DatabaseDriver;

namespace EventTracker
{
    /// <summary>
    /// Звуки, которые проигрывают уведомления (ntf_main) и переходы состояний датчиков (Transition):
    /// на время работы главного окна они лежат файлами в каталоге данных приложения.
    /// </summary>
    public static class Helper
    {
        private const string SELECT_SOUND_NAMES =
            "SELECT SoundName FROM ntf_main UNION SELECT SoundName FROM `Transition`";

        private static readonly ResourceManager _sounds =
            new ResourceManager("EventTracker.Sounds", typeof(Helper).Assembly);

        /// <summary>
        /// Запись звуков в каталог
        /// </summary>
        public static void InstallSounds(string folder)
        {
            Directory.CreateDirectory(folder);
            byte[] sound = (byte[])_sounds.GetObject("Alarm");

            foreach (string path in getSoundPaths(folder))
            {
                if (!File.Exists(path)) File.WriteAllBytes(path, sound);
            }
        }

        /// <summary>
        /// Удаление звуков из каталога
        /// </summary>
        public static void UninstallSounds(string folder)
        {
            foreach (string path in getSoundPaths(folder))
            {
                if (File.Exists(path)) File.Delete(path);
            }
        }

        private static List<string> getSoundPaths(string folder)
        {
            List<string> paths = new List<string>();

            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                foreach (DataRow row in db.GetDataTable(SELECT_SOUND_NAMES).Rows)
                {
                    string name = row[0] as string;
                    if (String.IsNullOrEmpty(name)) continue;
                    // Имя без расширения - звук формата wav
                    if (!Path.HasExtension(name)) name += ".wav";
                    paths.Add(Path.Combine(folder, Path.GetFileName(name)));
                }
            }

            return paths;
        }
    }
}
