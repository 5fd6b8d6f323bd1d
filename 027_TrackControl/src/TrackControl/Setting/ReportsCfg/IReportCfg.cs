/*
 * Defines one query, ChangesOccurred, which reports whether the configuration has been changed.
 */
namespace TrackControl.Setting.ReportsCfg
{
    interface IReportCfg
    {
        bool ChangesOccurred();
    }    

}
