/*
 * Gift row kept by MasterRepository, which GetGift finds by its integer Id converted to an
 * Identity.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class GiftMaster : IIdentifiable
    {
        public int Id { get; set; }

        public GiftMaster(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
