/*
 * Keeps only an integer Id, which the explicit IIdentifiable.Id turns into an Identity for keyed
 * lookup.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class FavoriteMonster : IIdentifiable
    {
        public int Id { get; set; }

        public FavoriteMonster(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
