/*
 * Empty class with no state or behavior.
 */
namespace BrateVo.DotRike
{
    public class GiftForEachCharacter
    {
    }
}
