using DevExpress.XtraEditors;
using System;
using System.Threading;
using TrackControl.Zones.Tuning.Properties;
namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Реализует состояние выбора MIF-файла из окна запуска.
    /// </summary>
    public class SelectMIFState : IState, IMifFinder
    {
        #region Fields

        /// <summary>
        /// Owns no view until Activate runs; each activation builds a fresh StartView.
        /// </summary>
        IController _controller;
        StartView _view;

        #endregion

        /// <summary>
        /// Конструктор. Инициализирует объекты.
        /// </summary>
        /// <param name="controller">Ссылка на класс, который контроллирует работу визарда.</param>
        /// 
        public SelectMIFState(IController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            _controller = controller;
        }

        #region IState Members

        /// <summary>
        /// Активирует состояние.
        /// </summary>
        /// 
        public void Activate()
        {
            var caption = String.Format("<b>{0}</b>", Resources.SelectMIFStateTitle);

            var message = Resources.SelectMIFStateMessage;

            // Reset comes before the new view is set, so the wizard starts from a clean controller
            // on every return to this step.
            _controller.Reset();
            _view = new StartView(this, General.Shared.MIFSearch, caption, message);
            _controller.SetView(_view);
        }

        #endregion

        #region IMifFinder Members

        /// <summary>
        /// Вызывается когда путь к MIF-файлу найден (произведен выбор файла).
        /// </summary>
        /// <param name="path">Путь к MIF-файлу.</param>
        /// 
        public void PathSelected(string path)
        {
            // The next state is activated on a pool thread, so this call returns at once and
            // PreMIFState runs off the caller's thread.
            IState state = new PreMIFState(_controller, path);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }

        /// <summary>
        /// Вызывается когда необходимо закрыть нижнюю панель (фон под окном запуска визарда).
        /// </summary>
        /// 
        public void OnHide()
        {
            // Only forwards the hide request; the wizard state itself is not changed here.
            _controller.OnHideSelected();
        }

        #endregion
    }
}
