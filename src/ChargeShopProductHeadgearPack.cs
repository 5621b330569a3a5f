/*
 * A shop product that adds an array of RewardItem to the base pair and is tagged HeadgearPack. Its
 * registration places Items at index 2 after the base fields. The object accessors handle all
 * three indices, while the number accessors stop at index 1 because Items is the one field flagged
 * false. SetRepository stores the repository and passes it on to Items.
 */
using GeneratedCommon;
using GeneratedCommon.Reflection;
using GeneratedCommon.Dependency;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class ChargeShopProductHeadgearPack : ChargeShopProduct
    {
        public override ChargeShopProductType Discriminator => ChargeShopProductType.HeadgearPack;
        /// <summary>
        /// May be null: the constructor default leaves it null, and SetRepository checks for that.
        /// </summary>
        public RewardItem[] Items { get; set; }
        public ChargeShopProductHeadgearPack(int productMasterId = default(int), int imageId = default(int), RewardItem[] items = default(RewardItem[])): base(productMasterId, imageId)
        {
            ProductMasterId = productMasterId;
            ImageId = imageId;
            Items = items;
        }

    }

    #region IRecordAccessor implementation
    partial class ChargeShopProductHeadgearPack: IRecordAccessor, IRecordNumberAccessor {
        static ChargeShopProductHeadgearPack() {
            TypeRepository.Register(typeof(ChargeShopProductHeadgearPack), new MergedChildTypeInfo(typeof(ChargeShopProductHeadgearPack), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "product_master_id", 0, true),
                new RecordFieldInfo(typeof(int), "image_id", 1, true),
                new RecordFieldInfo(typeof(RewardItem[]), "items", 2, false),
            }, 1385354471, () => new ChargeShopProductHeadgearPack(), (int)ChargeShopProductType.HeadgearPack));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return ProductMasterId;
                case 1: return ImageId;
                case 2: return Items;
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                case 0: return ProductMasterId;
                case 1: return ImageId;
                // Index 2 lands here, so Items never comes back as a number.
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                case 0: ProductMasterId = (int)value; break;
                case 1: ImageId = (int)value; break;
                // Replaces only the array reference. The new items get the repository only when
                // SetRepository runs after this.
                case 2: Items = (RewardItem[])value; break;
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
    partial class ChargeShopProductHeadgearPack: IDependent<MasterRepository> {
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
            // Skipped when Items is null. If Items is assigned later, SetRepository has to run
            // again for the items to receive the repository.
            if (Items != null) Items.SetRepository(repository);
        }
    }
    #endregion
}
