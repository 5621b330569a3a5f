/*
 * Holds a product master id and an image id shared by three product subclasses. New builds the
 * right subclass from a type value, and the static constructor registers the base layout with its
 * subclass list in TypeRepository. Index 0 is ProductMasterId and index 1 is ImageId in both the
 * object and the number accessors. ProductMaster resolves the id through the repository stored by
 * SetRepository, so that call has to come first.
 */
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using System;

namespace BrateVo.DotRike
{
    public abstract partial class ChargeShopProduct
    {
        /// <summary>
        /// Returns Character, the same case New falls back to.
        /// </summary>
        public virtual ChargeShopProductType Discriminator => ChargeShopProductType.Character;
        public int ProductMasterId { get; set; }
        public int ImageId { get; set; }
        public ChargeShopProduct(int productMasterId = default(int), int imageId = default(int))
        {
            ProductMasterId = productMasterId;
            ImageId = imageId;
        }

        public static ChargeShopProduct New(ChargeShopProductType disc)
        {
            // HeadgearPack and Other get their own subclasses. Character and any unrecognised
            // value yield ChargeShopProductCharacter, so an out-of-range type value never produces
            // null.
            switch (disc) {
                case ChargeShopProductType.HeadgearPack:
                    return new ChargeShopProductHeadgearPack();
                case ChargeShopProductType.Other:
                    return new ChargeShopProductOther();
                case ChargeShopProductType.Character:
                default:
                    return new ChargeShopProductCharacter();
            }
        }
    }

    partial class ChargeShopProduct
    {
        /// <summary>
        /// Evaluated on every read and not cached. While _masters is still null this throws
        /// NullReferenceException, so the repository must be set before this is read.
        /// </summary>
        public ProductMaster ProductMaster => MasterRepository.GetProduct(ProductMasterId);
    }

    #region IRecordAccessor implementation
    partial class ChargeShopProduct: IRecordAccessor, IRecordNumberAccessor {
        static ChargeShopProduct() {
            // The subtype array names the three concrete classes. A new subclass has to be listed
            // both here and in New.
            TypeRepository.Register(typeof(ChargeShopProduct), new MergedBaseTypeInfo(typeof(ChargeShopProduct), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "product_master_id", 0, true),
                new RecordFieldInfo(typeof(int), "image_id", 1, true),
            }, -1608759563, new Type[] { typeof(ChargeShopProductCharacter), typeof(ChargeShopProductHeadgearPack), typeof(ChargeShopProductOther), }));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return ProductMasterId;
                case 1: return ImageId;
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                case 0: return ProductMasterId;
                case 1: return ImageId;
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                // A boxed value that is not an int throws InvalidCastException when it is unboxed.
                case 0: ProductMasterId = (int)value; break;
                case 1: ImageId = (int)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
                case 0: ProductMasterId = (int)value; break;
                case 1: ImageId = (int)value; break;
            }
        }
    }
    #endregion

    #region IRepositoryDependent implementation
    partial class ChargeShopProduct: IDependent<MasterRepository> {
        protected MasterRepository _masters;
        protected MasterRepository MasterRepository => _masters;
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
        }
    }
    #endregion
}
