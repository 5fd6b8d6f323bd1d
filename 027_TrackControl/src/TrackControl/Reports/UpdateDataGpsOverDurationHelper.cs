using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace TrackControl.Reports
{ 
}
