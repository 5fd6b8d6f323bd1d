using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TrackControl;

namespace Settings.Tests
{
    internal static class Ui
    {
        /// <summary>A new main window, shown.</summary>
        public static MainForm Main()
        {
            MainForm main = new MainForm();
            main.Show();
            return main;
        }

        /// <summary>Сервис menu item number index of the main window.</summary>
        public static ToolStripMenuItem Services(MainForm main, int index)
        {
            return (ToolStripMenuItem)((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[index];
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripItem Tool(Control parent, string strip, string item)
        {
            return Find<ToolStrip>(parent, strip).Items[item];
        }

        /// <summary>Runs open, which shows a modal window of type T; drive acts on that window (and closes it).</summary>
        public static void Modal<T>(Action open, Action<T> drive) where T : Form
        {
            Exception error = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (form == null) return;
                    timer.Stop();
                    try { drive(form); }
                    catch (Exception e) { error = e; }
                    if (form.Visible) form.Close();
                };
                timer.Start();
                open();
            }
            if (error != null) throw new Exception("in " + typeof(T).Name, error);
        }

        /// <summary>A left click at x, y of the control, as its mouse events come from a user's click.</summary>
        public static void Click(Control control, int x, int y)
        {
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 15)
                Application.DoEvents();
        }
    }
}
