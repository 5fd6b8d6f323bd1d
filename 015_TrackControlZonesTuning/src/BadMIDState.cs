/*
 * Shows why a chosen MID file can't be used and lets the user move on or go back. The constructor
 * turns the FileTrouble value into a message and a warning image, which the view reads through
 * Message and Image. Activate builds a BadMIDView bound to this state and hands it to the
 * controller. StepForward and StepBack queue the next state's Activate on the thread pool, so the
 * switch to DataState or SelectMIFState happens off the calling thread. DefaultName reads and
 * writes the controller's name.
 */
using System.Threading;

using TrackControl.General;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones.Tuning
{
    internal class BadMIDState : IState
    {
        private IController _controller;
        private BadMIDView _view;
        private string _message;
        private System.Drawing.Image _image;

        /// <summary>
        /// The controller is required; trouble only picks the text shown and is not kept.
        /// </summary>
        internal BadMIDState(IController controller, FileTrouble trouble)
        {
            if (controller == null) 
                throw new System.ArgumentNullException("controller");

            _controller = controller;

            init(trouble);
        }

        #region IState members

        public void Activate()
        {
            _view = new BadMIDView(this);
            _controller.SetView(_view);
        }

        #endregion

        internal string Message
        {
            get
            {
                return _message;
            }
        }

        internal System.Drawing.Image Image
        {
            get
            {
                return _image;
            }
        }

        internal string DefaultName
        {
            get
            {
                return _controller.DefaultName;
            }
            // Nothing is stored here, so a later get returns whatever the controller's DefaultName
            // holds after SetName.
            set
            {
                _controller.SetName(value);
            }
        }

        public void StepForward()
        {
            IState dataState = new DataState(_controller);
            // Activate runs on a pool thread, so StepForward returns before the next view has been
            // set.
            WaitCallback callback = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(callback, dataState);
        }

        public void StepBack()
        {
            IState selectMifState = new SelectMIFState(_controller);
            WaitCallback callback = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(callback, selectMifState);
        }

        private void init(FileTrouble trouble)
        {
            if (FileTrouble.NotFound == trouble)
            {
                _message = Resources.MIDStateNotFound;
                _image = Shared.WarningBig;
                return;
            }

            if (FileTrouble.AccessDenied == trouble)
            {
                _message = Resources.MIDStateAccessDenied;
                _image = Shared.WarningBig;
                return;
            }

            if (FileTrouble.Empty == trouble)
            {
                _message = Resources.MIDStateEmpty;
                _image = Shared.WarningBig;
                return;
            }

            // Any value other than NotFound, AccessDenied or Empty falls through to the generic
            // wrong-file message; every branch uses the same big warning image.
            _message = Resources.MIDStateWrong;
            _image = Shared.WarningBig;
        }
    }
}
