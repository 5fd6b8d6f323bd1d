/*
 * Shows the wizard's error page after a MIF file turns out to be unusable, and leads back to file
 * selection. The constructor picks an image and a message from the FileTrouble value once.
 * Activate then builds a BadMIFView over this state and hands it to the controller, and the Image
 * and Message properties expose the chosen pair. Going back, directly or through cancel, queues a
 * fresh SelectMIFState on the thread pool instead of activating it inline.
 */
using System;
using System.Drawing;
using System.Threading;
using TrackControl.Zones.Tuning.Properties;
namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Реализует состояние ошибки, вызванной записью несоответствующего MIF-файла.
    /// </summary>
    /// 
    public class BadMIFState : IState
    {
        #region Fields

        IController _controller;
        BadMIFView _view;

        string _message;
        Image _image;

        #endregion

        /// <summary>
        /// Конструктор. Инициализирует объекты.
        /// </summary>
        /// <param name="controller">Ссылка на класс, который контроллирует работу визарда</param>
        /// 
        internal BadMIFState(IController controller, FileTrouble trouble)
        {
            if (controller == null) throw new ArgumentNullException("controller");

            _controller = controller;
            // The trouble value is resolved only here, so Image and Message stay fixed for the
            // life of this state.
            init(trouble);
        }

        #region Properties

        internal Image Image
        {
            get { return _image; }
        }

        internal string Message
        {
            get { return _message; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Инициализация состояния.
        /// </summary>
        /// 
        public void Activate()
        {
            _view = new BadMIFView(this);
            _controller.SetView(_view);
        }

        /// <summary>
        /// Вернуть мастер в состояние выбора MIF-файла.
        /// </summary>
        /// 
        internal void StepBack()
        {
            // SelectMIFState calls Reset on the controller when it activates, so stepping back
            // starts the wizard over from file selection.
            IState state = new SelectMIFState(_controller);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            // Activation runs on a thread-pool thread, so this method returns before the start
            // view is set.
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }

        /// <summary>
        /// Останавливает выполнение мастера.
        /// </summary>
        /// 
        internal void onCancel()
        {
            // Cancelling hides through the controller and still steps back, so the wizard is left
            // in the file-selection state rather than on this error.
            _controller.OnHideSelected();
            StepBack();
        }

        #endregion

        #region Private methods

        void init(FileTrouble trouble)
        {
            if (FileTrouble.Empty == trouble)
            {
                _image = General.Shared.MIFWarning;
                _message = Resources.StateFileEmpty;
            }
            else if (FileTrouble.AccessDenied == trouble)
            {
                _image = General.Shared.MIFNoAccess;
                _message = Resources.StateAccessDenied;
            }
            else if (FileTrouble.WrongFormat == trouble)
            {
                _image = General.Shared.MIFWarning;
                _message = Resources.StateWrongFormat;
            }
            else
            {
                // Any other value, such as NotFound or Unknown, lands here and gets the generic
                // warning image with the undefined-error message.
                _image = General.Shared.MIFWarning;
                _message = Resources.StateUndefinedWrong;
            }
        }

        #endregion
    }
}
