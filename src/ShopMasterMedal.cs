/*
 * Medal shop entry that adds one reward item to the base entry's id, order and memo. It registers
 * these four fields and its medal tag with the type repository and exposes them by index through
 * the record accessors. When SetRepository hands it the repository, it stores it and forwards it
 * to the reward item, which needs it to look up its ItemMaster.
 */
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    /// <summary>
    /// Shop entry bought with medals; it holds one reward item.
    /// </summary>
    public class ShopMasterMedal : ShopMaster, IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        /// <summary>
        /// May be null, in which case SetRepository forwards nothing. An item assigned after
        /// SetRepository does not receive the repository.
        /// </summary>
        public RewardItem Item { get; set; }

        public override ShopMasterType Discriminator => ShopMasterType.Medal;

        public ShopMasterMedal(int id = default, int order = default, string memo = default, RewardItem item = default) : base(id, order, memo)
        {
            this.Item = item;
        }

        static ShopMasterMedal()
        {
            // Tag 1 identifies this kind in the merged layout, between Gold 0 and Charge 2.
            TypeRepository.Register(typeof(ShopMasterMedal), new MergedChildTypeInfo(typeof(ShopMasterMedal), new RecordFieldInfo[]{
                new RecordFieldInfo(typeof(int), "id", 0, true),
                new RecordFieldInfo(typeof(int), "order", 1, true),
                new RecordFieldInfo(typeof(string), "memo", 2, false),
                new RecordFieldInfo(typeof(RewardItem), "item", 3, false),
            }, -1120376533, () => new ShopMasterMedal(), (int)ShopMasterType.Medal, null));
        }

        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                case 2: return Memo;
                case 3: return Item;
                default: return null;
            }
        }

        /// <summary>
        /// Only id and order are numbers; memo and item fall to the default.
        /// </summary>
        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                default: return default;
            }
        }

        /// <summary>
        /// Index 3 stores the RewardItem as given and does not forward the repository to it.
        /// </summary>
        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
                case 2: Memo = (string)value; break;
                case 3: Item = (RewardItem)value; break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
            }
        }

        /// <summary>
        /// Passes the repository on to the reward item so it can resolve its ItemMaster.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
            // Must run after Item is set, since the forward happens only here, for the item held
            // at this moment.
            if (Item != null) Item.SetRepository(repository);
        }
    }
}
