/*
 * A shop product holding only the base product master id and image id, tagged with the Other type
 * value. Its registration, accessors and repository wiring follow the Character product. The
 * differences are the type value and the integer passed to the type info.
 */
using GeneratedCommon;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class ChargeShopProductOther : ChargeShopProduct
    {
        /// <summary>
        /// New maps ChargeShopProductType.Other to this class and this override reports the same
        /// value back, so New(x).Discriminator equals x for this case.
        /// </summary>
        public override ChargeShopProductType Discriminator => ChargeShopProductType.Other;
        public ChargeShopProductOther(int productMasterId = default(int), int imageId = default(int)): base(productMasterId, imageId)
        {
            ProductMasterId = productMasterId;
            ImageId = imageId;
        }

    }

    #region IRecordAccessor implementation
    partial class ChargeShopProductOther: IRecordAccessor, IRecordNumberAccessor {
        static ChargeShopProductOther() {
            // Both fields are flagged true, and they are the two indices the number accessors
            // handle.
            TypeRepository.Register(typeof(ChargeShopProductOther), new MergedChildTypeInfo(typeof(ChargeShopProductOther), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "product_master_id", 0, true),
                new RecordFieldInfo(typeof(int), "image_id", 1, true),
            }, -876763259, () => new ChargeShopProductOther(), (int)ChargeShopProductType.Other));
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
    partial class ChargeShopProductOther: IDependent<MasterRepository> {
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            // Writes the base class's protected field directly. Nothing is forwarded, since this
            // subclass holds no nested records.
            _masters = repository;
        }
    }
    #endregion
}
