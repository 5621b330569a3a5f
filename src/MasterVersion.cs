/*
 * Class declared with an empty body.
 */
namespace BrateVo.DotRike
{
    public class MasterVersion
    {
    }
}
