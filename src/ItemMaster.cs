/*
 * Master row for an item: its id, the category that LotteryAbility matches against each bonus
 * ability's category, and a strength number, keyed through IIdentifiable by Id.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class ItemMaster : IIdentifiable
    {
        public int Id { get; set; }
        public ItemCategoryType Type { get; set; }
        public int Strength { get; set; }

        public ItemMaster(int id = default, ItemCategoryType type = default, int strength = default)
        {
            this.Id = id;
            this.Type = type;
            this.Strength = strength;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
