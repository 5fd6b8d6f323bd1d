/*
 * Checks against the test database that ZonesManager, built from a zones provider and a groups
 * provider, places a zone saved under a named group inside that group. It also checks that a zone
 * saved under a fresh root lands among the root's own items. The constructor calls Db.Use before
 * each test, and Db.Clean runs in finally even when an assertion fails.
 */
using System.Linq;
using TrackControl.General;
using TrackControl.MySqlDal;
using TrackControl.Zones;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("db")]
    public class ZonesManagerTests
    {
        public ZonesManagerTests() { Db.Use(); }

        /// <summary>
        /// Builds a zone with a three-point polygon near latitude 48, longitude 31; Id is read only
        /// after Save, for the GetById lookup.
        /// </summary>
        private static Zone zone(string name, ZonesGroup group)
        {
            return new Zone(name, "", group, new ZonesStyle())
            {
                Points = new[] { new PointLatLng(48, 31), new PointLatLng(48.1, 31), new PointLatLng(48.1, 31.1) }
            };
        }

        [Fact]
        public void ZonesOfTheDatabaseStandUnderTheirGroupsAndTheRoot()
        {
            DbCommon db = new DbCommon(Db.ConnectionString);
            var groups = new ZoneGroupsProvider(db);
            var zones = new ZonesProvider(db);
            var fields = new ZonesGroup("mon-fields", "");
            groups.Save(fields);
            IZone inGroup = zone("mon-field", fields);
            IZone inRoot = zone("mon-base", ZonesGroup.CreateRoot());
            zones.Save(inGroup);
            zones.Save(inRoot);
            try
            {
                var manager = new ZonesManager(zones, groups);

                Assert.True(manager.Root.IsRoot);
                ZonesGroup loaded = (ZonesGroup)manager.Root.OwnGroups.Single(g => g.Name == "mon-fields");
                Assert.Equal(new[] { "mon-field" }, loaded.OwnItems.Select(z => z.Name));
                Assert.Contains(manager.Root.OwnItems, z => z.Name == "mon-base");
                // Counting only names with the mon- prefix keeps other zones already in the
                // database out of the expected 2.
                Assert.Equal(2, manager.Zones.Count(z => z.Name.StartsWith("mon-")));
                // Assert.Same needs the zone's Group to be the very object listed under the root,
                // not an equal copy.
                Assert.Same(loaded, manager.GetById(inGroup.Id).Group);
                // An id that no zone has, here -5, must give null rather than throw.
                Assert.Null(manager.GetById(-5));
            }
            finally { Db.Clean(); }
        }
    }
}
