/*
 * Models the Charge kind of shop entry, which wraps a ChargeShopProduct. It registers a merged
 * child layout that repeats the base fields 0-2, adds product at index 3 and carries the Charge
 * tag. It re-implements the index accessors so that product can be reached by index. It also
 * forwards the MasterRepository to its product. The IsPurchased field is outside the registered
 * layout.
 */
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public class ShopMasterCharge : ShopMaster, IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        public override ShopMasterType Discriminator => ShopMasterType.Charge;

        public bool IsPurchased;

        public ChargeShopProduct Product { get; set; }

        public ShopMasterCharge(int id = default, int order = default, string memo = default, ChargeShopProduct product = default) : base(id, order, memo)
        {
            this.Product = product;
        }

        /// <summary>
        /// The (int)ShopMasterType.Charge argument is the tag recorded for this kind. Product's
        /// numeric flag is false, so Get and Set handle it but the number accessors do not.
        /// </summary>
        static ShopMasterCharge()
        {
            TypeRepository.Register(typeof(ShopMasterCharge), new MergedChildTypeInfo(typeof(ShopMasterCharge), new RecordFieldInfo[]{
                new RecordFieldInfo(typeof(int), "id", 0, true),
                new RecordFieldInfo(typeof(int), "order", 1, true),
                new RecordFieldInfo(typeof(string), "memo", 2, false),
                new RecordFieldInfo(typeof(ChargeShopProduct), "product", 3, false),
            }, -1344812360, () => new ShopMasterCharge(), (int)ShopMasterType.Charge, null));
        }

        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Order;
                case 2: return Memo;
                case 3: return Product;
                default: return null;
            }
        }

        /// <summary>
        /// Product has no numeric form, so only indices 0 and 1 are handled, just as in the base
        /// class.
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

        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Order = (int)value; break;
                case 2: Memo = (string)value; break;
                case 3: Product = (ChargeShopProduct)value; break;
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
        /// Stores the repository for the base MasterRepository property, then passes it to Product
        /// when one is set; a null Product is skipped.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
            if (Product != null) Product.SetRepository(repository);
        }
    }
}
