/*
 * Runs an action while a 200 ms Windows Forms timer polls for modal forms, and records each form's
 * title and control texts before closing it. The timer ticks through the modal's own message loop,
 * so a dialog opened inside the action is dismissed and the action can return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Monitoring.Tests
{
    /// <summary>Runs an action that may open modal windows and closes each one, returning their texts.</summary>
    internal static class Ui
    {
        public static List<string> ClosingModals(Action action)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // ToList copies the modal forms first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}
