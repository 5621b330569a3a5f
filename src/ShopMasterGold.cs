/*
 * Models the Gold kind of shop entry: an item sold for a price, with a selling type and a dungeon
 * unlock condition. It registers a merged child layout with the base fields 0-2 plus four of its
 * own at 3-6. It re-implements the index accessors over all seven fields. It forwards the
 * MasterRepository to its unlock condition and its item. Offense and Defense derive a weapon or
 * shield strength from the item's master data and its value.
 */
using System;
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public class ShopMasterGold : ShopMaster, IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        public SellingType SellingType { get; set; }
        public UnlockConditionDungeon UnlockCondition { get; set; }
        public RewardItem Item { get; set; }
        public int SellingPrice { get; set; }

        /// <summary>
        /// For a weapon, adds the item's Value to the master Strength and clamps the result at
        /// zero: Strength 10 with Value -15 gives 0, and with Value 3 gives 13. Any other category
        /// gives null. Item must be set, since Item.ItemMaster is read first.
        /// </summary>
        public int? Offense => Item.ItemMaster.Type == ItemCategoryType.Weapon ? Math.Max(0, Item.ItemMaster.Strength + Item.Value) : default(int?);

        /// <summary>
        /// Applies the same rule as Offense, but to shields; e.g. Strength 5 with Value 2 gives 7,
        /// while a weapon gives null here.
        /// </summary>
        public int? Defense => Item.ItemMaster.Type == ItemCategoryType.Shield ? Math.Max(0, Item.ItemMaster.Strength + Item.Value) : default(int?);

        public override ShopMasterType Discriminator => ShopMasterType.Gold;

        /// <summary>
        /// SellingType defaults to Anytime, so blank instances made by the registered factory can
        /// be sold at any time until index 3 is set.
        /// </summary>
        public ShopMasterGold(int id = default, int order = default, string memo = default, SellingType sellingType = SellingType.Anytime, UnlockConditionDungeon unlockCondition = default, RewardItem item = default, int sellingPrice = default) : base(id, order, memo)
        {
            this.SellingType = sellingType;
            this.UnlockCondition = unlockCondition;
            this.Item = item;
            this.SellingPrice = sellingPrice;
        }

        static ShopMasterGold()
        {
            // The Gold tag, 0, identifies this kind in the merged layout; Charge uses 2, so the tags
            // must stay distinct and stable.
            TypeRepository.Register(typeof(ShopMasterGold), new MergedChildTypeInfo(typeof(ShopMasterGold), new RecordFieldInfo[]{
                new RecordFieldInfo(typeof(int), "id", 0, true),
                new RecordFieldInfo(typeof(int), "order", 1, true),
                new RecordFieldInfo(typeof(string), "memo", 2, false),
                new RecordFieldInfo(typeof(SellingType), "selling_type", 3, true),
                new RecordFieldInfo(typeof(UnlockConditionDungeon), "unlock_condition", 4, false),
                new RecordFieldInfo(typeof(RewardItem), "item", 5, false),
                new RecordFieldInfo(typeof(int), "selling_price", 6, true),
            }, 1994213926, () => new ShopMasterGold(), (int)ShopMasterType.Gold, null));
        }

        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                case 2: return Memo;
                case 3: return SellingType;
                case 4: return UnlockCondition;
                case 5: return Item;
                case 6: return SellingPrice;
                default: return null;
            }
        }

        /// <summary>
        /// Index 3 returns the enum as an int and index 6 returns the price; indices 2, 4 and 5
        /// hold non-numeric values and fall to default(Number).
        /// </summary>
        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                case 3: return (int)SellingType;
                case 6: return SellingPrice;
                default: return default;
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
                case 2: Memo = (string)value; break;
                case 3: SellingType = (SellingType)value; break;
                case 4: UnlockCondition = (UnlockConditionDungeon)value; break;
                case 5: Item = (RewardItem)value; break;
                case 6: SellingPrice = (int)value; break;
            }
        }

        /// <summary>
        /// selling_type is converted to int before the enum cast, matching GetNumber so the value
        /// round-trips.
        /// </summary>
        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
                case 3: SellingType = (SellingType)(int)value; break;
                case 6: SellingPrice = (int)value; break;
            }
        }

        /// <summary>
        /// Sets the base field first, then passes the repository to UnlockCondition and to Item,
        /// each only when it is non-null.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
            if (UnlockCondition != null) UnlockCondition.SetRepository(repository);
            if (Item != null) Item.SetRepository(repository);
        }
    }
}
