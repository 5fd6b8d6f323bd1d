/*
 * Drives the route module of the main window through its own controls, one scenario per fact. Each
 * test seeds trackers, zones, points or route rows, opens the module with Open, clicks buttons by
 * control name, then checks the DataTables bound to the grids and the rt_route, rt_routet,
 * rt_sample and rt_samplet tables. Open fills the AppModel and user singletons and sets _main, so
 * Dispose can close every other form before it and clear the static GeoLocator a test may have
 * replaced. The expected times are counted from Db.Day.AddHours(10), which Open uses as the period
 * start and AddTask uses as the plan start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseReports.Procedure;
using Route.Dictionaries;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using TrackControl.Zones;
using Xunit;

namespace Route.Tests
{
    /// <summary>
    /// xUnit does not run test classes that share the "db" collection in parallel with each other,
    /// so these tests never overlap with others using the same database.
    /// </summary>
    [Collection("db")]
    public class RouteTests : IDisposable
    {
        /// <summary>
        /// Set by Open; it stays null in a test that fails before Open, which is why Dispose checks
        /// it.
        /// </summary>
        private MainForm _main;

        /// <summary>
        /// xUnit builds a new instance for each fact, so this runs before every test and Dispose
        /// runs after it.
        /// </summary>
        public RouteTests() { Db.Use(); }

        public void Dispose()
        {
            // ToList copies the list first, because closing a form removes it from
            // Application.OpenForms, and changing that collection while enumerating it would
            // throw.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != _main).ToList()) f.Close();
            if (_main != null) _main.Close();
            // GeoLocator is static, so a TwoTowns locator left here would name the places in every
            // later test.
            Algorithm.GeoLocator = null;
            Db.Clean();
        }

        /// <summary>What Program does after login (administrator, vehicles, zones), then Модули → Маршруты in a new main window;
        /// the window shows the period Day 10:00 - 12:00.</summary>
        private RouteForm Open()
        {
            // The admin login with password "123" must pass before the current user and the
            // AppModel services are set, and all of this happens before MainForm is built.
            UserBase ub = new UserBase();
            Assert.True(ub.Validate(UserBaseProvider.GetUserID("admin"), "123"));
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            Singleton<AppModel>.Instance.DbCommon = new DriverDb(Db.ConnectionString, true);
            DbCommon db = new DbCommon(Db.ConnectionString);
            Singleton<AppModel>.Instance.VehiclesModel = new VehiclesModel(new VehicleProvider(db), new DriverProvider(db));
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(db), new ZoneGroupsProvider(db));
            _main = new MainForm();
            _main.Show();
            // The menus are found by their Russian captions; Single throws if a caption is missing
            // or appears twice.
            ToolStripMenuItem modules = _main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Модули");
            modules.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Маршруты").PerformClick();
            // After the click exactly one RouteForm must be open; a second one would make Single
            // throw.
            RouteForm form = Application.OpenForms.OfType<RouteForm>().Single();
            Ui.Find<DateTimePicker>(form, "_dtFrom").Value = Db.Day.AddHours(10);
            Ui.Find<DateTimePicker>(form, "_dtTo").Value = Db.Day.AddHours(12);
            // The task grid is refreshed for the 10:00 to 12:00 period set just above.
            Click(form, "_btRefresh");
            return form;
        }

        private static void Click(Control form, string button)
        {
            Ui.Find<Button>(form, button).PerformClick();
        }

        private static DataTable Shown(Control form, string grid)
        {
            return (DataTable)Ui.Find<DataGridView>(form, grid).DataSource;
        }

        /// <summary>
        /// Finds the grid row whose bound "Id" equals id and makes it current; Single throws when
        /// no row has that id or more than one does.
        /// </summary>
        private static void SelectTask(RouteForm form, int id)
        {
            DataGridView grid = Ui.Find<DataGridView>(form, "_gvTasks");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["Id"]) == id);
            grid.CurrentCell = row.Cells[0];
        }

        /// <summary>
        /// The plan starts at 10:00 and the fact ends at 12:00, inside the period Open shows. The
        /// driver is copied by a subquery from the vehicle row of the same Mobitel_id, and sample 0
        /// is the default.
        /// </summary>
        private static int AddTask(int mobitel, int sample = 0)
        {
            return Db.Id("INSERT INTO rt_route (TimeStartPlan, TimeEndFact, Id_sample, Id_mobitel, Id_driver) VALUES (@p0, @p1, @p2, @p3, (SELECT driver_id FROM vehicle WHERE Mobitel_id = @p3))",
                Db.Day.AddHours(10), Db.Day.AddHours(12), sample, mobitel);
        }

        [Fact]
        public void SettingsChangedInTheGridAreReadByANewRouteSetItem()
        {
            RouteForm form = Open();
            // The two text boxes are changed inside the settings window, which opens modally from
            // _btSettings.
            List<string> seen = Ui.Modals(() => Click(form, "_btSettings"), dialog =>
            {
                Ui.Find<TextBox>(dialog, "erRouteRadius").Text = "750";
                Ui.Find<TextBox>(dialog, "erRouteDelayForIdent").Text = "7";
                return false;
            });
            // A window whose type name starts with "RouteSet" must have been among those seen.
            Assert.Contains(seen, s => s.StartsWith("RouteSet"));
            // A RouteSetItem created after the window closed must read the values typed into it:
            // 750 and 7.
            RouteSetItem settings = new RouteSetItem();
            Assert.Equal(750, settings.RouteRadius);
            Assert.Equal(7, settings.RouteDelayForIdent);
        }

        [Fact]
        public void ATemplateThatATaskUsesIsNotDeleted()
        {
            Db.AddTracker(8300);
            int zone = Db.AddZone("rt-depot", 50.0, 30.0, 0.01);
            DictionaryRoute template = new DictionaryRoute { Name = "rt-used" };
            template.AddItem();
            // AddContent must return a positive value for the single checkpoint in zone, so the
            // template has content before a task refers to it.
            Assert.True(template.AddContent(1, zone, 1, "00:00", "00:30", "00:00", "00:00") > 0);
            int task = AddTask(8300, template.Id);
            RouteForm form = Open();
            Ui.Find<TabControl>(form, "_tabs").SelectedIndex = 1;
            DataGridView samples = Ui.Find<DataGridView>(form, "_gvSamples");
            // The template row is picked by its Name, and the content grid must then show its one
            // checkpoint.
            samples.CurrentCell = samples.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["Name"] == "rt-used").Cells[0];
            Assert.Single(Shown(form, "_gvSampleContent").Rows);

            // The delete is refused while rt_route refers to the template. The refusal message
            // must appear, and the rt_sample row must survive.
            List<string> seen = Ui.Modals(() => Click(form, "_btSampleDelete"));
            Assert.Contains(seen, s => s.Contains("Удаление запрещено"));
            Assert.Equal(1L, Db.Exec("SELECT COUNT(*) FROM rt_sample WHERE Id = @p0", template.Id));

            // Once the referring task is gone, DeleteItem(false) succeeds and leaves no rt_samplet
            // rows under the template's Id.
            Db.Exec("DELETE FROM rt_route WHERE Id = @p0", task);
            Assert.True(template.DeleteItem(false));
            Assert.Equal(0L, Db.Exec("SELECT COUNT(*) FROM rt_samplet WHERE Id_main = @p0", template.Id));
        }

        [Fact]
        public void ATaskFromATwoPointTemplateGetsThePlanTimesOfItsCheckpoints()
        {
            Db.AddTracker(8301);
            int a = Db.AddZone("rt-a", 50.0, 30.0, 0.01), b = Db.AddZone("rt-b", 50.05, 30.0, 0.01);
            RouteForm form = Open();
            Ui.Find<TabControl>(form, "_tabs").SelectedIndex = 1;
            Ui.Find<TextBox>(form, "_tbSampleName").Text = "rt-two";
            Click(form, "_btSampleAdd");
            Ui.Find<ComboBox>(form, "_cbZone").SelectedValue = a;
            // First checkpoint: zone a with an absolute time of 01:30, so its plan is 10:00 + 1:30
            // = 11:30.
            Ui.Find<TextBox>(form, "_tbTimeAbs").Text = "01:30";
            Click(form, "_btContentAdd");
            Ui.Find<ComboBox>(form, "_cbZone").SelectedValue = b;
            // Event index 1 gives Id_event 2. The relative time of 00:45 counts from the
            // checkpoint before, so the plan is 11:30 + 0:45 = 12:15, which is hour 12.25.
            Ui.Find<ComboBox>(form, "_cbEvent").SelectedIndex = 1;
            Ui.Find<TextBox>(form, "_tbTimeRel").Text = "00:45";
            Click(form, "_btContentAdd");
            Assert.Equal(2, Shown(form, "_gvSampleContent").Rows.Count);

            int sample = Convert.ToInt32(Db.Exec("SELECT Id FROM rt_sample WHERE Name = 'rt-two'"));
            Ui.Find<TabControl>(form, "_tabs").SelectedIndex = 0;
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8301;
            Ui.Find<ComboBox>(form, "_cbSample").SelectedValue = sample;
            // No modal window may open while the task is created from the template.
            Assert.Empty(Ui.Modals(() => Click(form, "_btCreate")));

            DataRow[] plan = Shown(form, "_gvContent").Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { a, b }, plan.Select(r => (int)r["Id_zone"]));
            Assert.Equal(new[] { 1, 2 }, plan.Select(r => (int)r["Id_event"]));
            Assert.Equal(new[] { Db.Day.AddHours(11.5), Db.Day.AddHours(12.25) }, plan.Select(r => (DateTime)r["DatePlan"]));
            // The saved task must belong to tracker 8301.
            Assert.Equal(8301, (int)Db.Exec("SELECT Id_mobitel FROM rt_route WHERE Id_sample = @p0", sample));

            // The start of the saved task moved twice before one save: the plan times move by both shifts.
            using (TaskItem task = new TaskItem(Convert.ToInt32(Db.Exec("SELECT Id FROM rt_route WHERE Id_sample = @p0", sample))))
            {
                // Each assignment shifts Date by one hour, and UpdateDoc saves once afterwards.
                // The saved plans move by two hours, from 11:30 and 12:15 to 13:30 and 14:15.
                task.Date = task.Date.AddHours(1);
                task.Date = task.Date.AddHours(1);
                Assert.True(task.UpdateDoc());
            }
            Assert.Equal(new object[] { Db.Day.AddHours(13.5), Db.Day.AddHours(14.25) },
                Db.Rows("SELECT DatePlan FROM rt_routet WHERE Id_main = (SELECT Id FROM rt_route WHERE Id_sample = @p0) ORDER BY Id", sample).Select(r => r[0]));
        }

        [Fact]
        public void TheDemoModeRefusesTheHundredFirstTask()
        {
            // The test relies on this flag being 1, since the refusal message it expects is the
            // demo-mode one.
            Assert.Equal(1, Agro.GlobalVars.g_ROUTE);
            Db.AddTracker(8307);
            long others = (long)Db.Exec("SELECT COUNT(*) FROM rt_route");
            StringBuilder sql = new StringBuilder("INSERT INTO rt_route (TimeStartPlan, Id_mobitel) VALUES ");
            for (long i = others; i < 100; i++) sql.Append(i > others ? "," : "").Append("('2026-03-01', 8307)");
            if (others < 100) Db.Exec(sql.ToString());
            RouteForm form = Open();
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8307;
            List<string> seen = Ui.Modals(() => Click(form, "_btCreate"));
            Assert.Contains(seen, s => s.Contains("Демонстрационная версия"));
            // The refused 101st task must not be stored at the 10:00 start that Open shows.
            Assert.Equal(0L, Db.Exec("SELECT COUNT(*) FROM rt_route WHERE TimeStartPlan = @p0", Db.Day.AddHours(10)));
        }

        [Fact]
        public void TheFactOfATaskComesFromTheZoneCrossingsOfItsPoints()
        {
            Db.AddTracker(8302);
            int a = Db.AddZone("rt-a", 50.0, 30.0, 0.01), b = Db.AddZone("rt-b", 50.05, 30.0, 0.01);
            // one point a minute going north: in zone a from 10:05 to 10:09, in zone b from 10:30 to 10:37, standing there
            // from 10:30 to 10:33
            for (int i = 0; i < 42; i++)
                Db.AddPoint(8302, i + 1, i, 49.991 + 0.002 * (i <= 30 ? i : i <= 33 ? 30 : i - 3), 30.005, i > 30 && i <= 33 ? 0 : 20);
            RouteForm form = Open();
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8302;
            Ui.Find<ComboBox>(form, "_cbSample").SelectedIndex = 0;
            Assert.Empty(Ui.Modals(() => Click(form, "_btCreate")));
            Assert.Empty(Ui.Modals(() => Click(form, "_btFact")));

            DataRow[] facts = Shown(form, "_gvContent").Rows.Cast<DataRow>().ToArray();
            // Each zone gives an entry (event 1) and then an exit (event 2), in the order the
            // track crosses them.
            Assert.Equal(new[] { a, a, b, b }, facts.Select(r => (int)r["Id_zone"]));
            Assert.Equal(new[] { 1, 2, 1, 2 }, facts.Select(r => (int)r["Id_event"]));
            // Minutes after 10:00: enter a at 5, leave a at 10, enter b at 30, leave b at 38.
            Assert.Equal(new[] { 5, 10, 30, 38 }, facts.Select(r => (int)((DateTime)r["DateFact"] - Db.Day.AddHours(10)).TotalMinutes));
            // The first fact starts the count, so its distance is 0.
            Assert.Equal(0.0, (double)facts[0]["Distance"]);
            // 0.002 degree of latitude a minute, about 0.222 km
            Assert.Equal(20 * 0.2224, (double)facts[2]["Distance"], 1);
            int id = Convert.ToInt32(Db.Exec("SELECT Id FROM rt_route WHERE Id_mobitel = 8302"));
            using (TaskItem task = new TaskItem(id))
            {
                // The fact runs from 10:05 to 10:38, which is 33 minutes.
                Assert.Equal("00:33:00", task.TimeFactTotal);
                // The latitude index goes from 5 to 35 over that time: 30 steps of about 0.2224
                // km, about 6.67 km.
                Assert.True(task.Distance > 6.5);
                // the points from 10:05 to 10:38
                Assert.Equal(34, task.PointsFact);
                // The three speed-0 minutes from 10:31 to 10:33 form the single stop that the
                // stops grid shows.
                Assert.Equal("00:03:00", task.TimeStop);
            }
            DataRow stop = Shown(form, "_gvStops").Rows.Cast<DataRow>().Single();
            Assert.Equal(Db.Day.AddHours(10).AddMinutes(31), (DateTime)stop["InitialTime"]);
        }

        [Fact]
        public void TheFactOfATaskFromATemplateGetsTheDeviationsFromThePlan()
        {
            Db.AddTracker(8308);
            int a = Db.AddZone("rt-a", 50.0, 30.0, 0.01), b = Db.AddZone("rt-b", 50.05, 30.0, 0.01);
            // Without any standing, zone a is entered at 10:05 and zone b is left at 10:35.
            for (int i = 0; i < 40; i++) Db.AddPoint(8308, i + 1, i, 49.991 + 0.002 * i, 30.005, 20);
            DictionaryRoute template = new DictionaryRoute { Name = "rt-plan" };
            template.AddItem();
            // entry into a planned at 10:00 (fact 10:05), exit from b planned 40 minutes later (fact 10:35)
            template.AddContent(1, a, 1, "00:00", "00:00", "00:00", "00:00");
            template.AddContent(2, b, 2, "00:40", "00:40", "00:00", "00:00");
            RouteForm form = Open();
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8308;
            Ui.Find<ComboBox>(form, "_cbSample").SelectedValue = template.Id;
            Assert.Empty(Ui.Modals(() => Click(form, "_btCreate")));
            Assert.Empty(Ui.Modals(() => Click(form, "_btFact")));

            DataRow[] rows = Shown(form, "_gvContent").Rows.Cast<DataRow>().ToArray();
            // Fact minus plan: entry into a is 10:05 - 10:00 = +5 minutes, and exit from b is
            // 10:35 - 10:40 = -5 minutes.
            Assert.Equal(new[] { "00:05:00", "-00:05:00" }, rows.Select(r => (string)r["Deviation"]));
            Assert.Equal(new[] { 5, 35 }, rows.Select(r => (int)((DateTime)r["DateFact"] - Db.Day.AddHours(10)).TotalMinutes));
            object[] header = Db.Rows("SELECT TimePlanTotal, TimeFactTotal, Deviation, DeviationAr FROM rt_route WHERE Id_mobitel = 8308").Single();
            // Plan total 40 minutes, fact total 30 minutes (10:05 to 10:35), overall deviation 30
            // - 40 = -10 minutes. DeviationAr equals the -5 minutes of the last checkpoint.
            Assert.Equal(new object[] { "00:40:00", "00:30:00", "-00:10:00", "-00:05:00" }, header);
        }

        /// <summary>Names the place of a point by its latitude: two towns with open country between them.</summary>
        private class TwoTowns : IGeoLocator
        {
            public string GetLocationInfo(PointLatLng location) { return GetLocationInfoRadius(location, 0); }

            public string GetLocationInfoRadius(PointLatLng location, int iRadius)
            {
                // Town A is below 50.0195 and town B is from 50.0395 up; in between the name is
                // empty. The limits sit halfway between the 0.001 steps of the track, so no point
                // lands on a boundary.
                return location.Lat < 50.0195 ? "rt-Town A" : location.Lat >= 50.0395 ? "rt-Town B" : "";
            }
        }

        [Fact]
        public void ASettlementRouteGetsTheEntriesAndExitsOfThePlacesTheGeocoderNames()
        {
            Db.AddTracker(8303);
            // Points move 0.001 degree north each minute: minutes 0 to 19 fall in town A, 20 to 39
            // in open country, and 40 to 59 in town B.
            for (int i = 0; i < 60; i++) Db.AddPoint(8303, i + 1, i, 50.0 + 0.001 * i, 30.0, 10);
            RouteForm form = Open();
            Algorithm.GeoLocator = new TwoTowns();
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8303;
            // Type index 1 is the kind of route whose facts come from the geocoder's place names
            // instead of from zones.
            Ui.Find<ComboBox>(form, "_cbType").SelectedIndex = 1;
            Assert.Empty(Ui.Modals(() => Click(form, "_btCreate")));
            Assert.Empty(Ui.Modals(() => Click(form, "_btFact")));

            DataRow[] facts = Shown(form, "_gvContent").Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { "rt-Town A", "rt-Town A", "rt-Town B" }, facts.Select(r => (string)r["Location"]));
            Assert.Equal(new[] { 1, 2, 1 }, facts.Select(r => (int)r["Id_event"]));
            // Minute 0 enters A, minute 20 is the first point with an empty name (leaving A), and
            // minute 40 enters B. B is never left, since the track ends inside it.
            Assert.Equal(new[] { 0, 20, 40 }, facts.Select(r => (int)((DateTime)r["DateFact"] - Db.Day.AddHours(10)).TotalMinutes));
        }

        [Fact]
        public void FuelIsReadFromTheLevelSensorAndAHandTotalStoresStartPlusAddedMinusEnd()
        {
            Db.AddTracker(8304);
            Db.AddLevelSensor(8304);
            // 10 minutes moving, stopped until 10:29 while 50 l are filled in, moving again; 10 l used after it
            for (int m = 0; m <= 40; m++)
                Db.AddPoint(8304, m + 1, m, 50.0 + 0.0055 * Math.Min(m, 10) + 0.0055 * Math.Max(0, m - 29), 30.0,
                    m <= 10 || m >= 30 ? 20 : 0, m < 15 ? 100 : m < 30 ? 150 : 150 - (m - 30));
            int id = AddTask(8304);
            RouteForm form = Open();
            SelectTask(form, id);
            // Tab index 3 holds the fuel grid and its refresh and recalculate buttons.
            Ui.Find<TabControl>(form, "_tabsTask").SelectedIndex = 3;
            Assert.Empty(Ui.Modals(() => Click(form, "_btFuelRefresh")));

            DataRow fueling = Shown(form, "_gvFuel").Rows.Cast<DataRow>().Single();
            Assert.Equal(50.0, (double)fueling["dValueCalc"], 0);
            object[] found = Db.Rows("SELECT FuelStart, FuelEnd, FuelAdd, FuelAddQty FROM rt_route WHERE Id = @p0", id).Single();
            // Start 100, end 140, and one fill-up of 150 - 100 = 50 l. Doubles are rounded before
            // comparing, because the values come from sensor calculation.
            Assert.Equal(new object[] { 100.0, 140.0, 50.0, 1 }, found.Select(v => v is double ? Math.Round((double)v) : v));
            Assert.Single(Shown(form, "_gvStops").Rows);

            // the user writes 45 l instead, and recalculates
            using (TaskItem task = new TaskItem(id))
                task.SetFuelDUT(Convert.ToInt32(fueling["Id"]), (DateTime)fueling["time_"], 45, "rt-station");
            Click(form, "_btFuelRecalc");
            object[] header = Db.Rows("SELECT FuelAdd, FuelAddQty, FuelExpens FROM rt_route WHERE Id = @p0", id).Single();
            // After the recalculation the hand value replaces the sensor value, and usage is start
            // + added - end = 100 + 45 - 140 = 5 l.
            Assert.Equal(new object[] { 45.0, 1, 5.0 }, header.Select(v => v is double ? Math.Round((double)v, 2) : v));
        }

        [Fact]
        public void ATemplateMadeFromATaskHoldsTheTimesOfItsFacts()
        {
            Db.AddTracker(8305);
            int a = Db.AddZone("rt-a", 50.0, 30.0, 0.01), b = Db.AddZone("rt-b", 50.05, 30.0, 0.01);
            int id = AddTask(8305);
            // Three facts with no plan: a at 23:10, b at 23:50, and a again at 00:20 of the next
            // day.
            Db.Exec(@"INSERT INTO rt_routet (Id_main, Id_zone, Id_event, DateFact, Distance) VALUES
(@p0, @p1, 1, @p3, 0), (@p0, @p2, 2, @p4, 5), (@p0, @p1, 1, @p5, 7)",
                id, a, b, Db.Day.AddHours(23).AddMinutes(10), Db.Day.AddHours(23).AddMinutes(50), Db.Day.AddHours(24).AddMinutes(20));
            RouteForm form = Open();
            SelectTask(form, id);
            Assert.Empty(Ui.Modals(() => Click(form, "_btTemplate")));

            int sample = Convert.ToInt32(Db.Exec("SELECT Id_sample FROM rt_route WHERE Id = @p0", id));
            Assert.Equal("Маршрутный лист " + id, (string)Db.Exec("SELECT Name FROM rt_sample WHERE Id = @p0", sample));
            // Each checkpoint's absolute time counts from the 10:00 task start (23:10 - 10:00 =
            // 13:10). Its relative time counts from the checkpoint before it.
            List<object[]> points = Db.Rows("SELECT Position, Id_zone, Id_event, TimeRel, TimeAbs FROM rt_samplet WHERE Id_main = @p0 ORDER BY Position", sample);
            // the time from the start is counted from the task's start, 10:00
            Assert.Equal(new object[] { 1, a, 1, "00:00", "13:10" }, points[0]);
            Assert.Equal(new object[] { 2, b, 2, "00:40", "13:50" }, points[1]);
            // past midnight the time from the checkpoint before stays positive
            Assert.Equal(new object[] { 3, a, 1, "00:30", "14:20" }, points[2]);

            // a task from that template starting at 08:00 plans the facts two hours earlier
            Ui.Find<DateTimePicker>(form, "_dtFrom").Value = Db.Day.AddHours(8);
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8305;
            Ui.Find<ComboBox>(form, "_cbSample").SelectedValue = sample;
            Assert.Empty(Ui.Modals(() => Click(form, "_btCreate")));
            // The new task starts at 08:00, so each plan is 08:00 plus the absolute time: 21:10,
            // 21:50 and 22:20. The original task is excluded by Id_main.
            Assert.Equal(new object[] { Db.Day.AddHours(21).AddMinutes(10), Db.Day.AddHours(21).AddMinutes(50), Db.Day.AddHours(22).AddMinutes(20) },
                Db.Rows("SELECT DatePlan FROM rt_routet JOIN rt_route ON rt_route.Id = Id_main WHERE Id_sample = @p0 AND Id_main <> @p1 ORDER BY rt_routet.Id", sample, id).Select(r => r[0]));
        }

        [Fact]
        public void CreateSelectsTheNewTask()
        {
            Db.AddTracker(8309);
            AddTask(8309);
            RouteForm form = Open();
            Ui.Find<DateTimePicker>(form, "_dtFrom").Value = Db.Day.AddHours(8);
            Ui.Find<ComboBox>(form, "_cbVehicle").SelectedValue = 8309;
            Assert.Empty(Ui.Modals(() => Click(form, "_btCreate")));
            // The new task must be the current row, not the older 10:00 task of the same tracker.
            DataGridViewRow row = Ui.Find<DataGridView>(form, "_gvTasks").CurrentRow;
            Assert.Equal(Db.Day.AddHours(8), (DateTime)((DataRowView)row.DataBoundItem)["TimeStartPlan"]);
        }

        [Fact]
        public void ThePrintoutShowsTheHeaderAndTheRowsOfTheTask()
        {
            Db.AddTracker(8306);
            int a = Db.AddZone("rt-a", 50.0, 30.0, 0.01);
            int id = AddTask(8306);
            Db.Exec(@"INSERT INTO rt_routet (Id_main, Id_zone, Id_event, DateFact, Distance) VALUES (@p0, @p1, 1, @p2, 0);
INSERT INTO rt_route_stops (Id_main, Location, InitialTime, FinalTime, `Interval`) VALUES (@p0, 'rt-yard', @p2, @p2, '00:10:00');
INSERT INTO rt_route_fuel (Id_main, Location, time_, dValueCalc, dValueHandle) VALUES (@p0, 'rt-station', @p2, 40, 40);",
                id, a, Db.Day.AddHours(10.5));
            RouteForm form = Open();
            SelectTask(form, id);
            Click(form, "_btPrint");

            // The preview window is found by its Name; Single throws if it is missing or open
            // twice.
            Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Name == "ReportPreview");
            string texts = Ui.Texts(preview);
            Assert.Contains("RT8306 | Model | Make", texts);
            Assert.Contains("rt-driver-8306", texts);
            Assert.Equal(1, Ui.Find<DataGridView>(preview, "xrSubZone").Rows.Count);
            Assert.Equal(1, Ui.Find<DataGridView>(preview, "xrSubStop").Rows.Count);
            Assert.Equal(0, Ui.Find<DataGridView>(preview, "xrSubSensor").Rows.Count);
            Assert.Equal(1, Ui.Find<DataGridView>(preview, "xrSubFuel").Rows.Count);
        }
    }
}
