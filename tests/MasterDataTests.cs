/*
 * Builds one master repository over small hand-made records and checks what the records answer
 * once linked: links resolved by id, products traced back to the masters naming them, shop rewards
 * and stats, unlock conditions, dungeon flags and expedition timing. Records handed to the
 * repository are linked by its constructor alone, while records built inside a test get it through
 * SetRepository before being read. xUnit makes a new instance of the class for each test, so every
 * test starts from fresh records and a fresh repository.
 */
using System;
using System.Linq;
using BrateVo.DotRike;
using GeneratedCommon.Dependency;
using Xunit;

namespace BrateVo.DotRike.Tests
{
    public class MasterDataTests
    {
        /// <summary>
        /// Character 1 is unlocked by product 101 and lists headgear items in the order 2, 1;
        /// character 2 has a dungeon condition, so it has no paid one.
        /// </summary>
        private readonly CharacterMaster[] _characters =
        {
            new CharacterMaster(id: 1, unlockCondition: new UnlockConditionPaid(101), headgearItemIds: new[] { 2, 1 }),
            new CharacterMaster(id: 2, unlockCondition: new UnlockConditionDungeon()),
        };
        /// <summary>
        /// Dungeon 1 is the tutorial, has no cleared help id and one reward without a gift; dungeon
        /// 2 is paid through product 102 and allows 3 continues.
        /// </summary>
        private readonly DungeonMaster[] _dungeons =
        {
            new DungeonMaster(id: 1, floorId: 11, dungeonType: DungeonType.Tutorial, dungeonEnteredHelpId: 21, newAdditionHelpId: 22,
                approvedCharacterIds: new[] { 2, 1 }, dungeonRewards: new[] { new DungeonReward(giftMasterId: 32), new DungeonReward() }),
            new DungeonMaster(id: 2, floorId: 12, unlockCondition: new UnlockConditionPaid(102), maxContinueCountInternal: 3),
        };
        private readonly ExpeditionMaster[] _expeditions = { new ExpeditionMaster(51, 90, 103), new ExpeditionMaster(52, 30) };
        /// <summary>
        /// Shop 5 puts a negative value on weapon 1 and shop 6 puts a value on a shield, for the
        /// stat test below.
        /// </summary>
        private readonly ShopMaster[] _shops =
        {
            new ShopMasterGold(1, item: new RewardItem(1, 5)),
            new ShopMasterMedal(2, item: new RewardItem(2, 1)),
            new ShopMasterCharge(3, product: new ChargeShopProductHeadgearPack(104, 0, new[] { new RewardItem(1), new RewardItem(3) })),
            new ShopMasterCharge(4, product: new ChargeShopProductOther(105)),
            new ShopMasterGold(5, item: new RewardItem(1, -12)),
            new ShopMasterGold(6, item: new RewardItem(2, 1)),
        };
        private readonly DungeonShopMaster[] _dungeonShops =
        {
            new DungeonShopMaster(1, prices: new DungeonShopPrice[] { new DungeonShopPriceMedal(5), new DungeonShopPriceCharge(106) }),
            new DungeonShopMaster(2, prices: new DungeonShopPrice[] { new DungeonShopPriceFree() }),
        };
        /// <summary>
        /// In this and the next three arrays the first master names products 107, 108, 109 and 110
        /// in turn; the second names none.
        /// </summary>
        private readonly GameSettingMasterStorehouse[] _storehouses = { new GameSettingMasterStorehouse(1, 107), new GameSettingMasterStorehouse(2) };
        private readonly GameSettingMasterDungeon[] _dungeonSettings = { new GameSettingMasterDungeon(1, 108), new GameSettingMasterDungeon(2) };
        private readonly GameSettingMasterHome[] _homes = { new GameSettingMasterHome(1, 109), new GameSettingMasterHome(2) };
        private readonly ExpeditionTicketMaster[] _tickets = { new ExpeditionTicketMaster(1, 110), new ExpeditionTicketMaster(2) };
        private readonly MasterRepository _repository;

        public MasterDataTests()
        {
            // Products run 101 to 111 (Range(101, 11)); each of 101 to 110 is named by one master
            // above, 111 by none.
            _repository = new MasterRepository(
                dungeons: _dungeons,
                floors: new[] { new FloorMaster(11), new FloorMaster(12) },
                helps: new[] { new HelpMaster(21), new HelpMaster(22) },
                characters: _characters,
                items: new[] { new ItemMaster(1, ItemCategoryType.Weapon, 10), new ItemMaster(2, ItemCategoryType.Shield, 4), new ItemMaster(3, ItemCategoryType.Weapon, 2) },
                enemies: new[] { new EnemyMaster(41), new EnemyMaster(42) },
                gifts: new[] { new GiftMaster(31), new GiftMaster(32) },
                expeditions: _expeditions,
                products: Enumerable.Range(101, 11).Select(id => new ProductMaster(id)).ToArray(),
                shops: _shops,
                dungeonShops: _dungeonShops,
                gameSettingStorehouses: _storehouses,
                gameSettingDungeons: _dungeonSettings,
                gameSettingHomes: _homes,
                expeditionTickets: _tickets);
        }

        [Fact]
        public void RecordsResolveTheirLinksThroughTheRepository()
        {
            // Links follow the ids' given order, 2 then 1, not id order.
            Assert.Equal(new[] { 2, 1 }, _characters[0].HeadgearItemMasters.Select(x => x.Id));
            var dungeon = _dungeons[0];
            Assert.Equal(11, dungeon.FloorMaster.Id);
            Assert.Equal(21, dungeon.DungeonEnteredHelpMaster.Id);
            // A link whose id was never given reads null rather than throwing.
            Assert.Null(dungeon.DungeonClearedHelpMaster);
            Assert.Equal(22, dungeon.NewAdditionHelpMaster.Id);
            Assert.Equal(new[] { 2, 1 }, dungeon.CharacterMaster.Select(x => x.Id));
            Assert.Equal(32, dungeon.DungeonRewards[0].GiftMaster.Id);
            Assert.Null(dungeon.DungeonRewards[1].GiftMaster);
            Assert.Equal(104, ((ShopMasterCharge)_shops[2]).Product.ProductMaster.Id);
            Assert.Equal(106, ((DungeonShopPriceCharge)_dungeonShops[0].Prices[1]).ProductMaster.Id);

            // Built after the repository, so only this explicit call links it.
            var drop = new EnemyDropItemMaster(1, enemyId: 42, itemId: 3);
            drop.SetRepository(_repository);
            Assert.Equal(42, drop.EnemyMaster.Id);
            Assert.Equal(3, drop.ItemMaster.Id);
        }

        [Fact]
        public void ExpeditionEndsItsMinutesAfterItsStart()
        {
            var start = new DateTimeOffset(2026, 3, 1, 10, 0, 0, TimeSpan.FromHours(9));
            var expedition = new CurrentExpedition(expeditionMasterId: 51, startDateTime: start);
            expedition.SetRepository(_repository);
            // EndTime is the start plus the master's 90 minutes.
            Assert.Equal(start.AddMinutes(90), expedition.EndTime);

            // Expedition 52 lasts 30 minutes: started now it has time left, started an hour ago it
            // ended half an hour ago, so RemainingTime goes negative rather than stopping at zero.
            var running = new CurrentExpedition(expeditionMasterId: 52, startDateTime: DateTimeOffset.Now);
            var ended = new CurrentExpedition(expeditionMasterId: 52, startDateTime: DateTimeOffset.Now.AddHours(-1));
            running.SetRepository(_repository);
            ended.SetRepository(_repository);
            Assert.True(running.RemainingTime > TimeSpan.Zero);
            Assert.True(ended.RemainingTime < TimeSpan.Zero);
        }

        [Fact]
        public void ResultKnowsWhetherItsDungeonIsTheTutorial()
        {
            // Dungeon 1 was given the Tutorial type; dungeon 2 took the default type, which the
            // flag test shows is Normal.
            var tutorial = new DungeonResultData(dungeonId: 1);
            var normal = new DungeonResultData(dungeonId: 2);
            tutorial.SetRepository(_repository);
            normal.SetRepository(_repository);
            Assert.True(tutorial.IsTutorial);
            Assert.False(normal.IsTutorial);
        }

        [Fact]
        public void ProductsLinkBackToTheMastersThatNameThem()
        {
            // Same checks that each product finds the very instance naming it, not an equal copy.
            ProductMaster Product(int id) => _repository.GetProduct(id);
            Assert.Same(_characters[0], Product(101).CharacterMaster);
            Assert.Same(_dungeons[1], Product(102).DungeonMaster);
            Assert.Same(_expeditions[0], Product(103).ExpeditionMaster);
            Assert.Same(_shops[2], Product(104).ShopMaster);
            Assert.Same(_shops[3], Product(105).ShopMaster);
            Assert.Same(_dungeonShops[0], Product(106).DungeonShopMaster);
            Assert.Same(_storehouses[0], Product(107).GameSettingMasterStorehouse);
            Assert.Same(_dungeonSettings[0], Product(108).GameSettingMasterDungeon);
            Assert.Same(_homes[0], Product(109).GameSettingMasterHome);
            Assert.Same(_tickets[0], Product(110).ExpeditionTicketMaster);

            var unnamed = Product(111);
            // Product 111 is named by nothing, so all nine back links are null; new object[9]
            // holds nine nulls.
            Assert.Equal(new object[9], new object[]
            {
                unnamed.CharacterMaster, unnamed.DungeonMaster, unnamed.ExpeditionMaster, unnamed.ShopMaster, unnamed.DungeonShopMaster,
                unnamed.GameSettingMasterStorehouse, unnamed.GameSettingMasterDungeon, unnamed.GameSettingMasterHome, unnamed.ExpeditionTicketMaster,
            });
        }

        [Fact]
        public void ShopEntriesGiveTheirRewardItems()
        {
            var pack = (ChargeShopProductHeadgearPack)((ShopMasterCharge)_shops[2]).Product;
            // A gold or medal entry gives its single item, a headgear pack gives the pack's items
            // in order, and any other charge gives an empty sequence.
            Assert.Equal(new[] { ((ShopMasterGold)_shops[0]).Item }, _shops[0].GetRewardItems());
            Assert.Equal(new[] { ((ShopMasterMedal)_shops[1]).Item }, _shops[1].GetRewardItems());
            Assert.Equal(pack.Items, _shops[2].GetRewardItems());
            Assert.Equal(new[] { 1, 3 }, _shops[2].GetRewardItems().Select(x => x.ItemMaster.Id));
            Assert.Empty(_shops[3].GetRewardItems());

            // Only a charge entry holding a headgear pack gives the pack; other charges and
            // non-charge entries give null.
            Assert.Same(pack, _shops[2].TryGetHeadgearPack());
            Assert.Null(_shops[3].TryGetHeadgearPack());
            Assert.Null(_shops[0].TryGetHeadgearPack());
        }

        [Fact]
        public void GoldEntryOffenseAndDefenseAddTheItemValueFlooredAtZero()
        {
            var weapon = (ShopMasterGold)_shops[0];
            var brokenWeapon = (ShopMasterGold)_shops[4];
            var shield = (ShopMasterGold)_shops[5];
            // Weapon 1 (10) plus 5 gives Offense 15 and no Defense; the -12 entry would reach -2
            // and reads 0; shield 2 (4) plus 1 gives Defense 5 and no Offense.
            Assert.Equal((15, null), (weapon.Offense, weapon.Defense));
            Assert.Equal(0, brokenWeapon.Offense);
            Assert.Equal((null, 5), (shield.Offense, shield.Defense));
        }

        [Fact]
        public void OnlyAPaidUnlockConditionIsGivenAsPaid()
        {
            Assert.Equal(101, _characters[0].GetUnlockConditionPaid().ProductMasterId);
            Assert.Null(_characters[1].GetUnlockConditionPaid());
            Assert.Null(new CharacterMaster().GetUnlockConditionPaid());
            Assert.Equal(102, _dungeons[1].GetUnlockConditionPaid().ProductMasterId);
            Assert.Null(new DungeonMaster(unlockCondition: new UnlockConditionDungeon()).GetUnlockConditionPaid());
            Assert.Null(_dungeons[0].GetUnlockConditionPaid());
            var paid = new UnlockConditionPaid(7);
            Assert.Same(paid, paid.GetUnlockConditionPaid());
            Assert.Null(new UnlockConditionDungeon().GetUnlockConditionPaid());
            // Calling it on a null condition returns null instead of throwing, which only an
            // extension method allows; the same call serves characters, dungeons and conditions.
            Assert.Null(((UnlockCondition)null).GetUnlockConditionPaid());
        }

        [Fact]
        public void OnlyTheFiveKnownResultsAreNormal()
        {
            // Every declared value counts as normal and there are exactly five, so a sixth value
            // fails the count; an undeclared value such as 99 is not normal.
            Assert.All(Enum.GetValues<DungeonResultType>(), x => Assert.True(x.IsNormalResult()));
            Assert.Equal(5, Enum.GetValues<DungeonResultType>().Length);
            Assert.False(((DungeonResultType)99).IsNormalResult());
        }

        [Fact]
        public void DungeonFlagsFollowItsTypeAndContinuesDefaultToZero()
        {
            foreach (var type in Enum.GetValues<DungeonType>())
            {
                var d = new DungeonMaster(dungeonType: type);
                var flags = new[] { d.IsNormal, d.IsTimeAttack, d.IsTutorial, d.IsPuzzle, d.IsBossRush };
                // Exactly the flag at position (int)type is true, which needs the enum to run 0 to
                // 4 as Normal, TimeAttack, Tutorial, Puzzle, BossRush.
                Assert.Equal(Enumerable.Range(0, 5).Select(i => i == (int)type), flags);
            }
            // Dungeon 2 was given 3 continues; dungeon 1 was given none and reads 0.
            Assert.Equal(3, _dungeons[1].MaxContinueCount);
            Assert.Equal(0, _dungeons[0].MaxContinueCount);
        }

        [Fact]
        public void TrapSkillIdIsItsSkillsIdOrZero()
        {
            // SkillId casts the skill's id to SkillType, so 4 gives (SkillType)4, and with no
            // skill it reads (SkillType)0.
            Assert.Equal((SkillType)4, new TrapMaster(skill: new Skill(4)).SkillId);
            Assert.Equal((SkillType)0, new TrapMaster().SkillId);
        }
    }
}
