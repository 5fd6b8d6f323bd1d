/*
 * Builds a DevExpress print report by stacking these parts into a caller-supplied composite link:
 * a per-page header area, a grid's printable content, a thin gray separator and a break section.
 * The header is drawn on demand from three caller-assigned delegates, which supply a title line
 * and two multi-line text blocks placed at configurable rectangles. The calls must come in this
 * order: CreateNewLinks, then SetComposeLink, then document creation and preview or Excel export.
 * The parameterless CreateAndShowReport handles only the last step, while the grid overload runs
 * the whole sequence and then clears the info list and the composite's links. A generic info list
 * and its cursor iCount are shared between the header drawing, which advances the cursor, and
 * GetInfoStructure, which reads the current item.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using TrackControl.Reports;

namespace Report
{
    //-----------------------------------------------------------

    //-----------------------------------------------------------
    public class ReportClass <T1>
    {
        /// <summary>
        /// These supply the header texts and must be assigned before a header is drawn with a
        /// non-empty info list, because the drawing handler calls them directly.
        /// </summary>
        public delegate string GetStrBreackUp();
        public delegate string GetStrBreackLeft();
        public delegate string GetStrBreackRight();

        /// <summary>
        /// Rectangle, in report units, for one header text area.
        /// </summary>
        private struct PlaceAndSize
        {
            public float X;
            public float Y;
            public float Width;
            public float Height;
        }

        private Link linkReport;
        private Link linkg1Report;
        private PrintableComponentLink printCompLink;
        private PrintableComponentLink printLink;
        CompositeLink compositeReportLink;
        private CompositeLink compositeBreakLink;
        /// <summary>
        /// Items added by the caller; the header is drawn only while this list holds at least one
        /// item, and iCount indexes into it.
        /// </summary>
        private List<T1>    infoList;

        /// <summary>
        /// Cursor into infoList. It goes up by one after each header draw, and it returns to zero
        /// when it reaches the count or when ClearInfoList runs.
        /// </summary>
        private int iCount;
        private PlaceAndSize BrckUP;
        private PlaceAndSize BrckLeft;
        private PlaceAndSize BrckRight;

        public GetStrBreackUp    getStrBrckUp;
        public GetStrBreackLeft  getStrBrckLeft;
        public GetStrBreackRight getStrBrckRight;

        public ReportClass(CompositeLink compositeRepLink)
        {
            iCount = 0;
            infoList = new List<T1>();
            compositeReportLink = compositeRepLink;
            printLink = null;

            // These are the default layouts, which the SetRectangle methods can replace. For the
            // left and right blocks, only X and Y are used when drawing, because each line's size
            // is computed from its text.
            BrckUP.X = 200; BrckUP.Y = 0; BrckUP.Width = 515; BrckUP.Height = 22;
            BrckLeft.X = 0; BrckLeft.Y = 0; BrckLeft.Width = 400; BrckLeft.Height = 60;
            BrckRight.X = 770; BrckRight.Y = 0; BrckRight.Width = 300; BrckRight.Height = 60;

            // Created once for the object's lifetime, and placed after the grid section by
            // SetComposeLink.
            compositeBreakLink = new CompositeLink();
        }
        //-----------------------------------------------------------

        //-----------------------------------------------------------
        // Создание и отображение отчета
        public void CreateAndShowReport(DevExpress.XtraGrid.GridControl gCtrl)
        {
            // Builds the links, adds them to the composite, shows the preview, then clears both
            // the info list and the composite so the next call starts empty.
            CreateNewLinks(gCtrl);
            SetComposeLink();
            CreateAndShowReport();
            ClearInfoList();
            ClearComposeLink();
        }
        //-----------------------------------------------------------
        public void CreateNewLinks(DevExpress.XtraGrid.GridControl gCtrl)
        {
            // This printing system is given only to the grid link.
            DevExpress.XtraPrinting.PrintingSystem printSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
            // Создаем линк для отчета
            linkReport = new Link();
            linkReport.CreateDetailArea += linkReport_CreateDetailArea;
            // Создаем линк для печати шапки
            linkg1Report = new Link();
            linkg1Report.CreateDetailArea += linkg1Report_CreateDetailArea;
            // Создаем линк для печати данных из таблицы грида
            printCompLink =
            new PrintableComponentLink(printSystem1);
            printCompLink.Component = gCtrl;
        }
        //-----------------------------------------------------------
        public void CreateNewOtherLinks(DevExpress.XtraGrid.GridControl gCtrl)
        {
            // Unlike CreateNewLinks, only the grid link is rebuilt here, so this pairs with
            // SetComposeOtherLink.
            printCompLink = new PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
            printCompLink.Component = gCtrl;
        }
        public void AddLink(PrintableComponentLink link)
        {
            // A null argument leaves any earlier link in place; a stored link is appended last by
            // SetComposeLink.
            if (link != null) printLink = link;
        }
        //-----------------------------------------------------------
        // Отображение линии, разграничивающей страницы
        protected void linkReport_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {
            TextBrick brick = new TextBrick();
            // A gray bar across the full page width, 6 units tall.
            brick.Rect = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 6);
            brick.BackColor = Color.Gray;
            e.Graph.DrawBrick(brick);
        }
        //-----------------------------------------------------------
        // Печатаем информацию на каждой странице    
        protected void linkg1Report_CreateDetailArea(object sender, CreateAreaEventArgs e)
        {
            // With no items, the header area stays empty.
            if (infoList == null) return;
            if (infoList.Count == 0)  return;
            // Wraps the cursor: with 3 items, iCount is 3 after the third draw, so the next draw
            // starts again at item 0.
            if (iCount >= infoList.Count) iCount = 0;

            // Отображение заголовка
            DevExpress.XtraPrinting.TextBrick brickUp = new DevExpress.XtraPrinting.TextBrick();

            string strUP = getStrBrckUp();
            brickUp.Text = strUP;
            brickUp.Font = new System.Drawing.Font("Times New Roman", 9, FontStyle.Bold);
            brickUp.Rect = new RectangleF(BrckUP.X, BrckUP.Y, BrckUP.Width, BrckUP.Height);
            brickUp.BorderWidth = 0;
            brickUp.BackColor = System.Drawing.Color.Transparent;
            brickUp.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
            brickUp.VertAlignment = DevExpress.Utils.VertAlignment.Bottom;

            e.Graph.DrawBrick(brickUp);

            string strLeft = getStrBrckLeft();

            // Each '\n' starts a new row; a trailing newline produces an empty last row.
            string[] words = strLeft.Split('\n');
            List<string> strArrLeft = new List<string>();
            for (int i = 0; i < words.Length; i++) strArrLeft.Add(words[i]);

            List<DevExpress.XtraPrinting.TextBrick> listTBrick = new List<DevExpress.XtraPrinting.TextBrick>();

            int fontsize = 9;

            float x = BrckLeft.X;
            float y = BrckLeft.Y;

            List<float> widthStr = new List<float>();
            // Row size is estimated from the font size. At 9 points the row height is 9 × 1.65 =
            // 14.85, and a 10-character line is 10 × 9 × 0.87 = 78.3 wide.
            float h_1 = fontsize * 1.65f;
            for (int i = 0; i < strArrLeft.Count; i++)
            {
                widthStr.Add(strArrLeft[i].Length * fontsize * 0.87f);
            }

            // n and k always advance together, so both index the same line.
            int n = 0, k = 0;
            while (n < strArrLeft.Count)
            {
                DevExpress.XtraPrinting.TextBrick brickLeft = new DevExpress.XtraPrinting.TextBrick();

                brickLeft.Text = strArrLeft[n];
                brickLeft.Font = new System.Drawing.Font("Times New Roman", fontsize, FontStyle.Bold);
                brickLeft.Rect = new RectangleF(x, y, widthStr[k], h_1);
                brickLeft.BorderWidth = 0;
                brickLeft.BackColor = System.Drawing.Color.Transparent;
                brickLeft.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
                brickLeft.VertAlignment = DevExpress.Utils.VertAlignment.Bottom;

                listTBrick.Add(brickLeft);

                // Stacks the rows downward from BrckLeft.Y while keeping the left edge fixed.
                y += h_1;
                x = BrckLeft.X;

                n++; k++;
            }

            for (int i = 0; i < listTBrick.Count; i++)
                e.Graph.DrawBrick(listTBrick[i]);
            //-----------------------------------------------
            strLeft = getStrBrckRight();

            words = strLeft.Split('\n');
            strArrLeft = new List<string>();
            for (int i = 0; i < words.Length; i++)
                strArrLeft.Add(words[i]);

            listTBrick = new List<DevExpress.XtraPrinting.TextBrick>();

            x = BrckRight.X;
            y = BrckRight.Y;

            widthStr = new List<float>();
            // The right block uses slightly different factors: the row height is 9 × 1.66 = 14.94,
            // and a 10-character line is 10 × 9 × 0.8 = 72 wide.
            h_1 = fontsize * 1.66f;
            for (int i = 0; i < strArrLeft.Count; i++)
            {
                widthStr.Add(strArrLeft[i].Length * fontsize * 0.8f);
            }

            n = 0;
            k = 0;
            while (n < strArrLeft.Count)
            {
                DevExpress.XtraPrinting.TextBrick brickLeft = new DevExpress.XtraPrinting.TextBrick();

                brickLeft.Text = strArrLeft[n];
                brickLeft.Font = new System.Drawing.Font("Times New Roman", fontsize, FontStyle.Bold);
                brickLeft.Rect = new RectangleF(x, y, widthStr[k], h_1);
                brickLeft.BorderWidth = 0;
                brickLeft.BackColor = System.Drawing.Color.Transparent;
                brickLeft.HorzAlignment = DevExpress.Utils.HorzAlignment.Near;
                brickLeft.VertAlignment = DevExpress.Utils.VertAlignment.Bottom;

                listTBrick.Add(brickLeft);

                y += h_1;
                x = BrckRight.X;

                n++; k++;
            }

            for (int i = 0; i < listTBrick.Count; i++)
                e.Graph.DrawBrick(listTBrick[i]);

            // Advances the cursor once per header draw, so GetInfoStructure then points at the
            // next item.
            iCount++;
        }
        //----------------------------------------------------------
        public void SetComposeLink()
        {
            // The order of addition sets the order in the document: header, grid, separator, break
            // section, then the optional extra link.
            compositeReportLink.Links.Add(linkg1Report);
            compositeReportLink.Links.Add(printCompLink);
            compositeReportLink.Links.Add(linkReport);

            Link link = new Link();
            compositeBreakLink.Links.Add(link);
            // Sets the spacing used between the links inside the break composite.
            compositeBreakLink.BreakSpace = 800;
            compositeReportLink.Links.Add(compositeBreakLink);

            if(printLink != null)
                compositeReportLink.Links.Add(printLink);
        }
        //----------------------------------------------------------
        public void SetComposeOtherLink() {
            // Adds only the grid link, for use after CreateNewOtherLinks.
            compositeReportLink.Links.Add(printCompLink);
        }
        //----------------------------------------------------------
        public void CreateAndShowReport()
        {
            // Формируем документ
            compositeReportLink.CreateDocument();
            // Opens the modal preview of the document just generated.
            compositeReportLink.ShowPreviewDialog();
        }
        //----------------------------------------------------------
        public void ExportReportToExcel(string fileName, DevExpress.XtraPrinting.PrintingSystem printSys)
        {
            // Configures the XLS options on the given printing system before the document is built
            // for export; the sheet name is fixed.
            DevExpress.XtraPrinting.XlsExportOptions Set_options = printSys.ExportOptions.Xls;
            Set_options.SheetName = "Calibration";
            Set_options.ShowGridLines = true;
            Set_options.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Value;

            // Both links are moved to printSys so that the document is generated in the same
            // system that ExportToXls writes from.
            printCompLink.PrintingSystem = printSys;
            compositeReportLink.PrintingSystem = printSys;
            // Формируем документ
            compositeReportLink.CreateDocument();
            // Эспортируем
            printSys.ExportToXls(fileName);

            // Opens the exported file with the program associated with its type.
            StartProcess(fileName);
        }
        //----------------------------------------------------------
        // Запуск процесса
        public void StartProcess(string path)
        {
            Process pr = new Process();
            // Any exception from starting the file or waiting for it is caught and ignored, so the
            // export still returns normally.
            try
            {
                pr.StartInfo.FileName = path;
                pr.Start();
                pr.WaitForInputIdle();
            }
            catch { }
        }
        //----------------------------------------------------------
        public void ClearInfoList()
        {
            if (infoList != null) 
                infoList.Clear();
            // Resets the cursor so the next report's header starts at the first item.
            iCount = 0;
        }
        //----------------------------------------------------------
        public void ClearComposeLink()
        {
            // Removes every link, including one added through AddLink, so the next SetComposeLink
            // starts from an empty composite.
            if (compositeReportLink != null)
                compositeReportLink.Links.Clear();
        }
        //----------------------------------------------------------
        public void AddInfoStructToList(T1 inflist)
        {
            // Items are kept in the order added, which is the order the header cycles through
            // them.
            infoList.Add(inflist);
        }
        //----------------------------------------------------------
        public void SetRectangleBrckUP(float x, float y, float w, float h)
        {
            BrckUP.X = x;
            BrckUP.Y = y;
            BrckUP.Width = w;
            BrckUP.Height = h;
        }
        //----------------------------------------------------------
        public void SetRectangleBrckLetf(float x, float y, float w, float h)
        {
            // Only X and Y affect where the left block is drawn; Width and Height are stored but
            // not read there.
            BrckLeft.X = x;
            BrckLeft.Y = y;
            BrckLeft.Width = w;
            BrckLeft.Height = h;
        }
        //----------------------------------------------------------
        public void SetRectangleBrckRight(float x, float y, float w, float h)
        {
            BrckRight.X = x;
            BrckRight.Y = y;
            BrckRight.Width = w;
            BrckRight.Height = h;
        }
        //----------------------------------------------------------
        public T1 GetInfoStructure
        {
            // Returns the item at the cursor, or default(T1) when the list is empty.
            get { T1 t = default(T1);
                  if (infoList.Count > 0) return infoList[iCount];
                  return t;
            }
        }
        //-----------------------------------------------------------

        //-----------------------------------------------------------
        public void CreatePageBreak()
        {
            // Sets the spacing between the links of the main composite to 100.
            compositeReportLink.BreakSpace = 100;
        }
        //-----------------------------------------------------------
    }
}
