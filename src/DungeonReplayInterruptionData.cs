/*
 * Holds one turn count and three nested DungeonReplayData parts, and exposes them to a generic
 * record layer by index. The static constructor registers the field layout with TypeRepository,
 * and the four explicit accessor methods use the same indexes 0 to 3 to read and write the
 * properties. Only ReplayTurns is numeric, so GetNumber and SetNumber handle only index 0.
 * SetRepository stores the repository and passes it down to whichever nested parts are present.
 */
#pragma warning disable 1591

namespace BrateVo.DotRike
{
    using GeneratedCommon;
    using GeneratedCommon.Dependency;
    using GeneratedCommon.Reflection;
    using GeneratedCommon.Serialization;
    using BrateVo.Bcl.Runtime;
    using BrateVo.Drama;
    public partial class DungeonReplayInterruptionData : IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        /// <summary>
        /// Set only by SetRepository and null until that call.
        /// </summary>
        protected MasterRepository _masters;
        public int ReplayTurns { get; set; }
        public DungeonReplayData Primary { get; set; }
        public DungeonReplayData Secondary { get; set; }
        public DungeonReplayData BossDeath { get; set; }
        /// <summary>
        /// All parameters are optional, so the registered factory's parameterless call builds an
        /// instance with zero turns and null parts.
        /// </summary>
        public DungeonReplayInterruptionData(int replayTurns = 0, DungeonReplayData primary = default(DungeonReplayData), DungeonReplayData secondary = default(DungeonReplayData), DungeonReplayData bossDeath = default(DungeonReplayData))
        {
            this.ReplayTurns = replayTurns;
            this.Primary = primary;
            this.Secondary = secondary;
            this.BossDeath = bossDeath;
        }
        static DungeonReplayInterruptionData()
        {
            // The fourth argument of each entry is true exactly for the fields that GetNumber and
            // SetNumber handle, which here is only replay_turns.
            TypeRepository.Register(typeof(DungeonReplayInterruptionData), new ComplexTypeInfo(typeof(DungeonReplayInterruptionData), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "replay_turns", 0, true), 
                new RecordFieldInfo(typeof(DungeonReplayData), "primary", 1, false), 
                new RecordFieldInfo(typeof(DungeonReplayData), "secondary", 2, false), 
                new RecordFieldInfo(typeof(DungeonReplayData), "boss_death", 3, false), 
            }, 1625889075, () => new DungeonReplayInterruptionData(), null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            case 0:
                return this.ReplayTurns;
            case 1:
                return this.Primary;
            case 2:
                return this.Secondary;
            case 3:
                return this.BossDeath;
            default:
                // Any index outside 0 to 3 yields null, the same result as an unset nested part.
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            case 0:
                return this.ReplayTurns;
            default:
                // Indexes 1 to 3 hold objects rather than numbers, so they fall here along with
                // out-of-range indexes.
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            case 0:
                // Unboxing a null here throws, unlike the reference casts below, which accept
                // null.
                this.ReplayTurns = (int)value;
                break;
            case 1:
                this.Primary = (DungeonReplayData)value;
                break;
            case 2:
                this.Secondary = (DungeonReplayData)value;
                break;
            case 3:
                this.BossDeath = (DungeonReplayData)value;
                break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            case 0:
                this.ReplayTurns = (int)value;
                break;
            }
        }

        #endregion
        MasterRepository MasterRepository => this._masters;
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            this._masters = repository;
            // Null parts are skipped, so a record with only some parts present still gets its
            // repository.
            this.Primary?.SetRepository(repository);
            this.Secondary?.SetRepository(repository);
            this.BossDeath?.SetRepository(repository);
        }
    }
}
#pragma warning restore 1591
