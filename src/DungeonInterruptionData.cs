/*
 * Empty class with no members, holding no data or logic.
 */
namespace BrateVo.DotRike
{
    public class DungeonInterruptionData
    {
    }
}
