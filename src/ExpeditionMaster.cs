using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    /// <summary>
    /// An expedition; ProductMasterId is the product it is sold by, or null where it is not sold.
    /// </summary>
    public class ExpeditionMaster : IIdentifiable
    {
        public int Id { get; set; }
        public int Minutes { get; set; }
        public int? ProductMasterId { get; set; }

        public ExpeditionMaster(int id = default, int minutes = default, int? productMasterId = default)
        {
            this.Id = id;
            this.Minutes = minutes;
            this.ProductMasterId = productMasterId;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
