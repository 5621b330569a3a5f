/*
 * A concrete shop product with no fields beyond the base pair, tagged with the Character type
 * value. Its registration repeats the base fields at the same indices and adds a factory plus the
 * Character value as an int. The accessors mirror the base ones index for index. SetRepository
 * stores the repository in the inherited field that ProductMaster reads.
 */
using GeneratedCommon;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class ChargeShopProductCharacter : ChargeShopProduct
    {
        public override ChargeShopProductType Discriminator => ChargeShopProductType.Character;
        public ChargeShopProductCharacter(int productMasterId = default(int), int imageId = default(int)): base(productMasterId, imageId)
        {
            ProductMasterId = productMasterId;
            ImageId = imageId;
        }

    }

    #region IRecordAccessor implementation
    partial class ChargeShopProductCharacter: IRecordAccessor, IRecordNumberAccessor {
        static ChargeShopProductCharacter() {
            // Field names and indices must match the base registration, since Get and Set here use
            // the same indices 0 and 1 as the base class.
            TypeRepository.Register(typeof(ChargeShopProductCharacter), new MergedChildTypeInfo(typeof(ChargeShopProductCharacter), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "product_master_id", 0, true),
                new RecordFieldInfo(typeof(int), "image_id", 1, true),
            }, -1719993736, () => new ChargeShopProductCharacter(), (int)ChargeShopProductType.Character));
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
    partial class ChargeShopProductCharacter: IDependent<MasterRepository> {
        /// <summary>
        /// Re-implements the interface method, so calls through IDependent reach this version. It
        /// writes the protected base field, which is the field ProductMaster reads.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
        }
    }
    #endregion
}
