/*
 * Identifiable record with one integer Id, converted to an Identity on each read of
 * IIdentifiable.Id.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class EquippedHeadgear : IIdentifiable
    {
        public int Id { get; set; }

        public EquippedHeadgear(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
