/*
 * Provides a checked downcast from an UnlockCondition to its Paid kind.
 */
namespace BrateVo.DotRike
{
    public static class UnlockConditionExtensions
    {
        public static UnlockConditionPaid GetUnlockConditionPaid(this UnlockCondition unlockCondition)
        {
            // Returns null both for a null input and for any discriminator other than Paid, so one
            // null check replaces a type test.
            return unlockCondition != null && unlockCondition.Discriminator == UnlockConditionType.Paid
                ? (UnlockConditionPaid)unlockCondition
                : null;
        }
    }
}
