/*
 * Declares a type with no members, so its instances carry no data.
 */
namespace BrateVo.DotRike
{
    public class TimeAttackInfo
    {
    }
}
