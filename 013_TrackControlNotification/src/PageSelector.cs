/*
 * Holds the current wizard state and the states visited before it. Each adopted state gets
 * OnNextState subscribed to its NextState event, so when its SelectPage raises that event the
 * selector switches to the new state and records the old one in Prev_states, skipping ones already
 * there. SetPageIndexToState jumps back to a recorded state by page index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TrackControl.Notification
{
    public class PageSelector : IPageSelector
    {
        private IState _state;
        private List<IState> Prev_states;

        public int SelectPageIndex()
        {
            _state.SelectPage();
            return _state.PageIndex();
        }

        public IState State
        {
            get { return _state; }
            set { _state = value; }
        }

        public PageSelector(IState state)
        {
            Prev_states = new List<IState>();
            OnNextState(state);
        }

        private void OnNextState(IState state)
        {
            if (state == null)
                throw new ArgumentNullException("state");

            if (this.State != state)
            {
                if (Prev_states != null)
                    if (this.State != null)
                        if (!Prev_states.Contains(this.State))
                            Prev_states.Add(this.State);

                this.State = state;
                this.State.NextState += new StateHandler(OnNextState);
            }
        }


        public void SetPageIndexToState(int pageIndex)
        {
            // Only recorded earlier states are searched; if several share the index the last match
            // wins, and no match leaves _state unchanged.
            foreach (IState st in Prev_states)
            {
                if (st.PageIndex() == pageIndex)
                    _state = st;
            }
        }

        public bool SetPage()
        {
            return _state.SetPage();
        }

    }
}
