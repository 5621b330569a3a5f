/*
 * Holds only an integer Id, exposed through IIdentifiable as an Identity so the record can be
 * keyed.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class GalleryAchievement : IIdentifiable
    {
        public int Id { get; set; }

        public GalleryAchievement(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
