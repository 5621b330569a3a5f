/*
 * An unlock condition that reports the Dungeon tag and holds nothing else.
 */
namespace BrateVo.DotRike
{
    public class UnlockConditionDungeon : UnlockCondition
    {
        public override UnlockConditionType Discriminator => UnlockConditionType.Dungeon;
    }
}
