/*
 * Holds only an integer Id and, unlike the keyed records, implements no interface.
 */
namespace BrateVo.DotRike
{
    public class Skill
    {
        public int Id { get; set; }

        public Skill(int id = default)
        {
            this.Id = id;
        }
    }
}
