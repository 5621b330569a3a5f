/*
 * Describes a trap record: name, description, the Skill it triggers, two probability values, an
 * image name and a memo. A static constructor registers its eight fields by index with
 * TypeRepository. The explicit IRecordAccessor and IRecordNumberAccessor members read and write
 * the same fields by that index. SkillId exposes the skill's id as a SkillType.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    public class TrapMaster : IRecordAccessor, IRecordNumberAccessor, IIdentifiable
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Skill Skill { get; set; }
        public int FireProbability { get; set; }
        public int FailureProbability { get; set; }
        public string ImageName { get; set; }
        public string Memo { get; set; }

        /// <summary>
        /// With no Skill this falls back to (SkillType)0. Otherwise the Skill's Id is cast straight
        /// to the enum, so an id with no named member still yields that number.
        /// </summary>
        public SkillType SkillId => (SkillType)(Skill != null ? Skill.Id : 0);

        Identity IIdentifiable.Id => Id.ToIdentity();

        /// <summary>
        /// Every parameter is optional so that the registered factory can build a blank trap.
        /// </summary>
        public TrapMaster(int id = default, string name = default, string description = default, Skill skill = default, int fireProbability = default, int failureProbability = default, string imageName = default, string memo = default)
        {
            this.Id = id;
            this.Name = name;
            this.Description = description;
            this.Skill = skill;
            this.FireProbability = fireProbability;
            this.FailureProbability = failureProbability;
            this.ImageName = imageName;
            this.Memo = memo;
        }

        /// <summary>
        /// The numeric flag is true for id, fire_probability and failure_probability, exactly the
        /// indices 0, 4 and 5 that GetNumber and SetNumber handle.
        /// </summary>
        static TrapMaster()
        {
            TypeRepository.Register(typeof(TrapMaster), new ComplexTypeInfo(typeof(TrapMaster), new RecordFieldInfo[]{
                new RecordFieldInfo(typeof(int), "id", 0, true),
                new RecordFieldInfo(typeof(string), "name", 1, false),
                new RecordFieldInfo(typeof(string), "description", 2, false),
                new RecordFieldInfo(typeof(Skill), "skill", 3, false),
                new RecordFieldInfo(typeof(int), "fire_probability", 4, true),
                new RecordFieldInfo(typeof(int), "failure_probability", 5, true),
                new RecordFieldInfo(typeof(string), "image_name", 6, false),
                new RecordFieldInfo(typeof(string), "memo", 7, false),
            }, 2014569335, () => new TrapMaster(), null));
        }

        /// <summary>
        /// Indices outside 0-7 return null.
        /// </summary>
        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return Name;
                case 2: return Description;
                case 3: return Skill;
                case 4: return FireProbability;
                case 5: return FailureProbability;
                case 6: return ImageName;
                case 7: return Memo;
                default: return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 4: return FireProbability;
                case 5: return FailureProbability;
                default: return default;
            }
        }

        /// <summary>
        /// A boxed value of the wrong type makes its cast throw, and an unknown index is ignored.
        /// </summary>
        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 1: Name = (string)value; break;
                case 2: Description = (string)value; break;
                case 3: Skill = (Skill)value; break;
                case 4: FireProbability = (int)value; break;
                case 5: FailureProbability = (int)value; break;
                case 6: ImageName = (string)value; break;
                case 7: Memo = (string)value; break;
            }
        }

        /// <summary>
        /// Skill and the string fields have no numeric form, so only indices 0, 4 and 5 are written
        /// here.
        /// </summary>
        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index)
            {
                case 0: Id = (int)value; break;
                case 4: FireProbability = (int)value; break;
                case 5: FailureProbability = (int)value; break;
            }
        }
    }
}
