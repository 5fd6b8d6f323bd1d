/*
 * Checks that a theme chosen from the service menu is applied at once, ticked alone in the menu,
 * saved, and applied and ticked again by a new main window. The saved theme is read first and
 * written back at the end, so other tests keep their theme.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using TrackControl;
using TrackControl.General.Services;
using Xunit;

namespace Settings.Tests
{
    [Collection("db")]
    public class ThemesTests
    {
        public ThemesTests() { Db.Use(); }

        private static ToolStripMenuItem[] themes(MainForm main)
        {
            // Menu item 4 of the service menu holds one item per theme.
            return Ui.Services(main, 4).DropDownItems.Cast<ToolStripMenuItem>().ToArray();
        }

        [Fact]
        public void ChosenThemeIsAppliedSavedAndTickedAfterRestart()
        {
            string saved = SkinService.Get();
            try
            {
                MainForm main = Ui.Main();
                ToolStripMenuItem caramel = themes(main).Single(t => t.Text == "Caramel");
                caramel.PerformClick();
                Assert.Equal("Caramel", UserLookAndFeel.Default.SkinName);
                Assert.Equal(new[] { "Caramel" }, themes(main).Where(t => t.Checked).Select(t => t.Text));
                main.Close();

                // The skin is switched away first, so Caramel after the new window opens can only
                // come from the saved choice.
                UserLookAndFeel.Default.SetSkinStyle("Blue");
                main = Ui.Main();
                Assert.Equal("Caramel", UserLookAndFeel.Default.SkinName);
                Assert.Equal(new[] { "Caramel" }, themes(main).Where(t => t.Checked).Select(t => t.Text));
                main.Close();
            }
            finally
            {
                SkinService.Save(saved);
            }
        }
    }
}
