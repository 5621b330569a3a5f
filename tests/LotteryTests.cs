/*
 * Checks a dungeon's bonus ability draw: which rank table a floor falls into, that the ability
 * drawn has the drawn rank and fits the item's category, and that a zero weight never wins. Seeded
 * sources make each run repeat.
 */
using System.Linq;
using BrateVo.DotRike;
using OcCommon.Randoms;
using Xunit;

namespace BrateVo.DotRike.Tests
{
    public class LotteryTests
    {
        private static readonly ItemMaster Sword = new ItemMaster(1, ItemCategoryType.Weapon);
        private static readonly ItemMaster Buckler = new ItemMaster(2, ItemCategoryType.Shield);

        /// <summary>
        /// Weight i goes to rank i + 1: Weights(1, 0, 1) gives rank 1 weight 1, rank 2 weight 0,
        /// rank 3 weight 1.
        /// </summary>
        private static BonusAbilityRankLotteryItem[] Weights(params int[] byRank) =>
            byRank.Select((w, i) => new BonusAbilityRankLotteryItem(i + 1, w)).ToArray();

        private static DungeonMaster Dungeon(BonusAbilityRankLotteryTable[] tables, params BonusAbility[] abilities)
        {
            var dungeon = new DungeonMaster(id: 1, bonusAbilityRankLotteryTables: tables);
            // The repository is built and dropped, yet the draws below find the abilities, so
            // building it is what ties them to the dungeon.
            new MasterRepository(dungeons: new[] { dungeon }, bonusAbilities: abilities);
            return dungeon;
        }

        [Fact]
        public void EachTableCoversItsSpanOfFloorsAfterThoseBeforeIt()
        {
            // Spans 5, 10 and 5 stack: floors 1-5 use the first table, 6-15 the second and 16-20
            // the third, so 15 and 16 sit either side of a boundary and 21 lies past every table.
            var dungeon = Dungeon(
                new[]
                {
                    new BonusAbilityRankLotteryTable(5, Weights(1)),
                    new BonusAbilityRankLotteryTable(10, Weights(0, 1)),
                    new BonusAbilityRankLotteryTable(5, Weights(0, 0, 1)),
                },
                new BonusAbility(1, 1, ItemCategoryType.Weapon), new BonusAbility(2, 2, ItemCategoryType.Weapon), new BonusAbility(3, 3, ItemCategoryType.Weapon));
            var random = new SeededRandom(1);
            Assert.Equal(new[] { 1, 2, 2, 3 }, new[] { 5, 6, 15, 16 }.Select(f => dungeon.LotteryAbility(Sword, f, random).Id));
            Assert.Null(dungeon.LotteryAbility(Sword, 21, random));
            // A dungeon with no tables draws nothing.
            Assert.Null(Dungeon(null).LotteryAbility(Sword, 1, random));
        }

        [Fact]
        public void TheDrawnAbilityIsOfTheDrawnRankAndFitsTheItem()
        {
            var abilities = new[]
            {
                new BonusAbility(1, 1, ItemCategoryType.Weapon), new BonusAbility(2, 2, ItemCategoryType.Weapon),
                new BonusAbility(3, 2, ItemCategoryType.Shield), new BonusAbility(4, 2, ItemCategoryType.Weapon),
            };
            // Floor 1 uses Weights(0, 3), rank 2 only, whose weapon abilities are 2 and 4, ability
            // 3 being a shield.
            var dungeon = Dungeon(new[] { new BonusAbilityRankLotteryTable(10, Weights(0, 3)), new BonusAbilityRankLotteryTable(10, Weights(4)), new BonusAbilityRankLotteryTable(10, Weights()) }, abilities);
            var random = new SeededRandom(7);
            var drawn = Enumerable.Range(0, 50).Select(_ => dungeon.LotteryAbility(Sword, 1, random)).ToArray();
            Assert.All(drawn, a => Assert.True(a.Rank == 2 && a.ItemCategoryType == ItemCategoryType.Weapon));
            Assert.Equal(new[] { 2, 4 }, drawn.Select(a => a.Id).Distinct().OrderBy(x => x));

            // Floor 11 draws rank 1, whose one ability is a weapon, so a shield gets null; floor
            // 21 reaches the table with no weights.
            Assert.Null(dungeon.LotteryAbility(Buckler, 11, random));
            Assert.Null(dungeon.LotteryAbility(Sword, 21, random));
        }

        [Fact]
        public void AZeroWeightIsNeverDrawn()
        {
            var dungeon = Dungeon(
                new[] { new BonusAbilityRankLotteryTable(10, Weights(1, 0, 1)) },
                new BonusAbility(1, 1, ItemCategoryType.Weapon), new BonusAbility(2, 2, ItemCategoryType.Weapon), new BonusAbility(3, 3, ItemCategoryType.Weapon));
            var random = new SeededRandom(42);
            // Floor 3 lies in the single 10-floor table; none of 200 draws may be rank 2.
            var ranks = Enumerable.Range(0, 200).Select(_ => dungeon.LotteryAbility(Sword, 3, random).Rank).ToArray();
            Assert.DoesNotContain(2, ranks);
            Assert.Contains(1, ranks);
            Assert.Contains(3, ranks);
        }
    }
}
