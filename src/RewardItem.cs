using GeneratedCommon;

namespace BrateVo.DotRike
{
    /// <summary>
    /// An item given with a value; its ItemMaster is looked up through the repository handed to it.
    /// </summary>
    public class RewardItem : IDependent<MasterRepository>
    {
        protected MasterRepository _masters;
        public int ItemId { get; set; }
        public int Value { get; set; }

        public RewardItem(int itemId = default, int value = default)
        {
            this.ItemId = itemId;
            this.Value = value;
        }

        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            _masters = repository;
        }

        public ItemMaster ItemMaster => _masters.GetItem(ItemId);
    }
}
