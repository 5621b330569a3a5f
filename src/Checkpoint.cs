/*
 * Pairs a floor number with a starting player level, both plain ints, and registers them with
 * TypeRepository at indices 0 and 1 with a factory for an empty instance. Both fields can be
 * reached through the object and the number accessors. Any other index reads as null or the
 * default Number and is ignored on write.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class Checkpoint
    {
        public int FloorNumber { get; set; }
        public int StartPlayerLevel { get; set; }
        /// <summary>
        /// Both parameters default to 0, which is also what the registered factory produces.
        /// </summary>
        public Checkpoint(int floorNumber = default(int), int startPlayerLevel = default(int))
        {
            FloorNumber = floorNumber;
            StartPlayerLevel = startPlayerLevel;
        }

    }

    #region IRecordAccessor implementation
    partial class Checkpoint: IRecordAccessor, IRecordNumberAccessor {
        static Checkpoint() {
            TypeRepository.Register(typeof(Checkpoint), new ComplexTypeInfo(typeof(Checkpoint), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "floor_number", 0, true),
                new RecordFieldInfo(typeof(int), "start_player_level", 1, true),
            }, 1818062196, () => new Checkpoint()));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return FloorNumber;
                case 1: return StartPlayerLevel;
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                case 0: return FloorNumber;
                case 1: return StartPlayerLevel;
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                case 0: FloorNumber = (int)value; break;
                case 1: StartPlayerLevel = (int)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
                case 0: FloorNumber = (int)value; break;
                case 1: StartPlayerLevel = (int)value; break;
            }
        }
    }
    #endregion

}
