using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Setting;
using TrackControl.Setting.Control;
using TrackControl.Online;
using TrackControl.Reports;

namespace SensorAdministratorCAN
{
}
