/*
 * Player kind of the character interruption record. It adds no fields and passes loc, dir, hp, max
 * hp and status data on to the base constructor. Its static constructor registers those five
 * fields under the player tag, with a factory that makes an empty instance. The explicit accessors
 * map the same indexes onto the base properties.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class PlayerInterruptionData : CharacterInterruptionData
    {
        /// <summary>
        /// Must agree with the PlayerInterruptionData tag in the registration and in
        /// CharacterInterruptionData.New.
        /// </summary>
        public override CharacterInterruptionDataType Discriminator => CharacterInterruptionDataType.PlayerInterruptionData;
        public PlayerInterruptionData(int loc = default(int), Dir dir = default(Dir), int hp = default(int), int maxHp = default(int), int[] statusData = default(int[])): base(loc, dir, hp, maxHp, statusData)
        {
        }

    }

    #region IRecordAccessor implementation
    partial class PlayerInterruptionData: IRecordAccessor, IRecordNumberAccessor {
        static PlayerInterruptionData() {
            // Only the five base fields, at the base's indexes; the 1 is this kind's tag.
            TypeRepository.Register(typeof(PlayerInterruptionData), new MergedChildTypeInfo(typeof(PlayerInterruptionData), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "loc", 0, true),
                new RecordFieldInfo(typeof(Dir), "dir", 1, true),
                new RecordFieldInfo(typeof(int), "hp", 2, true),
                new RecordFieldInfo(typeof(int), "max_hp", 3, true),
                new RecordFieldInfo(typeof(int[]), "status_data", 4, false),
            }, 1250883046, () => new PlayerInterruptionData(), (int)CharacterInterruptionDataType.PlayerInterruptionData));
        }
        /// <summary>
        /// Index order must match the registration, 0 to 4; any other index returns null.
        /// </summary>
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return Loc;
                case 1: return Dir;
                case 2: return Hp;
                case 3: return MaxHp;
                case 4: return StatusData;
                default: return null;
            }
        }
        /// <summary>
        /// Covers only the four fields the registration flags true; status_data is an array, so
        /// index 4 falls to the default.
        /// </summary>
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                case 0: return Loc;
                // Dir passes through as its int value, and SetNumber turns it back with an int
                // cast followed by a Dir cast.
                case 1: return (int)Dir;
                case 2: return Hp;
                case 3: return MaxHp;
                default: return default;
            }
        }
        /// <summary>
        /// Unknown indexes are ignored, so a value given at an index outside 0 to 4 is dropped.
        /// </summary>
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                case 0: Loc = (int)value; break;
                case 1: Dir = (Dir)value; break;
                case 2: Hp = (int)value; break;
                case 3: MaxHp = (int)value; break;
                case 4: StatusData = (int[])value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
                case 0: Loc = (int)value; break;
                case 1: Dir = (Dir)(int)value; break;
                case 2: Hp = (int)value; break;
                case 3: MaxHp = (int)value; break;
            }
        }
    }
    #endregion

}
