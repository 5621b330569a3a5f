/*
 * Empty class that declares no fields, properties or methods at all.
 */
namespace BrateVo.DotRike
{
    public class Ability
    {
    }
}
