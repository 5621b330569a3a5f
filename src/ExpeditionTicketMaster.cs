using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    /// <summary>
    /// ProductMasterId is the product this is sold by, or null where it is not sold.
    /// </summary>
    public class ExpeditionTicketMaster : IIdentifiable
    {
        public int Id { get; set; }
        public int? ProductMasterId { get; set; }

        public ExpeditionTicketMaster(int id = default, int? productMasterId = default)
        {
            this.Id = id;
            this.ProductMasterId = productMasterId;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
