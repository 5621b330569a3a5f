using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    /// <summary>
    /// One bonus ability: the rank it is drawn at and the item category it fits.
    /// </summary>
    public class BonusAbility : IIdentifiable
    {
        public int Id { get; set; }
        public int Rank { get; set; }
        public ItemCategoryType ItemCategoryType { get; set; }

        public BonusAbility(int id = default, int rank = default, ItemCategoryType itemCategoryType = default)
        {
            this.Id = id;
            this.Rank = rank;
            this.ItemCategoryType = itemCategoryType;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
