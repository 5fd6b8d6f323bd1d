using System;
using TrackControl.General.Core;
using TrackControl.Modals;

namespace TrackControl
{
    /// <summary>
    /// Общие действия приложения (Singleton&lt;AppController&gt;)
    /// </summary>
    public class AppController
    {
        /// <summary>
        /// Показ непредвиденной ошибки
        /// </summary>
        public static void ShowException(Exception ex)
        {
            using (ErrorInfoForm form = new ErrorInfoForm(ex))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Запуск службы уведомлений
        /// </summary>
        public void RunNotifier()
        {
            Singleton<AppModel>.Instance.Notifier.Start();
        }

        /// <summary>
        /// Остановка службы уведомлений
        /// </summary>
        public void StopNotifier()
        {
            Singleton<AppModel>.Instance.Notifier.Stop();
        }
    }
}
