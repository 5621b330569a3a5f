namespace BrateVo.DotRike
{
    /// <summary>
    /// One rank of a lottery table and its probability weight.
    /// </summary>
    public class BonusAbilityRankLotteryItem
    {
        public int Rank { get; set; }
        public int Probability { get; set; }

        public BonusAbilityRankLotteryItem(int rank = default, int probability = default)
        {
            this.Rank = rank;
            this.Probability = probability;
        }
    }
}
