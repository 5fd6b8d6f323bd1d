/*
 * Base for the check-zone reports. Run fetches this vehicle's zone crossings from the shared
 * CrossZones singleton and passes them to FillReport. Subclasses override FillReport to add rows
 * to the shared CheckZonesDataSet exposed through CzDataSet, calling BuildZoneDescr to label each
 * end of a segment and ProgressIncrement once per row. Both FillReport and GetReportName must be
 * overridden, because the base versions throw.
 */
namespace ReportsOnCheckZones
{
    using BaseReports.CrossingCZ;
    using BaseReports.Procedure;
    using LocalCache;
    using ReportsOnCheckZones.Properties;
    using System;
    using System.Collections.Generic;
    using TrackControl.General;
    using TrackControl.General.Core;
    using TrackControl.Vehicles;

    public class BaseCZAlgorithm : PartialAlgorithms
    {
        private const string ZONE_DESCR_FORMAT = "{0} ({1})";
        private CheckZonesDataSet czDataSet;
        /// <summary>
        /// Counts the rows reported so far; Run resets it to zero before each FillReport call.
        /// </summary>
        private int progressCounter;

        public BaseCZAlgorithm()
        {
            // Every instance gets the same dataset object from CheckZonesDataSetCreator.
            this.czDataSet = CheckZonesDataSetCreator.GetDataSet();
        }

        /// <summary>
        /// For crossing, BeginIn and EndIn types the label is the zone name followed by the
        /// crossing type. For BeginOut and EndOut the zone name is not used: the GPS row with
        /// dataGpsID supplies coordinates, which become a place name or, if none is found, "lat;
        /// lon". Any other type gives an empty string.
        /// </summary>
        protected string BuildZoneDescr(string zoneName, PointLocationType pointLocationType, long dataGpsID)
        {
            switch (pointLocationType)
            {
                case PointLocationType.CrossIn:
                case PointLocationType.CrossOut:
                case PointLocationType.BeginIn:
                case PointLocationType.EndIn:
                    return string.Format(ZONE_DESCR_FORMAT, zoneName, CrossZonesAlgorithm.GetCrossTypeAsString(pointLocationType));

                case PointLocationType.BeginOut:
                case PointLocationType.EndOut:
                {
                    cymerioDataSet.dataviewRow row = Algorithm.cymerioDataSet.dataview.FindByDataGps_ID(dataGpsID);
                    string str = Algorithm.FindLocation(new PointLatLng(row.Lat, row.Lon));
                    if (str.Length == 0)
                    {
                        str = string.Format("{0}; {1}", row.Lat, row.Lon);
                    }
                    return string.Format(ZONE_DESCR_FORMAT, str, CrossZonesAlgorithm.GetCrossTypeAsString(pointLocationType));
                }
            }
            return string.Empty;
        }

        protected virtual void FillReport(IEnumerator<CrossingInfo> enumerator)
        {
            throw new NotImplementedException(Resources.CzFillReportException);
        }

        protected virtual string GetReportName()
        {
            throw new NotImplementedException(Resources.CzGetReportNameException);
        }

        public override void Run()
        {
            // Nothing is reported, and OnAction is not raised, when the vehicle has no data rows.
            if (this.d_rows.Length != 0)
            {
                try
                {
                    // The report name and this vehicle's crossing count are passed in before any
                    // row is filled.
                    base.BeforeReportFilling(this.GetReportName(), Singleton<BaseReports.CrossingCZ.CrossZones>.Instance.GetCrossingCount(base.m_row.Mobitel_ID));
                    this.progressCounter = 0;
                    this.FillReport(Singleton<BaseReports.CrossingCZ.CrossZones>.Instance.GetCrossInfoCollection(base.m_row.Mobitel_ID).GetEnumerator());
                }
                finally
                {
                    // This runs even if FillReport throws, so the filling is closed and listeners
                    // are notified either way.
                    base.AfterReportFilling();
                    Algorithm.OnAction(this, null);
                }
            }
        }

        protected void ProgressIncrement()
        {
            // Pre-increment, so the first row reports 1 and the third reports 3.
            base.ReportProgressChanged(++this.progressCounter);
        }

        protected CheckZonesDataSet CzDataSet
        {
            get
            {
                return this.czDataSet;
            }
        }
    }
}
