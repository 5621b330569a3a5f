/*
 * Loads master rows into keyed inventories, wires the rows that need lookups back to this
 * repository, and links products to the rows that sell them. Construction runs in a fixed order.
 * First every inventory is reset from its array. Then dungeons, characters, shops and dungeon
 * shops receive the repository. Last, the Link loops read product ids and find the products
 * through GetProduct. Afterwards the Get methods find rows by id, and LotteryAbility draws from
 * the bonus ability array kept at construction.
 */
using System.Collections.Generic;
using System.Linq;
using GeneratedCommon.Dependency;
using OcCommon.Inventories;
using OcCommon.Randoms;

namespace BrateVo.DotRike
{
    /// <summary>
    /// Holds the master tables, keyed by each master's Id. On construction it hands itself to every
    /// record it holds, so their lookups resolve here, and fills each product's back-links to the
    /// masters that name it.
    /// </summary>
    public class MasterRepository
    {
        public DictionaryInventory<DungeonMaster> Dungeon { get; } = new DictionaryInventory<DungeonMaster>();
        private readonly DictionaryInventory<FloorMaster> _floors = new DictionaryInventory<FloorMaster>();
        private readonly DictionaryInventory<HelpMaster> _helps = new DictionaryInventory<HelpMaster>();
        private readonly DictionaryInventory<CharacterMaster> _characters = new DictionaryInventory<CharacterMaster>();
        private readonly DictionaryInventory<ItemMaster> _items = new DictionaryInventory<ItemMaster>();
        private readonly DictionaryInventory<EnemyMaster> _enemies = new DictionaryInventory<EnemyMaster>();
        private readonly DictionaryInventory<GiftMaster> _gifts = new DictionaryInventory<GiftMaster>();
        private readonly DictionaryInventory<ExpeditionMaster> _expeditions = new DictionaryInventory<ExpeditionMaster>();
        private readonly DictionaryInventory<ProductMaster> _products = new DictionaryInventory<ProductMaster>();
        /// <summary>
        /// Never null after construction: a missing array becomes empty, so the filter in
        /// LotteryAbility always has an array to scan.
        /// </summary>
        private readonly BonusAbility[] _bonusAbilities;

        public MasterRepository(
            DungeonMaster[] dungeons = null,
            FloorMaster[] floors = null,
            HelpMaster[] helps = null,
            CharacterMaster[] characters = null,
            ItemMaster[] items = null,
            EnemyMaster[] enemies = null,
            GiftMaster[] gifts = null,
            ExpeditionMaster[] expeditions = null,
            ProductMaster[] products = null,
            ShopMaster[] shops = null,
            DungeonShopMaster[] dungeonShops = null,
            GameSettingMasterStorehouse[] gameSettingStorehouses = null,
            GameSettingMasterDungeon[] gameSettingDungeons = null,
            GameSettingMasterHome[] gameSettingHomes = null,
            ExpeditionTicketMaster[] expeditionTickets = null,
            BonusAbility[] bonusAbilities = null)
        {
            // Every inventory is filled before any Link runs, because Link finds products through
            // GetProduct on _products.
            Dungeon.Reset(dungeons, false);
            _floors.Reset(floors, false);
            _helps.Reset(helps, false);
            _characters.Reset(characters, false);
            _items.Reset(items, false);
            _enemies.Reset(enemies, false);
            _gifts.Reset(gifts, false);
            _expeditions.Reset(expeditions, false);
            _products.Reset(products, false);
            _bonusAbilities = bonusAbilities ?? new BonusAbility[0];

            dungeons.SetRepository(this);
            characters.SetRepository(this);
            shops.SetRepository(this);
            dungeonShops.SetRepository(this);

            // Each back-link is an assignment, not an addition, so where two masters name one
            // product, the product keeps the one reached last.
            foreach (var x in Dungeon.Items) Link(x.GetUnlockConditionPaid()?.ProductMasterId, p => p.DungeonMaster = x);
            foreach (var x in _characters.Items) Link(x.GetUnlockConditionPaid()?.ProductMasterId, p => p.CharacterMaster = x);
            foreach (var x in _expeditions.Items) Link(x.ProductMasterId, p => p.ExpeditionMaster = x);
            // Only charge entries carry a product; the as-cast gives null for any other entry
            // kind, and Link then skips it.
            foreach (var x in shops ?? new ShopMaster[0]) Link((x as ShopMasterCharge)?.Product?.ProductMasterId, p => p.ShopMaster = x);
            // A dungeon shop is linked once for each charge price, so every product named by its
            // charge prices points back to that shop; other price kinds are ignored.
            foreach (var x in dungeonShops ?? new DungeonShopMaster[0])
                foreach (var price in (x.Prices ?? new DungeonShopPrice[0]).OfType<DungeonShopPriceCharge>()) Link(price.ProductMasterId, p => p.DungeonShopMaster = x);
            foreach (var x in gameSettingStorehouses ?? new GameSettingMasterStorehouse[0]) Link(x.ProductMasterId, p => p.GameSettingMasterStorehouse = x);
            foreach (var x in gameSettingDungeons ?? new GameSettingMasterDungeon[0]) Link(x.ProductMasterId, p => p.GameSettingMasterDungeon = x);
            foreach (var x in gameSettingHomes ?? new GameSettingMasterHome[0]) Link(x.ProductMasterId, p => p.GameSettingMasterHome = x);
            foreach (var x in expeditionTickets ?? new ExpeditionTicketMaster[0]) Link(x.ProductMasterId, p => p.ExpeditionTicketMaster = x);
        }

        /// <summary>
        /// Sets the back-link on the product that the id names; no id, or an id of no product, links
        /// nothing.
        /// </summary>
        private void Link(int? productMasterId, System.Action<ProductMaster> link)
        {
            var product = productMasterId.HasValue ? GetProduct(productMasterId.Value) : null;
            if (product != null) link(product);
        }

        public ItemMaster GetItem(int id) => _items.GetItem(id.ToIdentity());
        public ProductMaster GetProduct(int id) => _products.GetItem(id.ToIdentity());
        /// <summary>
        /// A null id returns null without any lookup; GetHelp behaves the same way.
        /// </summary>
        public GiftMaster GetGift(int? id) => id.HasValue ? _gifts.GetItem(id.Value.ToIdentity()) : null;
        public FloorMaster GetFloor(int id) => _floors.GetItem(id.ToIdentity());
        public HelpMaster GetHelp(int? id) => id.HasValue ? _helps.GetItem(id.Value.ToIdentity()) : null;
        public CharacterMaster GetCharacter(int id) => _characters.GetItem(id.ToIdentity());
        public EnemyMaster GetEnemy(int id) => _enemies.GetItem(id.ToIdentity());
        public ExpeditionMaster GetExpedition(int id) => _expeditions.GetItem(id.ToIdentity());

        /// <summary>
        /// Draws a rank by its probability weight, then one of the bonus abilities of that rank that
        /// fit the item's category, each equally likely. Null where the weights are empty or no
        /// ability fits.
        /// </summary>
        public BonusAbility LotteryAbility(BonusAbilityRankLotteryItem[] items, ItemMaster itemMaster, RandomBase random)
        {
            // A null items array gives a total of 0 just as empty weights do, so no draw is made.
            var total = items?.Sum(x => x.Probability) ?? 0;
            if (total <= 0)
                return null;
            var draw = random.Next(total);
            // Subtracts each weight from the draw in order until the draw drops below zero.
            // Example with weight 3 for rank 1 and weight 1 for rank 2: draws 0, 1 and 2 land on
            // rank 1 (2-3 = -1). Draw 3 reaches rank 2 (3-3 = 0, then 0-1 = -1).
            var rank = items.First(x => (draw -= x.Probability) < 0).Rank;
            // The rank and the item's category must both match; when several abilities qualify,
            // the second draw below picks among them.
            var candidates = _bonusAbilities.Where(x => x.Rank == rank && x.ItemCategoryType == itemMaster.Type).ToArray();
            return candidates.Length == 0 ? null : candidates[random.Next(candidates.Length)];
        }
    }
}
