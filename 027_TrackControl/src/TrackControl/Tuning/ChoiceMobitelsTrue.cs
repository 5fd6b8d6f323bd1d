/*
 * Declares two delegate types: one that passes a login and password, and one that takes no
 * arguments.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.General.Log;

namespace TrackControl.Tuning
{
    public delegate void AuthorizationRequested(string login, string password);

    public delegate void TuningLeavedOut();
}
