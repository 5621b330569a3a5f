/*
 * Class body is empty: no fields, properties or methods.
 */
namespace BrateVo.DotRike
{
    public class DungeonReplayData
    {
    }
}
