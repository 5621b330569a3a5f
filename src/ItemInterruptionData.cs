/*
 * Empty class that declares no members.
 */
namespace BrateVo.DotRike
{
    public class ItemInterruptionData
    {
    }
}
