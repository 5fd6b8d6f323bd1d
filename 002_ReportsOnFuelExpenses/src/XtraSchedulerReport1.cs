/*
 * Defines a DevExpress scheduler report whose layout is a single detail band. InitializeComponent
 * builds the band, and Dispose releases the components container.
 */
namespace ReportsOnFuelExpenses
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraScheduler.Reporting;
    using System;
    using System.ComponentModel;

    public class XtraSchedulerReport1 : DevExpress.XtraScheduler.Reporting.XtraSchedulerReport
    {
        private IContainer components = null;
        private DetailBand Detail;

        public XtraSchedulerReport1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the container only on explicit disposal (disposing true), then lets the base
        /// report free its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Band settings sit between BeginInit and EndInit so the report applies them together.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            base.BeginInit();
            this.Detail.Height = 0x225;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Detail.TextAlignment = TextAlignment.MiddleCenter;
            base.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail });
            base.Version = "9.2";
            base.EndInit();
        }
    }
}
