/*
 * Record holding only an integer Id, exposed as an Identity so keyed inventories can store it.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class ActionRecordDungeon : IIdentifiable
    {
        public int Id { get; set; }

        public ActionRecordDungeon(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
