/*
 * Saves the controller's zones through the manager while a progress view runs. Activate shows a
 * ProgressView sized to the zone count, then queues startSaving on the thread pool. startSaving
 * gives each zone the target group, saves it, and sends every progress update to the view's thread
 * with Invoke. On that thread it then adds all the zones to the manager and releases the view, and
 * finally it queues FinishState.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using TrackControl.General;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones.Tuning
{
    public class SavingState : IState
    {
        private IController _controller;
        private ProgressView _view;

        public SavingState(IController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            _controller = controller;
        }

        #region IState members

        public void Activate()
        {
            string message = Resources.SavingStateActivateMessage;

            _view = new ProgressView(Shared.DbSave, message, _controller.Zones.Count);
            _controller.SetView(_view);
            
            // The view is set before the worker is queued because startSaving and updateProgress
            // call _view.Invoke.
            ThreadPool.QueueUserWorkItem(startSaving);
        }

        #endregion

        private void startSaving(object obj)
        {
            IZonesManager manager = _controller.Manager;
            ZonesGroup group = _controller.TargetGroup;

            IList<IZone> zones = _controller.Zones;

            int current = 0;

            foreach (IZone zone in zones)
            {
                current++;

                // The group is assigned before SaveZone, so each zone is stored under the chosen
                // target group.
                zone.Group = group;

                manager.SaveZone(zone);

                updateProgress(current);
            }

            MethodInvoker invoker = () =>
            {
                manager.AddZones(zones);
                _view.Release();
            };

            // Invoke waits until the delegate has run on the view's thread, so FinishState is
            // queued only after AddZones and Release are done.
            _view.Invoke(invoker);

            handleFinish();
        }

        private void updateProgress(int current)
        {
            MethodInvoker invoker = () =>
            {
                _view.SetProgress(current);
            };

         // Being synchronous, each progress update holds the save loop until the view has applied
         // it.
         _view.Invoke(invoker);
        }

        private void handleFinish()
        {
            IState finishState = new FinishState(_controller);
            WaitCallback callback = obj => ((IState)obj).Activate();
            ThreadPool.QueueUserWorkItem(callback, finishState);
        }
    }
}
