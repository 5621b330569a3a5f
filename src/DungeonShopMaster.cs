/*
 * Describes one dungeon shop entry: an id, a sort order, the item offered, the prices it can be
 * bought for, and a memo. The static constructor registers fields 0 to 4 with TypeRepository. The
 * explicit accessors read and write the fields by those same indexes, and id and order are the
 * only numeric ones. IIdentifiable exposes the id as an Identity, and SetRepository passes the
 * repository on to the item and to the price array.
 */
#pragma warning disable 1591

namespace BrateVo.DotRike
{
    using GeneratedCommon;
    using GeneratedCommon.Dependency;
    using GeneratedCommon.Reflection;
    using GeneratedCommon.Serialization;
    using BrateVo.Bcl.Runtime;
    using BrateVo.Drama;
    using OcCommon.Inventories;
    public partial class DungeonShopMaster : IRecordAccessor, IRecordNumberAccessor, IIdentifiable, IDependent<MasterRepository>
    {
        /// <summary>
        /// Filled by SetRepository and handed on to the nested objects there.
        /// </summary>
        protected MasterRepository _masters;
        public int Id { get; set; }
        public int Order { get; set; }
        public RewardItem Item { get; set; }
        /// <summary>
        /// The element type is the abstract DungeonShopPrice, so each non-null element is an
        /// instance of one of its concrete subclasses.
        /// </summary>
        public DungeonShopPrice[] Prices { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// The registered factory's parameterless call gives id 0, order 0, and a null item, price
        /// list and memo.
        /// </summary>
        public DungeonShopMaster(int id = 0, int order = 0, RewardItem item = default(RewardItem), DungeonShopPrice[] prices = default(DungeonShopPrice[]), string memo = default(string))
        {
            this.Id = id;
            this.Order = order;
            this.Item = item;
            this.Prices = prices;
            this.Memo = memo;
        }
        static DungeonShopMaster()
        {
            TypeRepository.Register(typeof(DungeonShopMaster), new ComplexTypeInfo(typeof(DungeonShopMaster), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "id", 0, true), 
                new RecordFieldInfo(typeof(int), "order", 1, true), 
                new RecordFieldInfo(typeof(RewardItem), "item", 2, false), 
                new RecordFieldInfo(typeof(DungeonShopPrice[]), "prices", 3, false), 
                new RecordFieldInfo(typeof(string), "memo", 4, false), 
            }, 1322718858, () => new DungeonShopMaster(), null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            case 0:
                return this.Id;
            case 1:
                return this.Order;
            case 2:
                return this.Item;
            case 3:
                return this.Prices;
            case 4:
                return this.Memo;
            default:
                // An out-of-range index gives null, which is also what an unset item, price list
                // or memo returns.
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            case 0:
                return this.Id;
            case 1:
                return this.Order;
            default:
                // Item, Prices and Memo are objects, so indexes 2 to 4 get the default Number
                // here.
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            case 0:
                // Unboxing needs a boxed int, so a null value throws here.
                this.Id = (int)value;
                break;
            case 1:
                this.Order = (int)value;
                break;
            case 2:
                this.Item = (RewardItem)value;
                break;
            case 3:
                this.Prices = (DungeonShopPrice[])value;
                break;
            case 4:
                this.Memo = (string)value;
                break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            case 0:
                this.Id = (int)value;
                break;
            case 1:
                this.Order = (int)value;
                break;
            }
        }

        #endregion
        /// <summary>
        /// Converts the int id through ToIdentity on every read, so a change to Id is seen at once.
        /// </summary>
        Identity IIdentifiable.Id => this.Id.ToIdentity();
        MasterRepository MasterRepository => this._masters;
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            this._masters = repository;
            this.Item?.SetRepository(repository);
            if (this.Prices != null)
            {
                // Runs only when the array is set, since the call goes through an extension method
                // on the array.
                this.Prices.SetRepository(repository);
            }
        }
    }
}
#pragma warning restore 1591
