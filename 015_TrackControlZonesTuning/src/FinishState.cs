/*
 * Final wizard step: shows a FinishView, and that view's OK button calls Close.
 */
using System;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Импорт завершен: сообщение и закрытие мастера
    /// </summary>
    public class FinishState : IState
    {
        IController _controller;

        public FinishState(IController controller)
        {
            if (controller == null) throw new ArgumentNullException("controller");
            _controller = controller;
        }

        public void Activate()
        {
            _controller.SetView(new FinishView(this, Resources.FinishStateActivateTitle, Resources.FinishStateActivateMessage));
        }

        public void Close()
        {
            // Reset runs before hiding, so the streams are closed and the zone list is cleared
            // before Hidden handlers run; Reset does not touch Zones_created.
            _controller.Reset();
            _controller.OnHideSelected();
        }
    }
}
