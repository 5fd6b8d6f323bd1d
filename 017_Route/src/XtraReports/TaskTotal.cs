/*
 * Builds a report for one task id: the TaskHeader base supplies the header, and the Detail band
 * stacks four subreports for zones, stops, sensors and fuel. The constructor lays them out, then
 * passes the same id to each subreport's Init.
 */
using DevExpress.XtraReports.UI;

namespace Route.XtraReports
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using DevExpress.XtraReports.UI;
    using Route;

    public class TaskTotal : TaskHeader
    {
        private IContainer components;
        private XRSubreport xrSubZone;
        private SubTaskZone subTaskZone1;
        private XRSubreport xrSubStop;
        private SubTaskStop subTaskStop1;
        private XRSubreport xrSubSensor;
        private SubTaskSensor subTaskSensor1;
        private XRSubreport xrSubFuel;
        private SubTaskFuel subTaskFuel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The subreports sit at y 0, 38, 75 and 117 in the 150-high Detail band, so they print one
        /// below another.
        /// </summary>
        private void InitializeComponent()
        {
            this.xrSubZone = new XRSubreport();
            this.subTaskZone1 = new SubTaskZone();
            this.xrSubStop = new XRSubreport();
            this.subTaskStop1 = new SubTaskStop();
            this.xrSubSensor = new XRSubreport();
            this.subTaskSensor1 = new SubTaskSensor();
            this.xrSubFuel = new XRSubreport();
            this.subTaskFuel1 = new SubTaskFuel();
            ((ISupportInitialize)this.xrHeaderTable).BeginInit();
            ((ISupportInitialize)this.subTaskZone1).BeginInit();
            ((ISupportInitialize)this.subTaskStop1).BeginInit();
            ((ISupportInitialize)this.subTaskSensor1).BeginInit();
            ((ISupportInitialize)this.subTaskFuel1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            this.xrHeader.StylePriority.UseFont = false;
            this.xrHeader.StylePriority.UseTextAlignment = false;
            this.xrHeaderTable.StylePriority.UseBorders = false;
            this.xrHeaderTable.StylePriority.UseFont = false;
            this.CellVehicle.StylePriority.UseBorders = false;
            this.CellVehicle.StylePriority.UseFont = false;
            this.CellVehicle.StylePriority.UsePadding = false;
            this.CellVehicle.StylePriority.UseTextAlignment = false;
            this.CellDriver.StylePriority.UseBorders = false;
            this.CellDriver.StylePriority.UseFont = false;
            this.CellDriver.StylePriority.UsePadding = false;
            this.CellDriver.StylePriority.UseTextAlignment = false;
            this.CellSample.StylePriority.UseBorders = false;
            this.CellSample.StylePriority.UseFont = false;
            this.CellSample.StylePriority.UsePadding = false;
            this.CellSample.StylePriority.UseTextAlignment = false;
            this.Detail.Controls.AddRange(new XRControl[] { this.xrSubZone, this.xrSubStop, this.xrSubSensor, this.xrSubFuel });
            this.Detail.Height = 150;
            this.xrSubZone.Location = new Point(0, 0);
            this.xrSubZone.Name = "xrSubZone";
            this.xrSubZone.ReportSource = this.subTaskZone1;
            this.xrSubZone.Size = new Size(0x42b, 0x19);
            this.subTaskZone1.GridSize = new Size(4, 4);
            this.subTaskZone1.Landscape = true;
            this.subTaskZone1.Margins = new Margins(50, 50, 50, 50);
            this.subTaskZone1.Name = "subTaskZone1";
            this.subTaskZone1.PageColor = Color.White;
            this.subTaskZone1.PageHeight = 0x33b;
            this.subTaskZone1.PageWidth = 0x491;
            this.subTaskZone1.PaperKind = PaperKind.A4;
            this.subTaskZone1.Version = "9.2";
            this.xrSubStop.Location = new Point(0, 0x26);
            this.xrSubStop.Name = "xrSubStop";
            this.xrSubStop.ReportSource = this.subTaskStop1;
            this.xrSubStop.Size = new Size(0x42b, 0x19);
            this.subTaskStop1.Landscape = true;
            this.subTaskStop1.Margins = new Margins(50, 50, 50, 50);
            this.subTaskStop1.Name = "subTaskStop1";
            this.subTaskStop1.PageColor = Color.White;
            this.subTaskStop1.PageHeight = 0x33b;
            this.subTaskStop1.PageWidth = 0x491;
            this.subTaskStop1.PaperKind = PaperKind.A4;
            this.subTaskStop1.Version = "9.2";
            this.xrSubSensor.Location = new Point(0, 0x4b);
            this.xrSubSensor.Name = "xrSubSensor";
            this.xrSubSensor.ReportSource = this.subTaskSensor1;
            this.xrSubSensor.Size = new Size(0x42b, 0x1d);
            this.subTaskSensor1.Landscape = true;
            this.subTaskSensor1.Margins = new Margins(50, 50, 50, 50);
            this.subTaskSensor1.Name = "subTaskSensor1";
            this.subTaskSensor1.PageColor = Color.White;
            this.subTaskSensor1.PageHeight = 0x33b;
            this.subTaskSensor1.PageWidth = 0x491;
            this.subTaskSensor1.PaperKind = PaperKind.A4;
            this.subTaskSensor1.Version = "9.2";
            this.xrSubFuel.Location = new Point(0, 0x75);
            this.xrSubFuel.Name = "xrSubFuel";
            this.xrSubFuel.ReportSource = this.subTaskFuel1;
            this.xrSubFuel.Size = new Size(0x42b, 0x19);
            this.subTaskFuel1.Landscape = true;
            this.subTaskFuel1.Margins = new Margins(50, 50, 50, 50);
            this.subTaskFuel1.Name = "subTaskFuel1";
            this.subTaskFuel1.PageColor = Color.White;
            this.subTaskFuel1.PageHeight = 0x33b;
            this.subTaskFuel1.PageWidth = 0x491;
            this.subTaskFuel1.PaperKind = PaperKind.A4;
            this.subTaskFuel1.Version = "9.2";
            base.Bands.AddRange(new Band[] { this.Detail });
            this.Version = "9.2";
            ((ISupportInitialize)this.xrHeaderTable).EndInit();
            ((ISupportInitialize)this.subTaskZone1).EndInit();
            ((ISupportInitialize)this.subTaskStop1).EndInit();
            ((ISupportInitialize)this.subTaskSensor1).EndInit();
            ((ISupportInitialize)this.subTaskFuel1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        public TaskTotal(int Id_task) : base(Id_task)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates these subreport objects.
            this.subTaskZone1.Init(Id_task);
            this.subTaskStop1.Init(Id_task);
            this.subTaskSensor1.Init(Id_task);
            this.subTaskFuel1.Init(Id_task);
        }
    }
}
