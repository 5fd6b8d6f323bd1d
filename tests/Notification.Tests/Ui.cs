/*
 * Test helpers for the Windows Forms UI. ClosingModals runs an action while a timer closes every
 * modal form that the action opens, and records the type of each. Click simulates a mouse click on
 * a grid row by writing Mono's X11 keyboard state directly and calling the grid's protected mouse
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Notification.Tests
{
    /// <summary>Runs an action that may open modal windows and closes each one, returning their type names.</summary>
    internal static class Ui
    {
        public static List<string> ClosingModals(Action action)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                // A Windows Forms timer ticks on the UI thread while a modal loop pumps messages,
                // so it can close the dialog that the action is blocked in.
                timer.Tick += delegate
                {
                    // The open forms are copied to a list first, because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen.Add(f.GetType().Name);
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        /// <summary>Clicks the row of the grid, holding Ctrl when asked (Mono's key state, as a key press leaves it).</summary>
        public static void Click(DataGridView grid, int row, bool ctrl = false)
        {
            // Mono keeps the key state in a private byte table of its X11 keyboard. Whatever the
            // grid sees as held keys is read from this table.
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            System.Drawing.Rectangle r = grid.GetRowDisplayRectangle(row, true);
            // The click lands at the centre of the row's displayed rectangle, so the row must be
            // scrolled into view.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            // The byte 0x80 marks the Ctrl key as held, and 0 marks it as released.
            keys[(int)Keys.ControlKey] = (byte)(ctrl ? 0x80 : 0);
            try
            {
                foreach (string on in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
            }
            finally
            {
                // Ctrl is reset even if a handler throws, so later input does not see it held.
                keys[(int)Keys.ControlKey] = 0;
            }
        }
    }
}
