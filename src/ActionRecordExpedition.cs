/*
 * Carries nothing but a settable integer Id, which the explicit IIdentifiable property converts to
 * an Identity.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class ActionRecordExpedition : IIdentifiable
    {
        public int Id { get; set; }

        public ActionRecordExpedition(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
