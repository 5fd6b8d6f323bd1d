using System;
using System.Collections.Generic;
using System.Linq;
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
                timer.Tick += delegate
                {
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
    }
}
