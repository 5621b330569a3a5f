/*
 * Floor row that MasterRepository stores and returns from GetFloor, keyed by its integer Id.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class FloorMaster : IIdentifiable
    {
        public int Id { get; set; }

        public FloorMaster(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
