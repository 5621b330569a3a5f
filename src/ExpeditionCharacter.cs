/*
 * Empty class with no fields or methods.
 */
namespace BrateVo.DotRike
{
    public class ExpeditionCharacter
    {
    }
}
