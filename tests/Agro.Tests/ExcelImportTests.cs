/*
 * Imports a units sheet through the Excel button of the Agro dictionary. A two-row .xls file is
 * written with NPOI to the temp folder, and the windows the button opens are answered from code.
 * The test then checks the rows stored in agro_unit and those shown in the grid.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TrackControl;
using Xunit;

namespace Agro.Tests
{
    [Collection("db")]
    public class ExcelImportTests
    {
        public ExcelImportTests() { Db.Use(); }

        private static string TwoUnits()
        {
            string path = Path.Combine(Path.GetTempPath(), "agr-units.xls");
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("units");
            IRow row = sheet.CreateRow(0);
            // Row 0 gets a name and a comment, and row 1 only a name, so the import is checked
            // both with a comment and without one.
            row.CreateCell(0).SetCellValue("agr-hectare");
            row.CreateCell(1).SetCellValue("agr area");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("agr-tonne");
            using (FileStream file = File.Create(path)) book.Write(file);
            return path;
        }

        [Fact]
        public void TwoRowSheetAddsTwoUnits()
        {
            string path = TwoUnits();
            MainForm main = null;
            try
            {
                AgroForm agro = DictionariesTests.OpenAgro(out main);
                ListBox list = Ui.Find<ListBox>(agro, "_lbDictionaries");
                list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "Единицы измерения");
                var seen = Ui.Modals(() => Ui.Find<Button>(agro, "_btExcel").PerformClick(), f =>
                {
                    // The window of type DialogForm gets the path typed into its editable combo
                    // boxes and is confirmed with Open; any other window is answered Yes.
                    if (f.GetType().Name == "DialogForm")
                    {
                        foreach (ComboBox name in Ui.All<ComboBox>(f).Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
                            name.Text = path;
                        Ui.All<Button>(f).Single(b => b.Text == "Open").PerformClick();
                    }
                    else
                        Ui.All<Button>(f).Single(b => b.Text == "Yes").PerformClick();
                    return true;
                });

                // Two windows are expected: the file dialog and one other, answered Yes.
                Assert.Equal(2, seen.Count);
                var units = Db.Rows("SELECT Name, Comment FROM agro_unit WHERE Name LIKE 'agr-%' ORDER BY Id");
                // The tonne row has no comment, so its second value adds nothing and the pair
                // reads "agr-tonne|" whether that column holds "" or NULL.
                Assert.Equal(new[] { "agr-hectare|agr area", "agr-tonne|" }, units.Select(r => r[0] + "|" + r[1]));
                Assert.Equal(2, ((DataTable)agro.DictionaryView.Grid.DataSource).Rows.Cast<DataRow>().Count(r => ((string)r["Name"]).StartsWith("agr-")));
            }
            finally
            {
                if (main != null) main.Close();
                foreach (AgroForm f in Application.OpenForms.OfType<AgroForm>().ToList()) f.Close();
                File.Delete(path);
                Db.Clean();
            }
        }
    }
}
