/*
 * Enemy row held by MasterRepository and found by GetEnemy, keyed by its integer Id.
 */
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class EnemyMaster : IIdentifiable
    {
        public int Id { get; set; }

        public EnemyMaster(int id = default)
        {
            this.Id = id;
        }

        Identity IIdentifiable.Id => this.Id.ToIdentity();
    }
}
