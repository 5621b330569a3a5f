/*
 * Pairs a Skill with an integer Probability and registers that two-field layout with
 * TypeRepository, with a factory that builds an empty entry. The object accessors reach both
 * fields by index. The number accessors reach only Probability at index 1, the field flagged true,
 * so Skill at index 0 goes only through Get and Set.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class CharacterSkillEntry
    {
        public Skill Skill { get; set; }
        public int Probability { get; set; }
        public CharacterSkillEntry(Skill skill = default(Skill), int probability = default(int))
        {
            Skill = skill;
            Probability = probability;
        }

    }

    #region IRecordAccessor implementation
    partial class CharacterSkillEntry: IRecordAccessor, IRecordNumberAccessor {
        static CharacterSkillEntry() {
            TypeRepository.Register(typeof(CharacterSkillEntry), new ComplexTypeInfo(typeof(CharacterSkillEntry), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(Skill), "skill", 0, false),
                new RecordFieldInfo(typeof(int), "probability", 1, true),
            }, 407250727, () => new CharacterSkillEntry()));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return Skill;
                case 1: return Probability;
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                case 1: return Probability;
                // Index 0 falls here too, so asking for Skill as a number yields the default
                // Number rather than an error.
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                case 0: Skill = (Skill)value; break;
                case 1: Probability = (int)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
                // Any other index, including 0, is ignored.
                case 1: Probability = (int)value; break;
            }
        }
    }
    #endregion

}
