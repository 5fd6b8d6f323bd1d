/*
 * Drives modal windows while an action blocks in them, using a WinForms timer whose ticks still
 * fire inside a modal message loop. Each tick records the type and the collected texts of every
 * open modal window and then either leaves it to the answer callback or closes it. Texts walks a
 * control tree for visible and message-box text, while All and Find locate controls by type or by
 * name among all descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Route.Tests
{
    /// <summary>Runs an action that may open modal windows; each one is handed to answer (or closed), their texts returned.</summary>
    internal static class Ui
    {
        public static List<string> Modals(Action action, Func<Form, bool> answer = null)
        {
            List<string> seen = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen.Add(f.GetType().Name + ": " + Texts(f));
                        // An answer returning true keeps the window open, so the next tick records
                        // it and asks about it again.
                        if (answer == null || !answer(f)) f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        public static string Texts(Control c)
        {
            // Mono's message box draws its text: it is kept in a field
            System.Reflection.FieldInfo message = c.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Depth-first: the control's own text, then the message box field if the type has one,
            // then each child's texts in Controls order.
            return c.Text + " " + (message == null ? "" : message.GetValue(c) + " ") + string.Join(" ", c.Controls.Cast<Control>().Select(Texts));
        }

        /// <summary>
        /// Yields matches at any depth in pre-order, a child before its own descendants; parent
        /// itself is never yielded.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name matches no control or more
            // than one.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
