using System.Windows.Forms;

using TrackControl.General;
using TrackControl.General.DatabaseDriver;

using MySql.Data.MySqlClient;

namespace TrackControl.Reports
{
}
