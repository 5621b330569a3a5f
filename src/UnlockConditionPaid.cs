namespace BrateVo.DotRike
{
    /// <summary>
    /// Unlocked by buying the product ProductMasterId names.
    /// </summary>
    public class UnlockConditionPaid : UnlockCondition
    {
        public override UnlockConditionType Discriminator => UnlockConditionType.Paid;
        public int ProductMasterId { get; set; }

        public UnlockConditionPaid(int productMasterId = default)
        {
            this.ProductMasterId = productMasterId;
        }
    }
}
