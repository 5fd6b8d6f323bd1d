/*
 * Last step before saving imported zones. It reports how many zones the controller holds and lets
 * the view pick the target group from the manager's groups. SaveInDB and OnCancel each queue
 * another state's Activate on the thread pool: SavingState to store the zones, or SelectMIFState
 * to start over.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using TrackControl.General;

namespace TrackControl.Zones.Tuning
{
    public class CompletedState : IState
    {
        private IController _controller;
        private CompletedView _view;

        public CompletedState(IController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            _controller = controller;
        }

        public int ZonesCount
        {
            get
            {
                return _controller.Zones.Count;
            }
        }

        public ZonesGroup Group
        {
            get
            {
                return _controller.TargetGroup;
            }
            set
            {
                _controller.TargetGroup = value;
            }
        }

        public ZonesGroup[] AllGroups
        {
            get
            {
                // Each call copies the manager's groups into a new array, so changing the array's
                // slots leaves the manager's collection untouched.
                List<ZonesGroup> groups = new List<ZonesGroup>(_controller.Manager.Groups);
                return groups.ToArray();
            }
        }

        #region IState members

        public void Activate()
        {
            _view = new CompletedView(this);
            _controller.SetView(_view);
        }

        #endregion

        public void SaveInDB()
        {
            IState savingState = new SavingState(_controller);
            WaitCallback callback = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(callback, savingState);
            // The flag is set right after queuing, so it can already be true before
            // SavingState.Activate has run.
            if (_controller is ImportController) 
                ((ImportController)_controller).Zones_created = true;
        }

        public void OnCancel()
        {
            IState selectMIFState = new SelectMIFState(_controller);
            WaitCallback callback = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(callback, selectMIFState);
        }
    }
}
