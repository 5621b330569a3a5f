/*
 * Record with one settable integer Id, offered to keyed inventories as an Identity through
 * IIdentifiable.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class ReadDrama : IIdentifiable
    {
        public int Id { get; set; }

        public ReadDrama(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
