/*
 * Drives the notification rule wizard as a user would, by filling its editors and clicking its
 * Next, Back and Finish buttons. After each step it checks which page the wizard is on and what
 * ended up in ntf_main, ntf_mobitels and ntf_events. Each test starts from the rows Db.Use inserts
 * and ends with Db.Clean, so the fixed tracker and sensor ids are the same in every test. The
 * asserted page numbers give the path for each rule type: speed goes 0, 1, 5, 12; sensor range
 * goes 0, 2, 9, 12; logic sensor goes 0, 3, 10, 12. Saved rules are reopened by id, so the tests
 * also check that a second pass updates rows instead of adding them, and that a refused page keeps
 * the rule's earlier values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using TrackControl.Notification;
using Xunit;

namespace Notification.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so all tests marked "db" take turns
    /// on the shared database.
    /// </summary>
    [Collection("db")]
    public class WizardTests : IDisposable
    {
        public WizardTests() { Db.Use(); }

        public void Dispose() { Db.Clean(); }

        /// <summary>Checks the radio button of the value, as a click does.</summary>
        internal static void Choose(RadioGroup rg, int value)
        {
            // Single throws if no button, or more than one, carries the value. Equals on the boxed
            // int matches only an item value that is itself an int of the same number.
            rg.Controls.OfType<RadioButton>().Single(rb => ((RadioGroupItem)rb.Tag).Value.Equals(value)).Checked = true;
        }

        /// <summary>Selects the grid rows whose field holds the value.</summary>
        internal static void Select(GridView gv, string field, int value)
        {
            // Clearing first removes any selection the wizard made while loading, so only the
            // chosen rows end up selected.
            gv.Grid.ClearSelection();
            foreach (DataGridViewRow row in gv.Grid.Rows)
                if (Convert.ToInt32(gv.GetDataRow(row.Index)[field]) == value) row.Selected = true;
        }

        private static int[] SelectedValues(GridView gv, string field)
        {
            // Maps the view's selected row handles back to the field of their data rows, in the
            // order the view reports them.
            return gv.GetSelectedRows().Select(h => Convert.ToInt32(gv.GetDataRow(h)[field])).ToArray();
        }

        private static int NewRuleId(string title)
        {
            // Reads the Id through Count, so a missing title gives 0 instead of throwing; if
            // titles repeat, the first row returned is used.
            return Db.Count("SELECT Id FROM ntf_main WHERE Title = @p0", title);
        }

        [Fact]
        public void SpeedRuleIsWrittenAndReopensWithItsValues()
        {
            using (NoticeWizard w = new NoticeWizard(new NoticeItem()))
            {
                w.Show();
                Choose(w.grSelectType, (int)NoticeSubItemTypes.SpeedControl);
                w.sbNext.PerformClick();
                Assert.Equal(1, w.PageIndex);
                // no vehicle chosen: the page does not let the user on
                w.sbNext.PerformClick();
                Assert.Equal(1, w.PageIndex);
                Select(w.gvVehicles, "TID", Db.Mobitel);
                w.sbNext.PerformClick();
                // For a speed rule the wizard goes from the vehicles page straight to page 5, the
                // speed page.
                Assert.Equal(5, w.PageIndex);
                w.teSpeedMin.Text = "0";
                w.teSpeedMax.Text = "60";
                w.sbNext.PerformClick();
                // Page 12 holds the title and control time; Back from it returns to the speed
                // page, not to the vehicles.
                Assert.Equal(12, w.PageIndex);
                w.sbBack.PerformClick();
                Assert.Equal(5, w.PageIndex);
                w.sbNext.PerformClick();
                w.teTitle.Text = "ntf test speed";
                w.sbFinish.PerformClick();
                Assert.Equal(DialogResult.OK, w.DialogResult);
            }

            int id = NewRuleId("ntf test speed");
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_mobitels WHERE Id_main = @p0 AND MobitelId = @p1", id, Db.Mobitel));
            // Type 1 is the row the speed condition writes, with the minimum in ParDbl1 and the
            // maximum in ParDbl2.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_events WHERE Id_main = @p0 AND TypeEvent = 1 AND ParDbl1 = 0 AND ParDbl2 = 60", id));
            // Exactly one condition row: together with the check above, the rule holds nothing but
            // the speed condition.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_events WHERE Id_main = @p0", id));

            using (NoticeWizard w = new NoticeWizard(new NoticeItem(id, NoticeItem.LoadRegime.Events_ZonesBrief_Veh)))
            {
                w.Show();
                // The reloaded rule shows its type already chosen on the first page, with no click
                // needed.
                Assert.Equal((int)NoticeSubItemTypes.SpeedControl, w.grSelectType.EditValue);
                w.sbNext.PerformClick();
                // The vehicle saved with the rule comes back selected, and it is the only one
                // selected.
                Assert.Equal(new[] { Db.Mobitel }, SelectedValues(w.gvVehicles, "TID"));
                w.sbNext.PerformClick();
                Assert.Equal("60", w.teSpeedMax.Text);
                w.teSpeedMax.Text = "80";
                w.sbNext.PerformClick();
                Assert.Equal("ntf test speed", w.teTitle.Text);
                Assert.True((bool)w.cheActiveNotice.EditValue);
                w.sbFinish.PerformClick();
            }
            // There is still one condition after the edit, so Finish on a loaded rule replaces its
            // condition row instead of adding a second.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_events WHERE Id_main = @p0 AND ParDbl2 = 80", id));
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_events WHERE Id_main = @p0", id));
        }

        [Fact]
        public void AFractionalControlTimeIsSaved()
        {
            using (NoticeWizard w = new NoticeWizard(new NoticeItem()))
            {
                w.Show();
                Choose(w.grSelectType, (int)NoticeSubItemTypes.SpeedControl);
                w.sbNext.PerformClick();
                Select(w.gvVehicles, "TID", Db.Mobitel);
                w.sbNext.PerformClick();
                w.teSpeedMin.Text = "0";
                w.teSpeedMax.Text = "60";
                w.sbNext.PerformClick();
                Assert.Equal(12, w.PageIndex);
                w.teTitle.Text = "ntf test fractional time";
                // Formatting 1.5 with the current culture writes the decimal separator that
                // culture uses, for example "1,5" under a comma culture.
                w.teTimeControl.Text = (1.5).ToString();
                w.sbFinish.PerformClick();
                Assert.Equal(DialogResult.OK, w.DialogResult);
            }
            // A rejected time would leave the wizard open and write no row with this title, so one
            // row means the fraction was accepted.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_main WHERE Title = 'ntf test fractional time'"));
        }

        [Fact]
        public void ASensorRuleOnTwoVehiclesReopenedAndFinishedKeepsThem()
        {
            Db.Vehicle2();
            using (NoticeWizard w = new NoticeWizard(new NoticeItem()))
            {
                w.Show();
                Choose(w.grSelectType, (int)NoticeSubItemTypes.SensorControl);
                w.sbNext.PerformClick();
                // LocateByValue finds the row handle whose SID cell holds the sensor. The second
                // click passes true, and the check below expects both sensors to be saved.
                Ui.Click(w.gvSensors.Grid, w.gvSensors.LocateByValue(0, w.gvSensors.Columns["SID"], Db.Sensor));
                Ui.Click(w.gvSensors.Grid, w.gvSensors.LocateByValue(0, w.gvSensors.Columns["SID"], Db.Sensor + 1), true);
                w.sbNext.PerformClick();
                w.teSensorBottom.Text = "10";
                w.teSensorTop.Text = "20";
                w.sbNext.PerformClick();
                w.teTitle.Text = "ntf test two";
                w.sbFinish.PerformClick();
            }
            int id = NewRuleId("ntf test two");
            // The row-value IN list matches only the pairs (1600, 1600) and (1601, 1601), so a
            // sensor saved against the other tracker is not counted.
            const string kept = "SELECT COUNT(*) FROM ntf_mobitels WHERE Id_main = @p0 AND (MobitelId, SensorId) IN ((@p1, @p2), (@p1 + 1, @p2 + 1))";
            Assert.Equal(2, Db.Count(kept, id, Db.Mobitel, Db.Sensor));

            // Изменить, then only Далее ... Готово
            using (NoticeWizard w = new NoticeWizard(new NoticeItem(id, NoticeItem.LoadRegime.Events_ZonesBrief_Veh)))
            {
                w.Show();
                // Three Next clicks walk pages 0, 2 and 9 on to 12, leaving every loaded value
                // unchanged.
                for (int page = 0; page < 3; page++) w.sbNext.PerformClick();
                w.sbFinish.PerformClick();
            }
            Assert.Equal(2, Db.Count(kept, id, Db.Mobitel, Db.Sensor));
            // The total equals the two kept pairs, so the second Finish wrote no extra vehicle
            // links.
            Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM ntf_mobitels WHERE Id_main = @p0", id));
        }

        [Fact]
        public void ALogicSensorRulePassedTwiceKeepsOneCondition()
        {
            // Adds a second sensor, id 1601, on the first tracker: one bit starting at bit 8. The
            // test selects it on the logic sensor page.
            Db.Exec("INSERT INTO sensors (id, mobitel_id, Name, StartBit, Length) VALUES (@p0, @p1, 'ntf door', 8, 1)", Db.Sensor + 1, Db.Mobitel);
            using (NoticeWizard w = new NoticeWizard(new NoticeItem()))
            {
                w.Show();
                Choose(w.grSelectType, (int)NoticeSubItemTypes.SensorLogicControl);
                w.sbNext.PerformClick();
                Assert.Equal(3, w.PageIndex);
                Select(w.gvLogicSensors, "SID", Db.Sensor + 1);
                w.sbNext.PerformClick();
                // Next followed by Back passes the value page twice; the checks at the end show
                // this adds no second condition.
                Assert.Equal(10, w.PageIndex);
                w.sbNext.PerformClick();
                w.sbBack.PerformClick();
                Assert.Equal(10, w.PageIndex);
                Choose(w.rgLogicSensors, 0);
                w.sbNext.PerformClick();
                w.teTitle.Text = "ntf test door";
                w.sbFinish.PerformClick();
            }
            int id = NewRuleId("ntf test door");
            // Type 7 is the row a logic sensor condition writes; a single row means the Back and
            // the second Next did not duplicate it.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_events WHERE Id_main = @p0 AND TypeEvent = 7", id));
            // Count reads the single ParBool value, which is 0 because radio value 0 was chosen on
            // page 10.
            Assert.Equal(0, Db.Count("SELECT ParBool FROM ntf_events WHERE Id_main = @p0 AND TypeEvent = 7", id));
        }

        /// <summary>Opens a saved rule in the wizard, as Изменить does.</summary>
        private static NoticeWizard Reopen(NoticeItem ni)
        {
            // The rule is read back from the database by id instead of reusing the instance in
            // memory, so the wizard sees what Save wrote.
            NoticeWizard w = new NoticeWizard(new NoticeItem(ni.Id, NoticeItem.LoadRegime.Events_ZonesBrief_Veh));
            w.Show();
            return w;
        }

        /// <summary>Presses Next twice and checks the page the wizard ends on; a refused page holds, however often the user tries.</summary>
        private static void NextTwiceEndsOn(NoticeWizard w, int page)
        {
            w.sbNext.PerformClick();
            // The second click repeats on whatever page the first one left, so a page that refuses
            // once must also refuse again.
            w.sbNext.PerformClick();
            Assert.Equal(page, w.PageIndex);
        }

        private static NoticeItem SensorRule(string title)
        {
            NoticeItem ni = new NoticeItem();
            ni.Title = title;
            // Here the sensor goes in the third argument of AddVehicle; the logic sensor test
            // passes its sensor in the second.
            ni.AddVehicle(Db.Mobitel, 0, Db.Sensor);
            // Sets the range 10 to 20; the range test expects the upper bound 20 to survive an
            // invalid entry.
            ni.AddSubItem(new NoticeSensor(ni, 0, 10, 20, true));
            Assert.True(ni.Save());
            return ni;
        }

        [Fact]
        public void AZoneRuleLeftTwiceWithNoZoneSelectedKeepsItsZone()
        {
            // The insert and LAST_INSERT_ID run in one command on one connection, so the scalar is
            // the new zone's id.
            int zone = Convert.ToInt32(Db.Exec("INSERT INTO zones (Name, ZonesGroupId) VALUES ('ntf test zone', 1); SELECT LAST_INSERT_ID()"));
            try
            {
                NoticeItem ni = new NoticeItem();
                ni.Title = "ntf test zone";
                ni.AddVehicle(Db.Mobitel);
                ni.AddSubItem(new NoticeCheckZone(ni, zone, ZoneEventTypes.EntryToZone));
                Assert.True(ni.Save());
                using (NoticeWizard w = Reopen(ni))
                {
                    // From page 0, the first Next goes to the preselected vehicles and the second
                    // to the zone page, 4.
                    NextTwiceEndsOn(w, 4);
                    w.gvZones.Grid.ClearSelection();
                    NextTwiceEndsOn(w, 4);
                    // Leaving the page with no zone selected does not drop the zone condition
                    // loaded with the rule.
                    Assert.Equal(1, w.Ni.GetNoticeSubItemsCount<NoticeCheckZone>());
                }
            }
            finally
            {
                // Clean does not touch zones, so the zone is deleted here, even when an assertion
                // fails.
                Db.Exec("DELETE FROM zones WHERE Zone_ID = @p0", zone);
            }
        }

        [Fact]
        public void ARuleLeftTwiceWithNoVehicleSelectedKeepsItsVehicle()
        {
            using (NoticeWizard w = Reopen(Db.SpeedRule("ntf test vehicles", false)))
            {
                w.sbNext.PerformClick();
                Assert.Equal(1, w.PageIndex);
                w.gvVehicles.Grid.ClearSelection();
                NextTwiceEndsOn(w, 1);
                // The refused page leaves the loaded vehicle list as it was, with one entry.
                Assert.Single(w.Ni.Vehicles);
            }
        }

        [Fact]
        public void ASensorRuleLeftTwiceWithNoSensorSelectedKeepsItsSensor()
        {
            using (NoticeWizard w = Reopen(SensorRule("ntf test sensors")))
            {
                w.sbNext.PerformClick();
                Assert.Equal(2, w.PageIndex);
                w.gvSensors.Grid.ClearSelection();
                NextTwiceEndsOn(w, 2);
                // Likewise for sensors: the vehicle link that carries the sensor stays.
                Assert.Single(w.Ni.Vehicles);
            }
        }

        [Fact]
        public void ALogicSensorRuleLeftTwiceWithNoSensorSelectedKeepsItsSensor()
        {
            Db.Exec("INSERT INTO sensors (id, mobitel_id, Name, StartBit, Length) VALUES (@p0, @p1, 'ntf door', 8, 1)", Db.Sensor + 1, Db.Mobitel);
            NoticeItem ni = new NoticeItem();
            ni.Title = "ntf test logic sensors";
            ni.AddVehicle(Db.Mobitel, Db.Sensor + 1, 0);
            ni.AddSubItem(new NoticeLogicSensor(ni, Db.Sensor + 1, true));
            Assert.True(ni.Save());
            using (NoticeWizard w = Reopen(ni))
            {
                w.sbNext.PerformClick();
                Assert.Equal(3, w.PageIndex);
                w.gvLogicSensors.Grid.ClearSelection();
                NextTwiceEndsOn(w, 3);
                Assert.Single(w.Ni.Vehicles);
            }
        }

        [Fact]
        public void ASensorRangeLeftTwiceWithAWrongValueStaysOnThePage()
        {
            using (NoticeWizard w = Reopen(SensorRule("ntf test range")))
            {
                // Pages 0 and 2 accept the loaded choices, so two Next clicks land on the range
                // page, 9.
                NextTwiceEndsOn(w, 9);
                w.teSensorTop.Text = "x";
                NextTwiceEndsOn(w, 9);
                // The rejected "x" is not written into the condition, and its upper bound stays at
                // 20 from SensorRule.
                Assert.Equal(20, ((NoticeSensor)w.Ni.GetSubItem<NoticeSensor>()).ValueTop);
            }
        }

        [Theory]
        [InlineData(NoticeSubItemTypes.SpeedControl, 5)]
        [InlineData(NoticeSubItemTypes.StopControl, 6)]
        [InlineData(NoticeSubItemTypes.LossData, 7)]
        [InlineData(NoticeSubItemTypes.LossGPS, 8)]
        [InlineData(NoticeSubItemTypes.LossPower, 11)]
        public void AValueRuleLeftTwiceWithAWrongValueStaysOnThePage(NoticeSubItemTypes type, int page)
        {
            NoticeItem ni = Db.SpeedRule("ntf test value", false);
            // the speed condition row read as the condition of the type (each keeps its value in ParDbl1)
            Db.Exec("UPDATE ntf_events SET TypeEvent = @p0 WHERE Id_main = @p1", (int)type, ni.Id);
            using (NoticeWizard w = Reopen(ni))
            {
                NextTwiceEndsOn(w, page);
                // Every value editor gets "x", so whichever one the page for this type shows holds
                // an invalid value.
                foreach (TextEdit te in new[] { w.teSpeedMax, w.teStopTime, w.teLossData, w.teLossGPS, w.tePower }) te.Text = "x";
                NextTwiceEndsOn(w, page);
            }
        }

        [Theory]
        [InlineData("", "12")]
        [InlineData("ntf test renamed", "x")]
        public void ARuleFinishedTwiceWithAWrongTitleOrTimeIsNotSaved(string title, string time)
        {
            using (NoticeWizard w = Reopen(Db.SpeedRule("ntf test property", false)))
            {
                // Three Next clicks take the loaded speed rule from page 0 through 1 and 5 to 12.
                for (int page = 0; page < 3; page++) w.sbNext.PerformClick();
                Assert.Equal(12, w.PageIndex);
                w.teTitle.Text = title;
                w.teTimeControl.Text = time;
                // a wrong title or time: the rule is not saved, however often the user tries
                w.sbFinish.PerformClick();
                w.sbFinish.PerformClick();
                // Neither an empty title with a valid time nor a valid title with an unreadable
                // time lets Finish close the wizard with OK.
                Assert.NotEqual(DialogResult.OK, w.DialogResult);
            }
        }

        [Fact]
        public void SensorRangeRuleGoesThroughTheRangePage()
        {
            using (NoticeWizard w = new NoticeWizard(new NoticeItem()))
            {
                w.Show();
                Choose(w.grSelectType, (int)NoticeSubItemTypes.SensorControl);
                w.sbNext.PerformClick();
                Assert.Equal(2, w.PageIndex);
                Select(w.gvSensors, "SID", Db.Sensor);
                w.sbNext.PerformClick();
                Assert.Equal(9, w.PageIndex);
                w.teSensorBottom.Text = "10";
                w.teSensorTop.Text = "x";
                w.sbNext.PerformClick();
                // The unreadable upper bound keeps the wizard on the range page.
                Assert.Equal(9, w.PageIndex);
                w.teSensorTop.Text = "20";
                // Range choice 0 is saved as ParBool 0, as the last check shows.
                Choose(w.rgSensorRange, 0);
                w.sbNext.PerformClick();
                Assert.Equal(12, w.PageIndex);
                w.teTitle.Text = "ntf test sensor";
                w.sbFinish.PerformClick();
                Assert.Equal(DialogResult.OK, w.DialogResult);
            }
            int id = NewRuleId("ntf test sensor");
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_mobitels WHERE Id_main = @p0 AND MobitelId = @p1 AND SensorId = @p2", id, Db.Mobitel, Db.Sensor));
            // Type 2 is the sensor range row, with the bounds 10 and 20 in ParDbl1 and ParDbl2.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_events WHERE Id_main = @p0 AND TypeEvent = 2 AND ParDbl1 = 10 AND ParDbl2 = 20 AND ParBool = 0", id));
        }
    }
}
