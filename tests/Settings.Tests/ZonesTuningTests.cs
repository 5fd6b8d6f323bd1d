/*
 * Tests zone import in the main window's zone settings. A MIF file with a point and two regions,
 * plus its MID attributes, goes through the import wizard into a chosen group and must give two
 * zones with 4 and 3 points. An XML waypoint file goes through the open-file dialog and must give
 * a group named after the file with one four-point zone per waypoint, whose ticking fits the map.
 * Each test writes its input files into its own temporary folder and deletes it and its database
 * rows at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.GMap;
using TrackControl.MySqlDal;
using TrackControl.Zones;
using Xunit;

namespace Settings.Tests
{
    [Collection("db")]
    public class ZonesTuningTests
    {
        /// <summary>
        /// A new folder name per test class instance, and xUnit makes one instance per test, so
        /// tests never share files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "set-zones-" + Guid.NewGuid().ToString("N"));

        public ZonesTuningTests()
        {
            Db.Use();
            Directory.CreateDirectory(_dir);
        }

        private static void useZonesManager()
        {
            DbCommon db = new DbCommon(Db.ConnectionString);
            // Rebuilt after the test inserts its group, so the wizard's group list includes it.
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(db), new ZoneGroupsProvider(db));
        }

        /// <summary>The control of the wizard panel once the wizard shows it.</summary>
        private static T step<T>(Control wizard, string name) where T : Control
        {
            // WaitFor gives up after 15 seconds; if the control is still missing, Single then
            // throws.
            Ui.WaitFor(() => wizard.Controls.Find(name, true).Length > 0);
            return (T)wizard.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MifWithTwoRegionsAndMidGivesTwoZonesInTheChosenGroup()
        {
            string mif = Path.Combine(_dir, "zones.mif");
            // MIF coordinates are written x then y, so 30.1 is a longitude. The file holds a Point
            // and two Regions, with four and three corners.
            File.WriteAllText(mif, @"Version 300
Charset ""WindowsCyrillic""
Delimiter "",""
CoordSys Earth Projection 1, 0
Columns 2
  ID Integer
  NAME Char(50)
Data

Point 30.5 50.5
Region  1
  4
30.1 50.1
30.2 50.1
30.2 50.2
30.1 50.2
    Pen (1,2,0)
Region  1
  3
31.1 51.1
31.2 51.1
31.2 51.2
");
            // MID rows match the MIF objects in order: the point gets set-point, the regions set-A
            // and set-B.
            File.WriteAllText(Path.ChangeExtension(mif, "mid"), "1,\"set-point\"\n2,\"set-A\"\n3,\"set-B\"\n");
            Db.Exec("INSERT INTO zonesgroup (Title, Description) VALUES ('set-group', '')");
            useZonesManager();
            MainForm main = Ui.Main();
            try
            {
                Ui.Services(main, 3).PerformClick();
                Control wizard = Ui.Find<Panel>(main, "_wizard");
                Ui.Tool(main, "_tools", "_importMifBtn").PerformClick();
                step<TextBox>(wizard, "_pathBox").Text = mif;
                step<Button>(wizard, "_continueBtn").PerformClick();

                ComboBox column = step<ComboBox>(wizard, "_columnBox");
                column.SelectedItem = "NAME";
                step<Button>(wizard, "_continueBtn").PerformClick();

                ComboBoxEdit group = step<ComboBoxEdit>(wizard, "_groupBox");
                group.SelectedItem = group.Properties.Items.Cast<ZonesGroup>().Single(g => g.Name == "set-group");
                step<Button>(wizard, "_finishBtn").PerformClick();
                // Confirms the result shown after finishing; the wizard panel is hidden
                // afterwards.
                step<Button>(wizard, "_okBtn").PerformClick();
                Assert.False(wizard.Visible);

                // Only the two regions become zones, with 4 and 3 points; the point object adds
                // none.
                Assert.Equal("set-A:4,set-B:3", Db.Exec(@"SELECT GROUP_CONCAT(CONCAT(z.Name, ':', (SELECT COUNT(*) FROM points p WHERE p.Zone_ID = z.Zone_ID)) ORDER BY z.Name)
FROM zones z JOIN zonesgroup g ON g.Id = z.ZonesGroupId WHERE g.Title = 'set-group'"));
                // The smallest longitude of set-A is 30.1 times 600000, about 18060000; precision
                // 0 compares both values rounded to whole numbers.
                Assert.Equal(30.1 * 600000, Convert.ToDouble(Db.Exec(@"SELECT MIN(p.Longitude) FROM points p JOIN zones z ON z.Zone_ID = p.Zone_ID WHERE z.Name = 'set-A'")), 0);
                // Single needs exactly one top-level tree node named set-group.
                TreeNode groupNode = Ui.Find<TreeView>(main, "_tree").Nodes.Cast<TreeNode>().Single(n => n.Text == "set-group");
                Assert.Equal(new[] { "set-A", "set-B" }, groupNode.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
            }
            finally
            {
                main.Close();
                Db.Clean();
                Directory.Delete(_dir, true);
            }
        }
    
        /// <summary>Answers Mono's open-file dialog with the path and closes the message boxes that follow.</summary>
        private static void answerFileDialog(Action open, string path)
        {
            // Each tick finds any visible modal window with an editable combo box and an Open
            // button, ampersands stripped from its text, types the path there and clicks Open. Any
            // other modal window, such as a message box after the import, is closed.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        ComboBox name = descendants(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                        Button ok = descendants(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                        if (name != null && ok != null)
                        {
                            name.Text = path;
                            ok.PerformClick();
                        }
                        else form.Close();
                    }
                };
                timer.Start();
                open();
            }
        }

        /// <summary>
        /// All descendants in pre-order, each control before its children; parent itself is not
        /// included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in descendants(c)) yield return d;
            }
        }

        [Fact]
        public void XmlWithTwoWaypointsGivesAGroupWithTwoZones()
        {
            string xml = Path.Combine(_dir, "set-points.xml");
            File.WriteAllText(xml, @"<?xml version=""1.0""?>
<waypoints>
  <waypoint name=""set-W1"" latitude=""50.45"" longitude=""30.52"" />
  <waypoint name=""set-W2"" latitude=""49.5"" longitude=""31.25"" />
</waypoints>");
            useZonesManager();
            MainForm main = Ui.Main();
            try
            {
                Ui.Services(main, 3).PerformClick();
                answerFileDialog(() => Ui.Tool(main, "_tools", "_importXmlBtn").PerformClick(), xml);

                // The group is named after the file name and each waypoint gives a four-point
                // zone. A diamond whose points lie 2.5 km from the center has diagonals of 5 km,
                // so its area is 5 × 5 / 2 = 12.5.
                Assert.Equal("set-W1:4:12.5,set-W2:4:12.5", Db.Exec(@"SELECT GROUP_CONCAT(CONCAT(z.Name, ':', (SELECT COUNT(*) FROM points p WHERE p.Zone_ID = z.Zone_ID), ':', z.Square) ORDER BY z.Name)
FROM zones z JOIN zonesgroup g ON g.Id = z.ZonesGroupId WHERE g.Title = 'set-points.xml'"));
                // the diamond around 50.45 N 30.52 E: its points lie 2.5 km away, not scaled by a wrong decimal separator
                Assert.Equal(50.45, Convert.ToDouble(Db.Exec(@"SELECT AVG(p.Latitude) / 600000 FROM points p JOIN zones z ON z.Zone_ID = p.Zone_ID WHERE z.Name = 'set-W1'")), 2);
                // The tree must show the new group once, with one child per waypoint.
                TreeNode groupNode = Ui.Find<TreeView>(main, "_tree").Nodes.Cast<TreeNode>().Single(n => n.Text == "set-points.xml");
                Assert.Equal(2, groupNode.Nodes.Count);
                // the user ticks the group: the map fits its zones
                Ui.Click(Ui.Find<TreeView>(main, "_tree"), groupNode.Bounds.Left - 8, groupNode.Bounds.Top + groupNode.Bounds.Height / 2);
                Assert.True(groupNode.Checked);
                // Fitting the map to the zones must leave the zoom above the minimum.
                Assert.True(Ui.Find<GoogleMapControl>(main, "_map").Zoom > Globals.GMAP_MIN);
            }
            finally
            {
                main.Close();
                Db.Clean();
                Directory.Delete(_dir, true);
            }
        }
    }
}
