using System;
using System.Linq;
using BrateVo.DotRike;
using OcCommon.Inventories;
using OcCommon.Randoms;

// Master data as a caller would load it: two items, a dungeon with bonus ability lottery tables,
// a gold shop entry selling the weapon and a charge shop entry selling a headgear pack.
var sword = new ItemMaster(id: 1, type: ItemCategoryType.Weapon, strength: 12);
var cap = new ItemMaster(id: 2, type: ItemCategoryType.Shield, strength: 3);
var dungeon = new DungeonMaster(id: 10, dungeonName: "Cellar", floorCount: 20, bonusAbilityRankLotteryTables: new[]
{
    new BonusAbilityRankLotteryTable(maxFloor: 10, items: new[] { new BonusAbilityRankLotteryItem(rank: 1, probability: 3), new BonusAbilityRankLotteryItem(rank: 2, probability: 1) }),
    new BonusAbilityRankLotteryTable(maxFloor: 10, items: new[] { new BonusAbilityRankLotteryItem(rank: 2, probability: 1) }),
});
var goldEntry = new ShopMasterGold(id: 1, item: new RewardItem(itemId: 1, value: 3), sellingPrice: 500);
var chargeEntry = new ShopMasterCharge(id: 2, product: new ChargeShopProductHeadgearPack(productMasterId: 100, items: new[] { new RewardItem(itemId: 2) }));
var masters = new MasterRepository(
    dungeons: new[] { dungeon },
    items: new[] { sword, cap },
    products: new[] { new ProductMaster(id: 100, name: "Headgear pack") },
    shops: new ShopMaster[] { goldEntry, chargeEntry },
    bonusAbilities: new[] { new BonusAbility(id: 1, rank: 1, itemCategoryType: ItemCategoryType.Weapon), new BonusAbility(id: 2, rank: 2, itemCategoryType: ItemCategoryType.Weapon) });

Console.WriteLine($"Dungeon 10: {masters.Dungeon.GetItem(10.ToIdentity()).DungeonName}");
Console.WriteLine($"Gold entry offense: {goldEntry.Offense}");
Console.WriteLine($"Charge entry rewards: item {string.Join(", item ", chargeEntry.GetRewardItems().Select(x => x.ItemMaster.Id))}");
Console.WriteLine($"Product 100 is sold by shop entry {masters.GetProduct(100).ShopMaster.Id}");
Console.WriteLine($"Bonus ability on floor 15: {dungeon.LotteryAbility(sword, 15, new SeededRandom(2026)).Id}");

// Player state as the server syncs it: a gold diff and a data version.
var sync = new SyncRepository();
sync.ChangeImmediate(new SyncDifferenceItem("Gold", InventoryItemChangedArg.Update(1200)));
sync.SetVersion(4);
var result = sync.ToSyncResult();
Console.WriteLine($"Synced gold {result.Gold}, version {result.DataVersionInternal}");
