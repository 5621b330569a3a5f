/*
 * A single integer Id, exposed as an Identity by the explicit IIdentifiable property.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class ReadTips : IIdentifiable
    {
        public int Id { get; set; }

        public ReadTips(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
