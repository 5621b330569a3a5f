/*
 * Holds the saved state of one enemy. Part of it is shared with other character kinds: position,
 * direction, hit points and a status list. The rest is enemy-specific: its id, offense correction,
 * follow location, strategy, a stolen item, a looted flag and an experience bonus. It belongs to
 * the CharacterInterruptionData family and registers as a merged child under its Discriminator
 * value. The explicit accessors cover inherited and own fields in one index space, and the numeric
 * pair leaves out the array at 4 and the stolen item at 9. SetRepository stores the repository and
 * forwards it to the stolen item.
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
    public partial class EnemyInterruptionData : CharacterInterruptionData, IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        /// <summary>
        /// Matches the kind value passed to MergedChildTypeInfo in the static constructor.
        /// </summary>
        public override CharacterInterruptionDataType Discriminator => CharacterInterruptionDataType.EnemyInterruptionData;
        public int EnemyId { get; set; }
        public int OffenseCorrection { get; set; }
        public int FollowLoc { get; set; }
        public StrategyType StrategyType { get; set; }
        public ItemInterruptionData StolenItem { get; set; }
        public bool IsLooted { get; set; }
        public int ExpBonus { get; set; }
        /// <summary>
        /// The base constructor receives zeros and null, and the body then assigns every inherited
        /// property from the parameters.
        /// </summary>
        public EnemyInterruptionData(int loc = 0, Dir dir = Dir.N, int hp = 0, int maxHp = 0, int[] statusData = default(int[]), int enemyId = 0, int offenseCorrection = 0, int followLoc = 0, StrategyType strategyType = StrategyType.Normal, ItemInterruptionData stolenItem = default(ItemInterruptionData), bool isLooted = false, int expBonus = 0) : base(0, Dir.N, 0, 0, null)
        {
            // These writes come after the base constructor call, so they replace the zeros and
            // null passed to it.
            this.Loc = loc;
            this.Dir = dir;
            this.Hp = hp;
            this.MaxHp = maxHp;
            this.StatusData = statusData;
            this.EnemyId = enemyId;
            this.OffenseCorrection = offenseCorrection;
            this.FollowLoc = followLoc;
            this.StrategyType = strategyType;
            this.StolenItem = stolenItem;
            this.IsLooted = isLooted;
            this.ExpBonus = expBonus;
        }
        /// <summary>
        /// Indexes 0 to 4 are the inherited fields and 5 to 11 belong to this class, all in one
        /// numbering.
        /// </summary>
        static EnemyInterruptionData()
        {
            // Entries with a true fourth argument are exactly the indexes that GetNumber and
            // SetNumber handle; status_data and stolen_item are false and are skipped there.
            TypeRepository.Register(typeof(EnemyInterruptionData), new MergedChildTypeInfo(typeof(EnemyInterruptionData), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "loc", 0, true), 
                new RecordFieldInfo(typeof(Dir), "dir", 1, true), 
                new RecordFieldInfo(typeof(int), "hp", 2, true), 
                new RecordFieldInfo(typeof(int), "max_hp", 3, true), 
                new RecordFieldInfo(typeof(int[]), "status_data", 4, false), 
                new RecordFieldInfo(typeof(int), "enemy_id", 5, true), 
                new RecordFieldInfo(typeof(int), "offense_correction", 6, true), 
                new RecordFieldInfo(typeof(int), "follow_loc", 7, true), 
                new RecordFieldInfo(typeof(StrategyType), "strategy_type", 8, true), 
                new RecordFieldInfo(typeof(ItemInterruptionData), "stolen_item", 9, false), 
                new RecordFieldInfo(typeof(bool), "is_looted", 10, true), 
                new RecordFieldInfo(typeof(int), "exp_bonus", 11, true), 
            }, 1501332684, () => new EnemyInterruptionData(), (int)CharacterInterruptionDataType.EnemyInterruptionData, null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            case 0:
                return this.Loc;
            case 1:
                // Returns the boxed Dir enum itself, whereas GetNumber returns its int value.
                return this.Dir;
            case 2:
                return this.Hp;
            case 3:
                return this.MaxHp;
            case 4:
                return this.StatusData;
            case 5:
                return this.EnemyId;
            case 6:
                return this.OffenseCorrection;
            case 7:
                return this.FollowLoc;
            case 8:
                return this.StrategyType;
            case 9:
                return this.StolenItem;
            case 10:
                return this.IsLooted;
            case 11:
                return this.ExpBonus;
            default:
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            case 0:
                return this.Loc;
            case 1:
                // Enums are cast to int before becoming a Number, and index 8 works the same way.
                return (int)this.Dir;
            case 2:
                return this.Hp;
            case 3:
                return this.MaxHp;
            case 5:
                return this.EnemyId;
            case 6:
                return this.OffenseCorrection;
            case 7:
                return this.FollowLoc;
            case 8:
                return (int)this.StrategyType;
            case 10:
                // Passes the bool directly and relies on a conversion from bool that Number
                // provides.
                return this.IsLooted;
            case 11:
                return this.ExpBonus;
            default:
                // Indexes 4 and 9 hold an array and an object and fall here, as do indexes above
                // 11.
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            // Each cast must match the boxed type, and a null throws for every value-typed index
            // in this switch.
            case 0:
                this.Loc = (int)value;
                break;
            case 1:
                this.Dir = (Dir)value;
                break;
            case 2:
                this.Hp = (int)value;
                break;
            case 3:
                this.MaxHp = (int)value;
                break;
            case 4:
                this.StatusData = (int[])value;
                break;
            case 5:
                this.EnemyId = (int)value;
                break;
            case 6:
                this.OffenseCorrection = (int)value;
                break;
            case 7:
                this.FollowLoc = (int)value;
                break;
            case 8:
                this.StrategyType = (StrategyType)value;
                break;
            case 9:
                // A null is accepted here and clears the stolen item.
                this.StolenItem = (ItemInterruptionData)value;
                break;
            case 10:
                this.IsLooted = (bool)value;
                break;
            case 11:
                this.ExpBonus = (int)value;
                break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            case 0:
                this.Loc = (int)value;
                break;
            case 1:
                // The Number is converted to int first and then cast to the enum; StrategyType at
                // index 8 follows the same route.
                this.Dir = (Dir)(int)value;
                break;
            case 2:
                this.Hp = (int)value;
                break;
            case 3:
                this.MaxHp = (int)value;
                break;
            case 5:
                this.EnemyId = (int)value;
                break;
            case 6:
                this.OffenseCorrection = (int)value;
                break;
            case 7:
                this.FollowLoc = (int)value;
                break;
            case 8:
                this.StrategyType = (StrategyType)(int)value;
                break;
            case 10:
                // Turns the Number back into a bool through the Number type's explicit conversion.
                this.IsLooted = (bool)value;
                break;
            case 11:
                this.ExpBonus = (int)value;
                break;
            }
        }

        #endregion
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            // _masters is the inherited field, and StolenItem is the only nested part, skipped
            // when null.
            this._masters = repository;
            this.StolenItem?.SetRepository(repository);
        }
    }
}
#pragma warning restore 1591
