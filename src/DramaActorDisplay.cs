/*
 * Declares an empty class with no state and no behavior.
 */
namespace BrateVo.DotRike
{
    public class DramaActorDisplay
    {
    }
}
