/*
 * Tests SyncRepository, which holds values and inventories as named entries that change through
 * difference items and whole-value resets. A diff applies to the stored value at once, but
 * listeners hear of it only when the returned changes are disposed. ChangeImmediate applies diffs
 * and tells listeners straight away, and a sequence of diffs applies only as its result is
 * enumerated. A SyncResult snapshot can be loaded whole and read back, and the read-back snapshot
 * is detached from later changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrateVo.DotRike;
using OcCommon.Inventories;
using Xunit;

namespace BrateVo.DotRike.Tests
{
    public class SyncRepositoryTests
    {
        /// <summary>
        /// xUnit makes a new class instance per test, so each test starts from an empty repository.
        /// </summary>
        private readonly SyncRepository _sync = new SyncRepository();

        /// <summary>
        /// Wraps a value as an update for the entry with that name.
        /// </summary>
        private static SyncDifferenceItem Diff(string name, object value) =>
            new SyncDifferenceItem(name, InventoryItemChangedArg.Update(value));

        /// <summary>
        /// Subscribes to an entry and records each reported value in order.
        /// </summary>
        private List<object> Heard<T>(INotifyItemChanged<T> view)
        {
            var heard = new List<object>();
            view.ItemChanged += arg => heard.Add(arg.Value);
            return heard;
        }

        [Fact]
        public void ADiffChangesAtOnceAndIsHeardWhenDisposed()
        {
            var heard = Heard(_sync.Gold);
            var changes = _sync.ChangeSyncDifferenceItem(Diff("Gold", 100));
            Assert.Equal(100, _sync.Gold.Item);
            Assert.Empty(heard);
            // Notification happens only when each returned change is disposed.
            foreach (var change in changes) change.Dispose();
            Assert.Equal(new object[] { 100 }, heard);
            // The same value again yields no change.
            Assert.Empty(_sync.ChangeSyncDifferenceItem(Diff("Gold", 100)));
        }

        [Fact]
        public void DiffsOfASequenceApplyOnlyAsItIsEnumerated()
        {
            // The result is lazy: nothing applies until it is enumerated, and taking First applies
            // only the first diff, so ExpeditionTicket stays 0.
            var notifications = _sync.ChangeSyncDifferenceItem(new[] { Diff("Gold", 5), Diff("ExpeditionTicket", 3) });
            Assert.Equal(0, _sync.Gold.Item);
            Assert.Equal("Gold", notifications.First().PropertyName);
            Assert.Equal((5, 0), (_sync.Gold.Item, _sync.ExpeditionTicket.Item));
        }

        [Fact]
        public void ChangeImmediateAppliesAndTellsEveryDiff()
        {
            var gold = Heard(_sync.Gold);
            var baggage = Heard(_sync.BaggageItems);
            var item = new Item(3);
            // Two BaggageItems diffs add two items, each heard separately.
            _sync.ChangeImmediate(Diff("Gold", 7), Diff("BaggageItems", item), Diff("BaggageItems", new Item(4)));
            Assert.Equal(new object[] { 7 }, gold);
            Assert.Equal(2, baggage.Count);
            // The stored item is the instance passed in, found by its Identity.
            Assert.Same(item, ((DictionaryInventory<Item>)_sync.BaggageItems).GetItem(new Identity(3)));
            Assert.Equal(new[] { 3, 4 }, _sync.BaggageItems.Items.Select(x => x.Id));
        }

        [Fact]
        public void AnUnknownNameThrowsAfterTheDiffsBeforeIt()
        {
            // Gold 9 is applied before the unknown name throws, and the Medal diff after it is
            // never reached.
            var error = Assert.Throws<ArgumentException>(() => _sync.ChangeImmediate(Diff("Gold", 9), Diff("Golden", 1), Diff("Medal", (int?)2)));
            Assert.Contains("Golden", error.Message);
            Assert.Equal(9, _sync.Gold.Item);
            Assert.Null(_sync.Medal.Item);
        }

        [Fact]
        public void VersionStartsAtZeroAndIsSet()
        {
            Assert.Equal(0, _sync.DataVersion);
            _sync.SetVersion(3);
            Assert.Equal(3, _sync.DataVersion);
        }

        [Fact]
        public void AWholeValueReplacesAnEntry()
        {
            _sync.ChangeImmediate(Diff("FavoriteMonsters", new FavoriteMonster(9)));
            // Reset replaces the whole entry and returns one change when the value differs; the
            // repeated Medal reset returns none.
            var medal = _sync.Reset(new SyncDataItem("Medal", (int?)5));
            // Monster 9 from the earlier diff is gone after this reset.
            var monsters = _sync.Reset(new SyncDataItem("FavoriteMonsters", new[] { new FavoriteMonster(1), new FavoriteMonster(2) }));
            Assert.Equal(5, _sync.Medal.Item);
            Assert.Equal(new[] { 1, 2 }, _sync.FavoriteMonsters.Items.Select(x => x.Id));
            Assert.Single(medal);
            Assert.Single(monsters);
            Assert.Empty(_sync.Reset(new SyncDataItem("Medal", (int?)5)));
        }

        [Fact]
        public void ASnapshotHoldsEveryValueBeforeAnyoneHearsAndIsGivenBack()
        {
            var seen = new List<object>();
            // The listener reads version and baggage count when Gold is heard, showing every value
            // was stored before any notification.
            _sync.Gold.ItemChanged += _ => seen.Add((_sync.DataVersion, _sync.BaggageItems.Items.Count()));
            var items = new[] { new Item(1), new Item(2) };
            _sync.Reset(new SyncResult(Gold: 50, BaggageItems: items, UnlockedCharacterIds: new[] { new Id(4) }, DataVersionInternal: 6));
            Assert.Equal(new object[] { (6, 2) }, seen);

            var result = _sync.ToSyncResult();
            Assert.Equal(50, result.Gold);
            Assert.Equal(6, result.DataVersionInternal);
            Assert.Equal(items, result.BaggageItems);
            Assert.Equal(new[] { new Id(4) }, result.UnlockedCharacterIds);
            // Entries missing from the loaded snapshot come back empty.
            Assert.Empty(result.StorehouseItems);

            _sync.ChangeImmediate(Diff("BaggageItems", new Item(3)));
            // The later diff leaves the earlier snapshot's baggage unchanged.
            Assert.Equal(items, result.BaggageItems);
        }

        [Fact]
        public void GetChangeableGivesTheEntryOfThatElementType()
        {
            // An entry is returned only for a matching element type; a mismatched type gives null,
            // and an undefined property value throws.
            Assert.Same(_sync.Gold, _sync.GetChangeable<int>(SyncRepositoryProperties.Gold));
            Assert.Same(_sync.EquippedItemIds, _sync.GetChangeable<Id>(SyncRepositoryProperties.EquippedItemIds));
            Assert.Null(_sync.GetChangeable<Id>(SyncRepositoryProperties.Gold));
            Assert.ThrowsAny<Exception>(() => _sync.GetChangeable<int>((SyncRepositoryProperties)999));
        }
    }
}
