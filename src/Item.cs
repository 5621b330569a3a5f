/*
 * Holds an integer Id only, which IIdentifiable reports as an Identity.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class Item : IIdentifiable
    {
        public int Id { get; set; }

        public Item(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
