using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace MotorDepot.Tests
{
    internal static class Ui
    {
        /// <summary>Runs an action that may open modal windows and closes each one, returning their texts.</summary>
        public static List<string> ClosingModals(Action action)
        {
            var seen = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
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
