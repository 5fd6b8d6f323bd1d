/*
 * Defines an empty DevExpress scheduler report whose only band is a detail band;
 * InitializeComponent adds it inside BeginInit/EndInit, and Dispose releases the components
 * container before the base report.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler.Reporting;

namespace TrackControl.Setting
{
    public class XtraSchedulerReport1 : XtraSchedulerReport
    {
        private IContainer components;
        private DetailBand Detail;

        public XtraSchedulerReport1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.Detail = new DetailBand();
            ((ISupportInitialize)(this)).BeginInit();
            this.Bands.AddRange(new Band[] { this.Detail });
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
