/*
 * Opens the motor depot module from the main window's Модули menu and checks that the module
 * window comes up only once. It also checks that the window can be opened again after it is
 * closed. OpenFromMainMenu is shared with the other test classes as their way into the module. The
 * Local extension lists the entities a context already tracks without querying the database.
 */
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General.Core;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class ModuleTests
    {
        public ModuleTests() { Db.Use(); }

        /// <summary>Модули → Автопредприятие in a new main window; the module's window.</summary>
        internal static MainMD OpenFromMainMenu(out MainForm main)
        {
            // A new main window is shown for every call. The caller owns it and must close it.
            main = new MainForm();
            main.Show();
            // Single throws when the menu or item caption is missing or appears twice, so a
            // renamed menu fails here.
            ToolStripMenuItem modules = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Модули");
            modules.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Автопредприятие").PerformClick();
            // Returns the most recently opened module window, or null if the click opened none.
            return Ui.Open<MainMD>();
        }

        [Fact]
        public void ModuleOpensFromTheMainMenuOnceAndAgainAfterClosing()
        {
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = OpenFromMainMenu(out main);
                Assert.NotNull(md);
                Assert.Equal(new[] { "Заказы", "Путевые листы", "Журнал событий", "Онлайн", "Справочники", "Пользователи", "Отчеты" },
                    md.tabMain.TabPages.Cast<TabPage>().Select(p => p.Text));
                // the shared context is built and its sets preloaded
                Assert.NotEmpty(Singleton<MDController>.Instance.ContextMotorDepot.order_stateSet.Local());

                // A second Start while the window is open keeps the single existing window.
                Singleton<MDController>.Instance.Start();
                Assert.Single(Application.OpenForms.OfType<MainMD>());

                md.Close();
                Assert.Empty(Application.OpenForms.OfType<MainMD>());
                // Once the window is closed, Start creates a new window.
                Singleton<MDController>.Instance.Start();
                Assert.Single(Application.OpenForms.OfType<MainMD>());
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }
    }

    internal static class ObjectSetExtensions
    {
        /// <summary>The entities of the set the context already holds.</summary>
        public static System.Collections.Generic.List<T> Local<T>(this System.Data.Objects.ObjectSet<T> set) where T : class
        {
            // Only entries in the Unchanged or Modified state are read, so added or deleted
            // entities are left out, and nothing is fetched from the database.
            return set.Context.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Unchanged | System.Data.EntityState.Modified)
                .Select(e => e.Entity).OfType<T>().ToList();
        }
    }
}
