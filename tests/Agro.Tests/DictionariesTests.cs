using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agro.Dictionaries;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using Xunit;

namespace Agro.Tests
{
    [Collection("db")]
    public class DictionariesTests
    {
        public DictionariesTests() { Db.Use(); }

        /// <summary>What Program does after login (administrator, database driver), then Модули → Агро in a new main window.</summary>
        internal static AgroForm OpenAgro(out MainForm main)
        {
            UserBase ub = new UserBase();
            Assert.True(ub.Validate(UserBaseProvider.GetUserID("admin"), "123"));
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            Singleton<AppModel>.Instance.DbCommon = new DriverDb(Db.ConnectionString, true);
            main = new MainForm();
            main.Show();
            ToolStripMenuItem modules = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Модули");
            modules.DropDownItems[0].PerformClick();
            return Application.OpenForms.OfType<AgroForm>().Single();
        }

        private static void Select(AgroForm agro, string dictionary)
        {
            ListBox list = Ui.Find<ListBox>(agro, "_lbDictionaries");
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == dictionary);
        }

        private static DataTable Shown(AgroForm agro)
        {
            return (DataTable)agro.DictionaryView.Grid.DataSource;
        }

        [Fact]
        public void FieldGroupMadeFromZonesGroupGetsOneFieldPerZoneWithItsArea()
        {
            int zg = Db.Id("INSERT INTO zonesgroup (Title) VALUES ('agr-zones')");
            Db.Exec("INSERT INTO zones (Name, Square, ZonesGroupId) VALUES ('agr-north', 0.5, @p0), ('agr-south', 0.1234, @p0)", zg);
            MainForm main = null;
            try
            {
                AgroForm agro = OpenAgro(out main);
                Select(agro, "Группы полей");
                ComboBox groups = Ui.Find<ComboBox>(agro, "_cbZonesGroups");
                groups.SelectedIndex = groups.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r["Title"] == "agr-zones");
                Ui.Find<Button>(agro, "_btFromZones").PerformClick();
                Assert.Contains(Shown(agro).Rows.Cast<DataRow>(), r => (string)r["Name"] == "agr-zones");

                Select(agro, "Поля");
                var fields = Shown(agro).Rows.Cast<DataRow>().Where(r => ((string)r["Name"]).StartsWith("agr-")).OrderBy(r => r["Name"]).ToList();
                Assert.Equal(new[] { "agr-north", "agr-south" }, fields.Select(r => (string)r["Name"]));
                Assert.Equal(new[] { 50.0, 12.34 }, fields.Select(r => Convert.ToDouble(r["SquareGa"])));
                DictionaryAgroField south = new DictionaryAgroField(Convert.ToInt32(fields[1]["Id"]));
                Assert.Equal(12.34, south.AreaGa);
                Assert.Equal("agr-zones", south.Group.Name);
                Assert.Equal(south.Id, south.GetIdFromZoneId(south.Id_zone));
            }
            finally
            {
                if (main != null) main.Close();
                foreach (AgroForm f in Application.OpenForms.OfType<AgroForm>().ToList()) f.Close();
                Db.Clean();
            }
        }

        [Fact]
        public void UnitInAPriceLineIsNotDeletedAndADuplicateNameIsRefused()
        {
            int used = Db.Id("INSERT INTO agro_unit (Name) VALUES ('agr-ha')");
            int free = Db.Id("INSERT INTO agro_unit (Name) VALUES ('agr-t')");
            Db.Exec("INSERT INTO agro_pricet (Id_unit, Price, Comment) VALUES (@p0, 10, 'agr-line')", used);
            try
            {
                bool deleted = true;
                var seen = Ui.Modals(() => deleted = new DictionaryAgroUnit(used).DeleteItem(false));
                Assert.False(deleted);
                Assert.Single(seen);
                Assert.Equal(1L, Convert.ToInt64(Db.Exec("SELECT COUNT(*) FROM agro_unit WHERE Id = @p0", used)));

                Assert.True(new DictionaryAgroUnit(free).DeleteItem(false));
                Assert.Equal(0L, Convert.ToInt64(Db.Exec("SELECT COUNT(*) FROM agro_unit WHERE Id = @p0", free)));

                DictionaryAgroUnit twin = new DictionaryAgroUnit();
                seen = Ui.Modals(() => twin.Name = "agr-ha");
                Assert.Single(seen);
                Assert.Equal("", twin.Name);
                Assert.Equal(0, twin.AddItem());
                Assert.Equal(1L, Convert.ToInt64(Db.Exec("SELECT COUNT(*) FROM agro_unit WHERE Name = 'agr-ha'")));
            }
            finally { Db.Clean(); }
        }
    }
}
