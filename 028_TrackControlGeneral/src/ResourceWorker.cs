using System.Collections.Generic;
using System.Media;
using System.Reflection;

namespace TrackControl.General
{
    /// <summary>
    /// Звуки (.wav), встроенные в сборку: список имен и воспроизведение
    /// </summary>
    public class ResourceWorker
    {
        private const string SOUND_EXT = ".wav";
        private readonly Assembly _assembly;

        public ResourceWorker(Assembly assembly)
        {
            _assembly = assembly;
        }

        /// <summary>
        /// Имена звуков: имя ресурса без пространства имен и расширения
        /// </summary>
        public List<string> GetSoundNames()
        {
            List<string> names = new List<string>();
            foreach (string resource in _assembly.GetManifestResourceNames())
            {
                if (!resource.EndsWith(SOUND_EXT)) continue;
                string name = resource.Substring(0, resource.Length - SOUND_EXT.Length);
                names.Add(name.Substring(name.LastIndexOf('.') + 1));
            }
            return names;
        }

        public void PlaySound(string soundName)
        {
            foreach (string resource in _assembly.GetManifestResourceNames())
            {
                if (!resource.EndsWith("." + soundName + SOUND_EXT)) continue;
                // Проигрывается асинхронно: поток ресурса остается у проигрывателя
                new SoundPlayer(_assembly.GetManifestResourceStream(resource)).Play();
                return;
            }
        }
    }
}
