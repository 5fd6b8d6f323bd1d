/*
 * Wizard step where the user picks which MID column supplies zone names. Activate shows an
 * AdjustView bound to this state, and the view's buttons call StepForward or StepBack. Each of
 * these queues the next step's Activate on the thread pool instead of running it on the calling
 * thread.
 */
using System;
using System.Threading;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Выбор колонки MID-файла, из которой берутся имена зон
    /// </summary>
    public class AdjustMIDState : IState
    {
        IController _controller;
        string[] _columns;

        public AdjustMIDState(IController controller, string[] columns)
        {
            if (controller == null) throw new ArgumentNullException("controller");
            if (columns == null) throw new ArgumentNullException("columns");
            _controller = controller;
            _columns = columns;
        }

        public string[] Columns
        {
            get { return _columns; }
        }

        public void Activate()
        {
            _controller.SetView(new AdjustView(this));
        }

        /// <summary>Имена берутся из колонки с номером column (-1 - имя по умолчанию)</summary>
        public void StepForward(int column)
        {
            // Stored before DataState starts, so later GetName calls read this column; -1 makes
            // them use the numbered default name.
            _controller.NameColumn = column;
            IState state = new DataState(_controller);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }

        public void StepBack()
        {
            IState state = new SelectMIFState(_controller);
            WaitCallback stateActivation = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(stateActivation, state);
        }
    }
}
