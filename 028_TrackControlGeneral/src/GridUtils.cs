/*
 * Helpers for DevExpress grid views. One deletes the selected rows after a Yes/No prompt, calling
 * back to remove each record from storage first. The other prepares a view for printing.
 */
namespace TrackControl.General
{
    using System;
    using System.Windows.Forms;
    
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public static class GridUtils
    {
        public delegate bool DeleteRecord(int Id_for_delete);

        public static bool DeleteSelectedFromGrid(GridView gv, DeleteRecord DeleteFunction, int Id_column)
        {
            if ((null == gv) || (0 == gv.SelectedRowsCount))
            {
                return false;
            }

            if (DialogResult.No == XtraMessageBox.Show(TrackControl.General.Properties.Resources.DeleteQuestion, "TrackControl", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return false;
            }

            // Selected rows are gathered first, so every deletion works from the selection as it
            // stood when the user confirmed.
            System.Data.DataRow[] rows = new System.Data.DataRow[gv.SelectedRowsCount];

            for (int i = 0; i < gv.SelectedRowsCount; ++i)
            {
                rows[i] = gv.GetDataRow(gv.GetSelectedRows()[i]);
            }

            Array.ForEach(rows, row =>
                {
                    int Id = (int)row[Id_column];
                    // A row leaves the table only when the callback reports success; the method
                    // still returns true even if some or all callbacks fail.
                    if (DeleteFunction(Id))
                    {
                        row.Delete();
                    }
                });
            return true;
        }

        public static void SetupGidViewForPrint(GridView gv, bool ExpandAllGroups)
        {
            gv.OptionsPrint.ExpandAllDetails = true;
            gv.OptionsPrint.PrintDetails = true;
            // Auto width is off while columns are best-fitted to their content, then turned back
            // on for the printed output.
            gv.OptionsPrint.AutoWidth = false;
            gv.OptionsPrint.ExpandAllGroups = ExpandAllGroups;
            gv.BestFitColumns();
            gv.OptionsPrint.AutoWidth = true;
        }
    }
}
