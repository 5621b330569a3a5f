/*
 * Help row kept by MasterRepository and looked up by GetHelp through its integer Id as an
 * Identity.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class HelpMaster : IIdentifiable
    {
        public int Id { get; set; }

        public HelpMaster(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
