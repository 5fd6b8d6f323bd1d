/*
 * Runs an action that blocks in modal windows and handles those windows from a WinForms timer,
 * whose ticks still arrive while a modal window runs its own message loop. The first tick that
 * finds a modal window of type T hands it to act and returns. Every later tick records and closes
 * all open modal windows. The timer is disposed when action returns, so the list holds only
 * windows seen while action ran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Reports2.Tests
{
    /// <summary>Runs an action that opens modal windows: acts on the first T once, then closes every modal window.</summary>
    internal static class Ui
    {
        public static List<string> ActingOnModal<T>(Action action, Action<T> act) where T : Form
        {
            List<string> seen = new List<string>();
            // With no act given, acting counts as already done, so ticks record and close modal
            // windows from the first one on.
            bool acted = act == null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    List<Form> modals = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                    T target = modals.OfType<T>().FirstOrDefault();
                    if (!acted && target != null)
                    {
                        // Set before act runs, so a window that act opens, or a slow act, cannot
                        // cause a second call on a later tick.
                        acted = true;
                        act(target);
                        return;
                    }
                    foreach (Form f in modals)
                    {
                        // a message box's text is a private field of Mono's MessageBoxForm
                        seen.Add(f.GetType().Name + ": " + f.Text + " " + string.Join(" ", f.GetType()
                            .GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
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
