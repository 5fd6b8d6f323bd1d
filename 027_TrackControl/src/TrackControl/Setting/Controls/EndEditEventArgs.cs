/*
 * Event data that tells handlers whether an edit ended canceled, a flag set once at construction.
 */
using System;

namespace TrackControl.Setting.Controls
{
    public class EndEditEventArgs: EventArgs
    {
        private bool _canceled;

        public EndEditEventArgs(bool canceled)
        {
            _canceled = canceled;
        }

        /// <summary>
        /// Read-only, with no setter.
        /// </summary>
        public bool Canceled
        {
            get 
            { 
                return _canceled; 
            }
        }
    }
}
