/*
 * Declares a class with no members at all.
 */
namespace BrateVo.DotRike
{
    public class ExpeditionCompleteInstantlyLog
    {
    }
}
