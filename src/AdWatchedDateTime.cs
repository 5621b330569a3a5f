/*
 * Stores just an integer Id and reports it as an Identity through IIdentifiable.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class AdWatchedDateTime : IIdentifiable
    {
        public int Id { get; set; }

        public AdWatchedDateTime(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
