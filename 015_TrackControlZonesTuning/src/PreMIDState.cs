/*
 * Checks the MID file that sits beside the chosen MIF file before its columns are adjusted.
 * Activate runs three checks in a fixed order: the file must exist, must open for reading, and
 * must not be empty. The first failure queues a BadMIDState with the matching FileTrouble and
 * stops. When all checks pass, the opened stream stays on the controller as MIDStream, and an
 * AdjustMIDState is queued with the column names given to the constructor. Each next state is
 * activated on a thread-pool thread.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Threading;
using TrackControl.Zones.Tuning.Properties;
namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Реализует состояние, вызванное до завершения работы с MID-файлом.
    /// </summary>
    public class PreMIDState : IState
    {
        #region Fields

        IController _controller;
        string[] _columns;

        #endregion

        /// <summary>
        /// Конструктор. Инициализирует объекты.
        /// </summary>
        /// <param name="controller">Ссылка на класс, который контроллирует работу визарда.</param>
        /// <param name="columns">Название колонок из MID-файла.</param>
        /// 
        public PreMIDState(IController controller, string[] columns)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            _controller = controller;
            _columns = columns;
        }

        #region IState Members

        /// <summary>
        /// Активирует состояние.
        /// </summary>
        /// 
        public void Activate()
        {
            var mifPath = _controller.MIFStream.Name;
            // Only the extension changes, so C:\maps\zones.mif maps to C:\maps\zones.mid in the
            // same folder.
            var midPath = Path.ChangeExtension(mifPath, "mid");

            if (isMidFileNotFound(midPath))
            {
                return;
            }

            // This check must run before the empty check, because it is the step that assigns
            // MIDStream, and isMidFileEmpty reads that stream's Length.
            if (isMidFileBlocked(midPath))
            {
                return;
            }

            if (isMidFileEmpty())
            {
                return;
            }

            setAdjusting();
        }

        #endregion

        private bool isMidFileNotFound(string midPath)
        {
            if (!File.Exists(midPath))
            {
                setTrouble(FileTrouble.NotFound);
                return true;
            }
            return false;
        }

        private bool isMidFileBlocked(string midPath)
        {
            try
            {
                // On success the stream is stored on the controller and left open here, since the
                // following checks and states work through MIDStream.
                _controller.MIDStream = new FileStream(midPath, FileMode.Open, FileAccess.Read);
            }
            catch (UnauthorizedAccessException)
            {
                // A missing read permission maps to AccessDenied.
                setTrouble(FileTrouble.AccessDenied);
                return true;
            }
            catch (Exception)
            {
                // Any other failure while opening, such as a lock held by another process, is
                // reported as Unknown.
                setTrouble(FileTrouble.Unknown);
                return true;
            }
            return false;
        }

        private bool isMidFileEmpty()
        {
            // Only a zero-length file counts as empty; a file holding just blank lines passes this
            // check.
            if (_controller.MIDStream.Length == 0L)
            {
                setTrouble(FileTrouble.Empty);
                return true;
            }
            return false;
        }

        private void setTrouble(FileTrouble trouble)
        {
            IState state = new BadMIDState(_controller, trouble);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }

        private void setAdjusting()
        {
            // The column names given at construction go on unchanged to the adjusting state.
            IState state = new AdjustMIDState(_controller, _columns);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }
    }
}
