namespace BrateVo.DotRike
{
    /// <summary>
    /// The weighted ranks drawn for a span of MaxFloor floors, added onto the spans of the tables
    /// before it.
    /// </summary>
    public class BonusAbilityRankLotteryTable
    {
        public int MaxFloor { get; set; }
        public BonusAbilityRankLotteryItem[] Items { get; set; }

        public BonusAbilityRankLotteryTable(int maxFloor = default, BonusAbilityRankLotteryItem[] items = default)
        {
            this.MaxFloor = maxFloor;
            this.Items = items;
        }
    }
}
