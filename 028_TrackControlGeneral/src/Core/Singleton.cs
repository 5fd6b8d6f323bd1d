namespace TrackControl.General.Core
{
    /// <summary>
    /// Базовый класс - шаблон Singleton шаблонного типа
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Singleton<T> where T : new()
    {
        /// <summary>
        /// The protected constructor lets derived types exist, but Instance always comes from T's
        /// own public parameterless constructor.
        /// </summary>
        protected Singleton()
        {
            
        }

        /// <summary>
        /// The nested class defers creating the instance until Instance is first read, and the
        /// runtime's static initialisation makes that creation happen once.
        /// </summary>
        private class Creator
        {
            public static readonly T instance = new T();            
        }

        public static T Instance
        {
            get { return Creator.instance; }
        }
    }
}
