/*
 * Checks OnlineZonesModel against a small in-memory zones manager. It covers which zones can be
 * checked, when VisibilityChanged is raised, and what happens when zones are added or removed
 * before or after Activate.
 */
using System;
using System.Collections.Generic;
using TrackControl.General;
using TrackControl.Online;
using TrackControl.Zones;
using Xunit;

namespace ClientData.Tests
{
    public class OnlineZonesTests
    {
        /// <summary>Zones manager of the test: a list and its two events.</summary>
        private class Manager : IZonesManager
        {
            public ZonesGroup Root { get { return null; } }
            public IList<IZone> Zones { get; } = new List<IZone>();
            public IZone GetById(int id) { return null; }
            public event Action<IEnumerable<IZone>> ZonesAdded;
            public event Action<IEnumerable<IZone>> ZonesRemoved;
            /// <summary>
            /// Add and Remove raise the events without a null check, so each test creates the
            /// model, which subscribes, before calling them.
            /// </summary>
            public void Add(IZone zone) { Zones.Add(zone); ZonesAdded(new[] { zone }); }
            public void Remove(IZone zone) { Zones.Remove(zone); ZonesRemoved(new[] { zone }); }
            // editing members of the zones page, not used by the online model
            public IEnumerable<ZonesGroup> Groups { get { throw new NotSupportedException(); } }
            public void SaveZone(IZone zone) { throw new NotSupportedException(); }
            public void AddZones(IList<IZone> zones) { throw new NotSupportedException(); }
            public void SaveGroup(ZonesGroup group) { throw new NotSupportedException(); }
            public void DeleteGroup(ZonesGroup group) { throw new NotSupportedException(); }
            public void DeleteZone(IZone zone) { throw new NotSupportedException(); }
            public void Reload() { throw new NotSupportedException(); }
        }

        [Fact]
        public void ShowsTheCheckedZonesOfTheManager()
        {
            var manager = new Manager();
            IZone a = new Zone("a", "", new ZonesGroup("g", ""), new ZonesStyle());
            IZone b = new Zone("b", "", new ZonesGroup("g", ""), new ZonesStyle());
            manager.Zones.Add(a);
            var model = new OnlineZonesModel(manager);
            // b joins after the model exists but before Activate, while a was already in the list.
            manager.Add(b);
            model.Activate();
            int changes = 0;
            model.VisibilityChanged += () => changes++;

            model.ChangeVisibility(new[] { a, b }, true);
            Assert.Equal(new[] { a, b }, model.CheckedZones);
            // An empty call that unchecks nothing raises no VisibilityChanged, so the count stays
            // 1.
            model.ChangeVisibility(new IZone[0], false);
            Assert.Equal(1, changes);

            // Removing a zone from the manager also drops it from the checked zones.
            manager.Remove(a);
            Assert.Equal(new[] { b }, model.CheckedZones);
            model.DeActivate();
            // After DeActivate the remaining zone carries no Tag.
            Assert.Null(b.Tag);
        }

        [Fact]
        public void AZoneAddedAfterActivateCanBeShown()
        {
            var manager = new Manager();
            var model = new OnlineZonesModel(manager);
            model.Activate();
            IZone zone = new Zone("a", "", new ZonesGroup("g", ""), new ZonesStyle());
            manager.Add(zone);

            model.ChangeVisibility(new[] { zone }, true);
            Assert.Equal(new[] { zone }, model.CheckedZones);
        }
    }
}
