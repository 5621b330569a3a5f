/*
 * Models a shop price as a closed family: an abstract base carrying a kind tag, and three
 * subclasses for medal, free and charge prices. The base registers itself with TypeRepository as a
 * merged base together with the list of derived types. Each subclass registers as a merged child
 * with its own fields and its own kind value. New builds the subclass for a given kind. Each
 * subclass lists IRecordAccessor and IRecordNumberAccessor again and implements them explicitly,
 * so interface calls on a child reach the child's own field switch rather than the empty one in
 * the base. The repository sits in the base's protected field, and the charge kind reads it to
 * resolve its product.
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
    using System;
    public abstract partial class DungeonShopPrice : IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        /// <summary>
        /// Protected so that the charge subclass can assign it in its own SetRepository.
        /// </summary>
        protected MasterRepository _masters;
        /// <summary>
        /// All three subclasses override this, each returning its own kind.
        /// </summary>
        public virtual DungeonShopPriceType Discriminator => DungeonShopPriceType.Medal;
        /// <summary>
        /// Maps a kind to a new subclass instance with default field values; for example, Charge
        /// gives a DungeonShopPriceCharge with ProductMasterId 0.
        /// </summary>
        public static DungeonShopPrice New(DungeonShopPriceType disc)
        {
            switch(disc)
            {
            case DungeonShopPriceType.Medal:
                return new DungeonShopPriceMedal();
            case DungeonShopPriceType.Free:
                return new DungeonShopPriceFree();
            case DungeonShopPriceType.Charge:
                return new DungeonShopPriceCharge();
            }
            // Any kind not matched above, such as an out-of-range value cast to the enum, still
            // yields a medal price instead of null or an exception.
            return new DungeonShopPriceMedal();
        }
        static DungeonShopPrice()
        {
            // Lists the same three concrete kinds that New can produce.
            var derivedTypes = new Type[] { typeof(DungeonShopPriceMedal), typeof(DungeonShopPriceFree), typeof(DungeonShopPriceCharge), };
            // The base contributes an empty field list, so all field indexes are defined by the
            // children.
            TypeRepository.Register(typeof(DungeonShopPrice), new MergedBaseTypeInfo(typeof(DungeonShopPrice), new RecordFieldInfo[] {
            }, 600397253, derivedTypes, null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            default:
                // With no fields, every index reads as null on the base.
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            default:
                return default(Number);
            }
        }

        /// <summary>
        /// Has no cases, so any write through the base implementation is dropped without error.
        /// </summary>
        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            }
        }

        /// <summary>
        /// Also empty, so numeric writes to the base change nothing.
        /// </summary>
        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            }
        }

        #endregion
        /// <summary>
        /// Protected so subclasses can resolve masters; it stays null until SetRepository has run.
        /// </summary>
        protected MasterRepository MasterRepository => this._masters;
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            this._masters = repository;
        }
        /// <summary>
        /// Protected, so instances only come from subclasses, whose constructors call this
        /// implicitly.
        /// </summary>
        protected DungeonShopPrice()
        {
        }
    }
    public partial class DungeonShopPriceCharge : DungeonShopPrice, IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        public override DungeonShopPriceType Discriminator => DungeonShopPriceType.Charge;
        /// <summary>
        /// Id of a product master, resolved by the ProductMaster property below.
        /// </summary>
        public int ProductMasterId { get; set; }
        /// <summary>
        /// The default of 0 is what both New and the registered factory produce.
        /// </summary>
        public DungeonShopPriceCharge(int productMasterId = 0)
        {
            this.ProductMasterId = productMasterId;
        }
        /// <summary>
        /// The Charge tag, 2, is also this class's position in the base's derivedTypes list. Its
        /// single field is index 0 within this child.
        /// </summary>
        static DungeonShopPriceCharge()
        {
            TypeRepository.Register(typeof(DungeonShopPriceCharge), new MergedChildTypeInfo(typeof(DungeonShopPriceCharge), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "product_master_id", 0, true), 
            }, -1770868157, () => new DungeonShopPriceCharge(), (int)DungeonShopPriceType.Charge, null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            case 0:
                return this.ProductMasterId;
            default:
                // Only index 0 exists in this child, so every other index gives null.
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            case 0:
                return this.ProductMasterId;
            default:
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            case 0:
                // Needs a boxed int, and a null throws.
                this.ProductMasterId = (int)value;
                break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            case 0:
                // Relies on the explicit conversion from Number to int that the Number type
                // provides.
                this.ProductMasterId = (int)value;
                break;
            }
        }

        #endregion
        /// <summary>
        /// Writes the same inherited field that the base implementation writes and stores nothing
        /// else.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            this._masters = repository;
        }
        /// <summary>
        /// Reads through the base's protected MasterRepository, so SetRepository must have run
        /// first; each read looks the product up again.
        /// </summary>
        public ProductMaster ProductMaster => MasterRepository.GetProduct(ProductMasterId);
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace BrateVo.DotRike
{

    using GeneratedCommon;
    using GeneratedCommon.Dependency;
    using GeneratedCommon.Reflection;
    using GeneratedCommon.Serialization;
    using BrateVo.Bcl.Runtime;
    using BrateVo.Drama;
    using System;
    public partial class DungeonShopPriceFree : DungeonShopPrice, IRecordAccessor, IRecordNumberAccessor
    {
        /// <summary>
        /// This class does not list IDependent again, so the base SetRepository handles its
        /// repository.
        /// </summary>
        public override DungeonShopPriceType Discriminator => DungeonShopPriceType.Free;
        /// <summary>
        /// The Free tag, 1, is also this class's position in the base's derivedTypes list.
        /// </summary>
        static DungeonShopPriceFree()
        {
            // Registers an empty field list, so this price has no data beyond its kind.
            TypeRepository.Register(typeof(DungeonShopPriceFree), new MergedChildTypeInfo(typeof(DungeonShopPriceFree), new RecordFieldInfo[] {
            }, 1798531609, () => new DungeonShopPriceFree(), (int)DungeonShopPriceType.Free, null));
        }
        #region IRecordAccessor implementations

        /// <summary>
        /// All accessors here have no field cases, so reads give null or the default Number and
        /// writes are ignored.
        /// </summary>
        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            default:
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            default:
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            }
        }

        #endregion
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace BrateVo.DotRike
{

    using GeneratedCommon;
    using GeneratedCommon.Dependency;
    using GeneratedCommon.Reflection;
    using GeneratedCommon.Serialization;
    using BrateVo.Bcl.Runtime;
    using BrateVo.Drama;
    using System;
    public partial class DungeonShopPriceMedal : DungeonShopPrice, IRecordAccessor, IRecordNumberAccessor
    {
        /// <summary>
        /// Returns the same kind as the base default, and states it explicitly like the other
        /// children.
        /// </summary>
        public override DungeonShopPriceType Discriminator => DungeonShopPriceType.Medal;
        /// <summary>
        /// The only field, at index 0, and it is numeric, so both accessor pairs handle it.
        /// </summary>
        public int PriceMedal { get; set; }
        public DungeonShopPriceMedal(int priceMedal = 0)
        {
            this.PriceMedal = priceMedal;
        }
        /// <summary>
        /// The Medal tag, 0, is also this class's position in the base's derivedTypes list, and Medal
        /// is the New fallback kind.
        /// </summary>
        static DungeonShopPriceMedal()
        {
            TypeRepository.Register(typeof(DungeonShopPriceMedal), new MergedChildTypeInfo(typeof(DungeonShopPriceMedal), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "price_medal", 0, true), 
            }, -1882844496, () => new DungeonShopPriceMedal(), (int)DungeonShopPriceType.Medal, null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            case 0:
                return this.PriceMedal;
            default:
                // Any index other than 0 gives null.
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            case 0:
                return this.PriceMedal;
            default:
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            case 0:
                // Unboxing needs a boxed int, so a null value throws.
                this.PriceMedal = (int)value;
                break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            case 0:
                // Converts through the explicit Number-to-int conversion that the Number type
                // provides.
                this.PriceMedal = (int)value;
                break;
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
