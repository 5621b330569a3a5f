namespace BrateVo.DotRike
{
    /// <summary>
    /// What unlocks a master; each kind overrides Discriminator with its own tag.
    /// </summary>
    public abstract class UnlockCondition
    {
        public abstract UnlockConditionType Discriminator { get; }
    }
}
