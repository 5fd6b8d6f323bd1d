/*
 * RepView is the shared base for report views: a grid that fills the control over a top filter
 * strip, columns built from alternating field-name and caption arguments, a period set by the
 * caller, and export of the shown rows to an .xls sheet through NPOI. Subclasses add filter combos
 * with AddFilter, each getting an "all" row with Id 0, and read the choices through Selected.
 * RepFieldsProcessingExtView is one such view, with no filters.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agro.Properties;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TrackControl.General;

namespace Agro.Reports.OrderReports
{
    /// <summary>
    /// Вид отчета: таблица (gcReport, gvReport) над панелью отбора, период последнего формирования, экспорт в Excel
    /// </summary>
    public class RepView : UserControl
    {
        public readonly GridControl gcReport = new GridControl { Dock = DockStyle.Fill, Name = "gcReport" };
        public readonly GridView gvReport = new GridView();
        protected readonly FlowLayoutPanel Filter = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, Name = "_filter" };

        public RepView(string name, params string[] columns)
        {
            Name = name;
            // Arguments come in pairs of field name then caption, so four strings make two
            // columns; an odd trailing string is ignored.
            for (int i = 0; i + 1 < columns.Length; i += 2)
                gvReport.Columns.Add(new GridColumn { FieldName = columns[i], Name = columns[i], Caption = columns[i + 1] });
            gcReport.MainView = gvReport;
            // The grid is added before the filter strip because WinForms docks in reverse z-order.
            // The Top strip is therefore laid out first and the Fill grid takes the remaining
            // space; swapping the two adds would put the grid under the strip.
            Controls.Add(gcReport);
            Controls.Add(Filter);
        }

        /// <summary>
        /// Begin and End are read here only by ExportToExcel, for the sheet caption.
        /// </summary>
        public DateTime Begin { get; set; }

        public DateTime End { get; set; }

        /// <summary>
        /// Файл экспорта: пустой - спросить у пользователя
        /// </summary>
        public string ExportFile { get; set; }

        /// <summary>
        /// Строки таблицы (видимые столбцы) в лист .xls: заголовок с периодом, названия столбцов, значения
        /// </summary>
        public void ExportToExcel()
        {
            string caption = string.Format("{0} {1:g} - {2:g}", Text, Begin, End);
            // The suggested file name is the view Name plus a date suffix. A cancelled dialog
            // gives an empty path, and nothing is written.
            string path = string.IsNullOrEmpty(ExportFile)
                ? StaticMethods.ShowSaveFileDialog(Name + "_" + StaticMethods.SuffixDateToFileName() + ".xls", caption, "Excel|*.xls")
                : ExportFile;
            if (string.IsNullOrEmpty(path)) return;
            DataGridView grid = gvReport.Grid;
            // Hidden columns are skipped and the rest are ordered by display position, so the
            // sheet matches what the user sees.
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(Resources.Reports);
            // Row 0 holds the caption, row 1 the column headers, and data starts at row 2.
            sheet.CreateRow(0).CreateCell(0).SetCellValue(caption);
            IRow header = sheet.CreateRow(1);
            for (int c = 0; c < columns.Count; c++) header.CreateCell(c).SetCellValue(columns[c].HeaderText);
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 2);
                for (int c = 0; c < columns.Count; c++)
                {
                    // Cells are looked up by the column's Index, not its display position, so
                    // reordered columns still read the right value.
                    object value = grid.Rows[r].Cells[columns[c].Index].Value;
                    ICell cell = row.CreateCell(c);
                    // Only double, float, decimal, int and long are written as numbers. Other
                    // types, including dates and short integers, become culture-formatted text,
                    // and null or DBNull becomes an empty string.
                    if (value is double || value is float || value is decimal || value is int || value is long)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else
                        cell.SetCellValue(value == null || value == DBNull.Value ? "" : Convert.ToString(value));
                }
            }
            // File.Create overwrites an existing file at the path.
            using (FileStream file = File.Create(path)) book.Write(file);
        }

        /// <summary>
        /// Список отбора: первая строка - все (0)
        /// </summary>
        protected ComboBox AddFilter(string name, string caption, DataTable values)
        {
            // This changes the caller's table: the "all" row with Id 0 and an empty Name is
            // inserted at position 0, so the table needs Id and Name columns. If the table has a
            // primary key on Id that already holds 0, the insert is rejected.
            DataRow all = values.NewRow();
            all["Id"] = 0;
            all["Name"] = "";
            values.Rows.InsertAt(all, 0);
            Filter.Controls.Add(new Label { Text = caption, AutoSize = true });
            // DropDownList blocks typed text, so the value always comes from a list row.
            ComboBox combo = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            Filter.Controls.Add(combo);
            combo.DataSource = values;
            combo.DisplayMember = "Name";
            combo.ValueMember = "Id";
            return combo;
        }

        protected static int Selected(ComboBox combo)
        {
            // A null selection, for example before the list is bound, counts as 0, the same as
            // "all".
            return combo.SelectedValue == null ? 0 : Convert.ToInt32(combo.SelectedValue);
        }
    }

    /// <summary>
    /// Shows extended field-processing columns from group and field down to fuel per hectare,
    /// without any filters.
    /// </summary>
    public class RepFieldsProcessingExtView : RepView
    {
        public RepFieldsProcessingExtView()
            : base("RepFieldsProcessingExtView",
                "GroupName", Resources.FieldsGroupe, "FieldName", Resources.Field, "FieldAreaGa", Resources.SquareGA,
                "WorkName", Resources.WorkType, "VehicleName", Resources.Vehicle, "DriverName", Resources.Driver,
                "AgregatName", Resources.Agregat, "TimeStart", Resources.TimeStart, "TimeEnd", Resources.TimeEnd,
                "FactSquare", Resources.SquareProcessGa, "FuelExpens", Resources.FuelExpenseTotalL, "FuelExpGa", Resources.FuelExpenseAvgLGa)
        {
            // The resource is a format string, and a single space fills its slot.
            Text = string.Format(Resources.FieldsProcessingExt, " ");
        }
    }
}
