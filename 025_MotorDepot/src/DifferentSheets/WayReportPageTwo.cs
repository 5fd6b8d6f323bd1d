/*
 * Lays out a fixed printable form as a DevExpress report: landscape A4, with labels and two tables
 * placed at absolute coordinates in the detail band. Everything is built in the constructor, and
 * all text is constant. No data binding or event handler fills anything in, so the printout is a
 * blank form meant to be completed by hand. Elements are stacked top to bottom at chosen Y offsets
 * so they don't overlap, and every full-width element shares the same left and right edges.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace MotorDepot.DifferentSheets {
	/// <summary>
	/// All controls are created and configured once in the constructor, so nothing beyond
	/// construction is needed before previewing or printing. Changing one element's position or
	/// size means rechecking the Y offsets of the elements below it.
	/// </summary>
	class WayReportPageTwo : DevExpress.XtraReports.UI.XtraReport {
		/// <summary>
		/// The three bands are created in the constructor and registered with Bands.AddRange. Only
		/// Detail receives controls, so the header and footer print empty.
		/// </summary>
		private DetailBand Detail;
		private PageHeaderBand PageHeader;
		private PageFooterBand PageFooter;

		/// <summary>
		/// Despite the name, this holds BorderSide.None. Labels given it print without a frame,
		/// while the boxes meant for handwritten values use BorderSide.All explicitly.
		/// </summary>
		BorderSide visibleBorders = BorderSide.None;
		//Шрифт для маршрутного
		string dFont = "Times New Roman";


		/// <summary>
		/// Labels are numbered roughly in order of their position on the page, from the top title
		/// down to the bottom row of code boxes.
		/// </summary>
		private XRLabel xrLabel1;
		private XRLabel xrLabel2;
		private XRLabel xrLabel3;
		private XRLabel xrLabel4;
		private XRLabel xrLabel5;
		private XRLabel xrLabel6;
		private XRLabel xrLabel7;
		private XRLabel xrLabel8;
		private XRLabel xrLabel9;
		private XRLabel xrLabel10;
		private XRLabel xrLabel11;
		private XRLabel xrLabel12;
		private XRLabel xrLabel13;
		private XRLabel xrLabel14;

		/// <summary>
		/// xrTable1 is the upper grid of 8 columns, and xrTable2 is the lower grid of 18 columns.
		/// </summary>
		private XRTable xrTable1;
		private XRTable xrTable2;
		public WayReportPageTwo() {
			Detail = new DetailBand();
			PageHeader = new PageHeaderBand();
			PageFooter = new PageFooterBand();
			#region Настройка отчета
			// Margins are in report units. Only top and bottom are set, to 20, which leaves the
			// left and right margins at their defaults.
			Landscape = true;
			PaperKind = PaperKind.A4;
			Margins.Bottom = 20;
			Margins.Top = 20;
			#endregion
			#region Настройка фрагментов
			// These heights only reserve 20 units at the top and bottom of each page, because
			// neither band gets any controls.
			PageFooter.Height = 20;
			PageHeader.Height = 20;
			#endregion
			#region Добавление фрагментов
			// The bands must be in the report's Bands collection, or the controls added to Detail
			// later would never be rendered.
			Bands.AddRange(new Band[]{
				Detail, PageHeader, PageFooter
			});
			#endregion
			// Full-width title bar spanning x 2 to 969. Its bottom edge at y = 12 is exactly where
			// xrTable1 begins, so the title sits flush on the table.
			xrLabel1 = new XRLabel();
			xrLabel1.Location = new Point(2, 2);
			xrLabel1.Size = new Size(967, 10);
			xrLabel1.WordWrap = false;
			xrLabel1.Multiline = true;
			xrLabel1.TextAlignment = TextAlignment.MiddleCenter;
			xrLabel1.Text = "ПОСЛІДОВНІСТЬ ВИКОНАННЯ ЗАВДАННЯ";
			xrLabel1.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel1.Borders = BorderSide.All;

			// Labels 2 to 6 form one row at y = 205. That is 13 units below xrTable1's bottom edge
			// at 12 + 180 = 192.
			xrLabel2 = new XRLabel();
			xrLabel2.Location = new Point(100, 205);
			xrLabel2.Size = new Size(105, 10);
			xrLabel2.WordWrap = false;
			xrLabel2.Multiline = true;
			xrLabel2.TextAlignment = TextAlignment.TopLeft;
			xrLabel2.Text = "ТТН у кількості:";
			xrLabel2.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel2.Borders = visibleBorders;

			// Its text is only spaces. With BorderSide.All, it prints as an empty framed box for
			// writing in a count.
			xrLabel3 = new XRLabel();
			xrLabel3.Location = new Point(210, 205);
			xrLabel3.Size = new Size(80, 10);
			xrLabel3.WordWrap = false;
			xrLabel3.Multiline = true;
			xrLabel3.TextAlignment = TextAlignment.TopLeft;
			xrLabel3.Text = "          ";
			xrLabel3.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel3.Borders = BorderSide.All;

			xrLabel4 = new XRLabel();
			xrLabel4.Location = new Point(300, 205);
			xrLabel4.Size = new Size(200, 10);
			xrLabel4.WordWrap = false;
			xrLabel4.Multiline = true;
			xrLabel4.TextAlignment = TextAlignment.TopLeft;
			xrLabel4.Text = "______________шт. (прописом)";
			xrLabel4.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel4.Borders = visibleBorders;

			xrLabel5 = new XRLabel();
			xrLabel5.Location = new Point(550, 205);
			xrLabel5.Size = new Size(160, 10);
			xrLabel5.WordWrap = false;
			xrLabel5.Multiline = true;
			xrLabel5.TextAlignment = TextAlignment.TopLeft;
			xrLabel5.Text = "Здав водій____________";
			xrLabel5.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel5.Borders = visibleBorders;

			xrLabel6 = new XRLabel();
			xrLabel6.Location = new Point(750, 205);
			xrLabel6.Size = new Size(210, 10);
			xrLabel6.WordWrap = false;
			xrLabel6.Multiline = true;
			xrLabel6.TextAlignment = TextAlignment.TopLeft;
			xrLabel6.Text = "Прийняв диспетчер___________";
			xrLabel6.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel6.Borders = visibleBorders;

			// Spans y 230 to 325, which makes 95 units for four lines. xrLabel8 starts exactly at
			// y = 325, directly beneath it.
			xrLabel7 = new XRLabel();
			xrLabel7.Location = new Point(2, 230);
			xrLabel7.Size = new Size(967, 95);
			xrLabel7.WordWrap = false;
			xrLabel7.Multiline = true;
			xrLabel7.TextAlignment = TextAlignment.TopLeft;
			// With WordWrap off and Multiline on, only the explicit "\n" separators break lines.
			// The underscore runs therefore render as four separate ruled lines instead of being
			// re-wrapped to the label width.
			xrLabel7.Text = "ТАКСУВАННЯ___________________________________________________________________________________________________________" +
						   "\n_____________________________________________________________________________________________________________________" +
						   "\n_____________________________________________________________________________________________________________________" +
						   "\n_____________________________________________________________________________________________________________________";
			xrLabel7.Font = new Font(dFont, 12, FontStyle.Regular);
			xrLabel7.Borders = visibleBorders;

			xrLabel8 = new XRLabel();
			// Heading bar for xrTable2. It occupies y 325 to 335, and the table begins at 335.
			xrLabel8.Location = new Point(2, 325);
			xrLabel8.Size = new Size(967, 10);
			xrLabel8.WordWrap = false;
			xrLabel8.Multiline = true;
			xrLabel8.TextAlignment = TextAlignment.MiddleCenter;
			xrLabel8.Text = "РЕЗУЛЬТАТИ РОБОТИ АВТОМОБІЛЯ І ПРИЧЕПІВ";
			xrLabel8.Font = new Font(dFont, 10, FontStyle.Regular);
			xrLabel8.Borders = BorderSide.All;

			// Labels 9 to 14 form the bottom row at y = 465, 10 units below xrTable2's bottom edge
			// at 335 + 120 = 455. Captions alternate with framed blank boxes.
			xrLabel9 = new XRLabel();
			xrLabel9.Location = new Point(20, 465);
			xrLabel9.Size = new Size(140, 10);
			xrLabel9.WordWrap = false;
			xrLabel9.Multiline = true;
			xrLabel9.TextAlignment = TextAlignment.TopLeft;
			xrLabel9.Text = "Коди марок автомобіля:";
			xrLabel9.Font = new Font(dFont, 9, FontStyle.Regular);
			xrLabel9.Borders = visibleBorders;

			xrLabel10 = new XRLabel();
			xrLabel10.Location = new Point(170, 465);
			xrLabel10.Size = new Size(100, 10);
			xrLabel10.WordWrap = false;
			xrLabel10.Multiline = true;
			xrLabel10.TextAlignment = TextAlignment.BottomCenter;
			xrLabel10.Text = "     ";
			// The blank boxes use a 16-point font instead of 9. This one is the only box aligned
			// BottomCenter; xrLabel12 and xrLabel14 use TopLeft.
			xrLabel10.Font = new Font(dFont, 16, FontStyle.Regular);
			xrLabel10.Borders = BorderSide.All;

			xrLabel11 = new XRLabel();
			xrLabel11.Location = new Point(285, 465);
			xrLabel11.Size = new Size(60, 10);
			xrLabel11.WordWrap = false;
			xrLabel11.Multiline = true;
			xrLabel11.TextAlignment = TextAlignment.TopLeft;
			xrLabel11.Text = "причепів";
			xrLabel11.Font = new Font(dFont, 9, FontStyle.Regular);
			xrLabel11.Borders = visibleBorders;

			xrLabel12 = new XRLabel();
			xrLabel12.Location = new Point(350, 465);
			xrLabel12.Size = new Size(100, 10);
			xrLabel12.WordWrap = false;
			xrLabel12.Multiline = true;
			xrLabel12.TextAlignment = TextAlignment.TopLeft;
			xrLabel12.Text = "     ";
			xrLabel12.Font = new Font(dFont, 16, FontStyle.Regular);
			xrLabel12.Borders = BorderSide.All;

			xrLabel13 = new XRLabel();
			xrLabel13.Location = new Point(500, 465);
			xrLabel13.Size = new Size(140, 10);
			xrLabel13.WordWrap = false;
			xrLabel13.Multiline = true;
			xrLabel13.TextAlignment = TextAlignment.TopLeft;
			xrLabel13.Text = "Автомобіле-дні у роботі";
			xrLabel13.Font = new Font(dFont, 9, FontStyle.Regular);
			xrLabel13.Borders = visibleBorders;

			xrLabel14 = new XRLabel();
			xrLabel14.Location = new Point(645, 465);
			xrLabel14.Size = new Size(100, 10);
			xrLabel14.WordWrap = false;
			xrLabel14.Multiline = true;
			xrLabel14.TextAlignment = TextAlignment.TopLeft;
			xrLabel14.Text = "     ";
			xrLabel14.Font = new Font(dFont, 16, FontStyle.Regular);
			xrLabel14.Borders = BorderSide.All;

			xrTable1 = new XRTable();
			xrTable1.Borders = BorderSide.All;
			// Starts at y = 12, directly under xrLabel1, and is 967 wide, matching the title bar's
			// width.
			xrTable1.Location = new Point(2, 12);
			xrTable1.Size = new Size(967, 180);
			// BeginInit and EndInit bracket the bulk addition of rows and cells so the table
			// defers its layout until all 64 cells exist.
			xrTable1.BeginInit();
			// Builds 8 rows of 8 cells, 64 in all. Each cell gets its own Font instance. No row or
			// cell is sized explicitly, so the table's 967 by 180 area is left to the table layout
			// to divide among them.
			for(int i = 0; i < 8; i++) {
				XRTableRow row = new XRTableRow();
				for(int j = 0; j < 8; j++) {
					XRTableCell cell = new XRTableCell();
					cell.Font = new Font(dFont, 9, FontStyle.Regular);
					cell.TextAlignment = TextAlignment.MiddleCenter;
					cell.WordWrap = true;
					cell.Multiline = true;

					row.Cells.Add(cell);
				}
				xrTable1.Rows.Add(row);
			}
			// Texts are assigned only after EndInit, by index. Any index must stay below 8 for
			// both rows and cells, or the indexer access fails.
			xrTable1.EndInit();

			// Row 0 holds the column headings and row 1 holds the printed column numbers 24 to 31.
			// Rows 2 to 7 keep no text and serve as empty lines for entries.
			xrTable1.Rows[0].Cells[0].Text = "№№ поїздки";
			xrTable1.Rows[1].Cells[0].Text = "24";
			xrTable1.Rows[0].Cells[1].Text = "номери прикладених товаротранспортних\nнакладних і талонів замовника";
			xrTable1.Rows[1].Cells[1].Text = "25";
			xrTable1.Rows[0].Cells[2].Text = "відпрацьовано,\nгод., хв.";
			xrTable1.Rows[1].Cells[2].Text = "26";
			xrTable1.Rows[0].Cells[3].Text = "перевезено,\nтонн";
			xrTable1.Rows[1].Cells[3].Text = "27";
			xrTable1.Rows[0].Cells[4].Text = "виконано,\nткм";
			xrTable1.Rows[1].Cells[4].Text = "28";
			xrTable1.Rows[0].Cells[5].Text = "підпис та печатка\nвантажовідпраника";
			xrTable1.Rows[1].Cells[5].Text = "29";
			xrTable1.Rows[0].Cells[6].Text = "маршрут руху (заповнюється\nзамовником), звідки";
			xrTable1.Rows[1].Cells[6].Text = "30";
			xrTable1.Rows[0].Cells[7].Text = "маршрут руху (заповнюється\nзамовником), куди";
			xrTable1.Rows[1].Cells[7].Text = "31";

			xrTable2 = new XRTable();
			xrTable2.Borders = BorderSide.All;
			// Placed at y = 335, right under the xrLabel8 heading, with the same 967 width as the
			// upper table.
			xrTable2.Location = new Point(2, 335);
			xrTable2.Size = new Size(967, 120);
			xrTable2.BeginInit();
			// Builds 3 rows of 18 cells, 54 in all. It uses an 8-point font, one point smaller
			// than xrTable1, because more columns share the same width.
			for(int i = 0; i < 3; i++) {
				XRTableRow row = new XRTableRow();
				for(int j = 0; j < 18; j++) {
					XRTableCell cell = new XRTableCell();
					cell.Font = new Font(dFont, 8, FontStyle.Regular);
					cell.TextAlignment = TextAlignment.MiddleCenter;
					cell.WordWrap = true;
					cell.Multiline = true;
					row.Cells.Add(cell);
				}
				xrTable2.Rows.Add(row);
			}
			xrTable2.EndInit();

			// The column numbers in row 1 run from 32 to 49, continuing the sequence that ends at
			// 31 in xrTable1. Row 2 stays blank for the values. Cell indexes here must stay below
			// 18.
			xrTable2.Rows[0].Cells[0].Text = "витрата пального\n(літрів) за нормою";
			xrTable2.Rows[1].Cells[0].Text = "32";
			xrTable2.Rows[0].Cells[1].Text = "витрата пального\n(літрів) фактично";
			xrTable2.Rows[1].Cells[1].Text = "33";
			xrTable2.Rows[0].Cells[2].Text = "час в наряді, год. хв.\nвсього\nавтомобіля";
			xrTable2.Rows[1].Cells[2].Text = "34";
			xrTable2.Rows[0].Cells[3].Text = "час в наряді, год. хв.\nвсього\nпричепа";
			xrTable2.Rows[1].Cells[3].Text = "35";
			xrTable2.Rows[0].Cells[4].Text = "час в наряді, год. хв.\nв т.ч.автомобіля\nу русі";
			xrTable2.Rows[1].Cells[4].Text = "36";
			xrTable2.Rows[0].Cells[5].Text = "час в наряді, год. хв.\nв т.ч.автомобіля\nу простої на лінії";
			xrTable2.Rows[1].Cells[5].Text = "37";
			xrTable2.Rows[0].Cells[6].Text = "час в наряді, год. хв.\nв т.ч.автомобіля\nу простої\nпо тех. неспр.";
			xrTable2.Rows[1].Cells[6].Text = "38";
			xrTable2.Rows[0].Cells[7].Text = "кільк. поїздок\nз вантажем";
			xrTable2.Rows[1].Cells[7].Text = "39";
			xrTable2.Rows[0].Cells[8].Text = "пробіг, км\nзагальний\nавтомобіля";
			xrTable2.Rows[1].Cells[8].Text = "40";
			xrTable2.Rows[0].Cells[9].Text = "пробіг, км\nзагальний\nпричепа";
			xrTable2.Rows[1].Cells[9].Text = "41";
			xrTable2.Rows[0].Cells[10].Text = "пробіг, км\nв т.ч. з вантажем\nавтомобіля";
			xrTable2.Rows[1].Cells[10].Text = "42";
			xrTable2.Rows[0].Cells[11].Text = "пробіг, км\nв т.ч. з вантажем\nпричепа";
			xrTable2.Rows[1].Cells[11].Text = "43";
			xrTable2.Rows[0].Cells[12].Text = "перевезено,\nтонн всього";
			xrTable2.Rows[1].Cells[12].Text = "44";
			xrTable2.Rows[0].Cells[13].Text = "перевезено,\nтонн в т.ч. в\nпричепах";
			xrTable2.Rows[1].Cells[13].Text = "45";
			xrTable2.Rows[0].Cells[14].Text = "виконано, ткм\nвсього";
			xrTable2.Rows[1].Cells[14].Text = "46";
			xrTable2.Rows[0].Cells[15].Text = "виконано, ткм\n в т.ч. в причепах";
			xrTable2.Rows[1].Cells[15].Text = "47";
			xrTable2.Rows[0].Cells[16].Text = "зарплата\nкод";
			xrTable2.Rows[1].Cells[16].Text = "48";
			xrTable2.Rows[0].Cells[17].Text = "зарплата\nсума";
			xrTable2.Rows[1].Cells[17].Text = "49";

			// Every element goes into the single Detail band. No data source is assigned, so the
			// band and the whole form print one time.
			Detail.Controls.Add(xrLabel1);
			Detail.Controls.Add(xrTable1);
			Detail.Controls.Add(xrLabel2);
			Detail.Controls.Add(xrLabel3);
			Detail.Controls.Add(xrLabel4);
			Detail.Controls.Add(xrLabel5);
			Detail.Controls.Add(xrLabel6);
			Detail.Controls.Add(xrLabel7);
			Detail.Controls.Add(xrLabel8);
			Detail.Controls.Add(xrTable2);
			Detail.Controls.Add(xrLabel9);
			Detail.Controls.Add(xrLabel10);
			Detail.Controls.Add(xrLabel11);
			Detail.Controls.Add(xrLabel12);
			Detail.Controls.Add(xrLabel13);
			Detail.Controls.Add(xrLabel14);
		}
	}
}
