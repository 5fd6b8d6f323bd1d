using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Reports.Tests
{
    /// <summary>Runs an action that may open modal windows and closes each one, returning their type names.</summary>
    internal static class Ui
    {
        public static List<string> ClosingModals(Action action)
        {
            return ActingOnModal<Form>(action, null);
        }

        /// <summary>Once a modal T opens, runs act on it (once), then closes every modal window.</summary>
        public static List<string> ActingOnModal<T>(Action action, Action<T> act) where T : Form
        {
            List<string> seen = new List<string>();
            bool acted = act == null;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    List<Form> modals = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                    T target = modals.OfType<T>().FirstOrDefault();
                    if (!acted && target != null)
                    {
                        acted = true;
                        act(target);
                        return;
                    }
                    foreach (Form f in modals)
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
    }
}
