/*
 * Describes a product record (id, name, price, type, platform ids, description, memo) as a
 * serializable row. A static constructor registers its seven fields by index with TypeRepository.
 * The explicit IRecordAccessor and IRecordNumberAccessor members read and write those same fields
 * by that same index. Serialization code can therefore create a blank instance through the
 * registered factory and fill it field by field. The master-link properties with internal setters
 * are not in the registered layout, so the index accessors never read or write them.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class ProductMaster : IRecordAccessor, IRecordNumberAccessor, IIdentifiable
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Price Price { get; set; }
        public ProductType ProductType { get; set; }
        public PlatformId[] ProductIds { get; set; }
        public string Description { get; set; }
        public string Memo { get; set; }
        public CharacterMaster CharacterMaster { get; internal set; }
        public DungeonMaster DungeonMaster { get; internal set; }
        public ExpeditionMaster ExpeditionMaster { get; internal set; }
        public GameSettingMasterStorehouse GameSettingMasterStorehouse { get; internal set; }
        public GameSettingMasterDungeon GameSettingMasterDungeon { get; internal set; }
        public GameSettingMasterHome GameSettingMasterHome { get; internal set; }
        public ExpeditionTicketMaster ExpeditionTicketMaster { get; internal set; }
        public ShopMaster ShopMaster { get; internal set; }
        public DungeonShopMaster DungeonShopMaster { get; internal set; }

        Identity IIdentifiable.Id => this.Id.ToIdentity();

        /// <summary>
        /// Every parameter is optional so that the registered factory `() =&gt; new
        /// ProductMaster()` can build a blank record; ProductType defaults to Consumable, so a
        /// blank record is a consumable until index 3 is set.
        /// </summary>
        public ProductMaster(int id = default, string name = default, Price price = default, ProductType productType = ProductType.Consumable, PlatformId[] productIds = default, string description = default, string memo = default)
        {
            this.Id = id;
            this.Name = name;
            this.Price = price;
            this.ProductType = productType;
            this.ProductIds = productIds;
            this.Description = description;
            this.Memo = memo;
        }

        /// <summary>
        /// Runs once, before the type is first used. Each RecordFieldInfo index must match the case
        /// labels in Get, Set, GetNumber and SetNumber. The boolean is true only for id and
        /// product_type, exactly the indices the number accessors handle.
        /// </summary>
        static ProductMaster()
        {
            TypeRepository.Register(typeof(ProductMaster), new ComplexTypeInfo(typeof(ProductMaster), new RecordFieldInfo[]{
                new RecordFieldInfo(typeof(int), "id", 0, true),
                new RecordFieldInfo(typeof(string), "name", 1, false),
                new RecordFieldInfo(typeof(Price), "price", 2, false),
                new RecordFieldInfo(typeof(ProductType), "product_type", 3, true),
                new RecordFieldInfo(typeof(PlatformId[]), "product_ids", 4, false),
                new RecordFieldInfo(typeof(string), "description", 5, false),
                new RecordFieldInfo(typeof(string), "memo", 6, false),
            }, 73285659, () => new ProductMaster(), null));
        }

        /// <summary>
        /// Any index outside 0-6 returns null, so an unknown field reads as missing rather than
        /// throwing.
        /// </summary>
        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Name;
                case 2: return Price;
                case 3: return ProductType;
                case 4: return ProductIds;
                case 5: return Description;
                case 6: return Memo;
                default: return null;
            }
        }

        /// <summary>
        /// Only indices 0 and 3 have a number form, with the enum going through int; every other
        /// index yields default(Number).
        /// </summary>
        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 3: return (int)ProductType;
                default: return default;
            }
        }

        /// <summary>
        /// Each cast throws if the boxed value has the wrong type, e.g. a boxed long at index 0
        /// fails the int unbox; an unknown index is ignored without error.
        /// </summary>
        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Name = (string)value; break;
                case 2: Price = (Price)value; break;
                case 3: ProductType = (ProductType)value; break;
                case 4: ProductIds = (PlatformId[])value; break;
                case 5: Description = (string)value; break;
                case 6: Memo = (string)value; break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                // The Number is converted to int and then to the enum, mirroring GetNumber's
                // (int)ProductType so the value round-trips unchanged.
                case 3: ProductType = (ProductType)(int)value; break;
            }
        }
    }
}
