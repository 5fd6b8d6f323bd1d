using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace MotorDepot.Tests
{
    internal static class Ui
    {
        /// <summary>Runs an action that may open modal windows and closes each one (clicking its button answer where it has one), returning their texts.</summary>
        public static List<string> ClosingModals(Action action, string answer = null)
        {
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        seen.Add(f.Text + ": " + (text != null ? text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))));
                        var button = f.Controls.OfType<Button>().FirstOrDefault(c => c.Text == answer);
                        if (button != null) button.PerformClick(); else f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        /// <summary>Types the text into the cell as a user would: edit, type, leave the cell.</summary>
        public static void Type(DataGridView grid, int row, string column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>Shows the module window's page with the caption.</summary>
        public static void Tab(MainMD md, string caption)
        {
            md.tabMain.SelectedTab = md.tabMain.TabPages.Cast<TabPage>().Single(p => p.Text == caption);
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static void CloseAll<T>() where T : Form
        {
            foreach (var f in Application.OpenForms.OfType<T>().ToList()) f.Close();
        }
    }
}
