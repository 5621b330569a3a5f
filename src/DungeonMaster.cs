/*
 * Defines one dungeon's configuration record and how it is loaded and linked. The static
 * constructor registers a field schema with TypeRepository, so a record reader can build an empty
 * instance and fill it by field index through Set or SetNumber. Those indices must match the
 * schema order. After loading, SetRepository hands in a MasterRepository. LotteryAbility and the
 * lookup properties at the end depend on it and do not check for null, so the repository must be
 * set before they are used. Achievement, IsUnlocked and IsNew sit beside the record fields but are
 * not in the schema, so the indexed accessors never read or write them.
 */
using GeneratedCommon.Reflection;
using System.Collections.Generic;
using System.Linq;
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Serialization;
using OcCommon.Inventories;
using OcCommon.Randoms;

namespace BrateVo.DotRike
{
    /// <summary>
    /// One dungeon's configuration, addressable both by property and by schema index, with runtime
    /// flags alongside.
    /// </summary>
    public class DungeonMaster : IRecordAccessor, IRecordNumberAccessor, OcCommon.Inventories.IIdentifiable, IDependent<MasterRepository>
    {
        /// <summary>
        /// Not part of the registered schema, so it is not filled by Set or SetNumber and stays
        /// null until other code assigns it.
        /// </summary>
        public Dictionary<DungeonAchievementType, bool> Achievement;
        /// <summary>
        /// Runtime flag outside the schema; the record accessors never touch it, so it keeps its
        /// default of false until set elsewhere.
        /// </summary>
        public bool IsUnlocked;
        public bool IsNew;
        /// <summary>
        /// Null until SetRepository runs. LotteryAbility and every lookup property at the end of
        /// the class dereference it through MasterRepository.
        /// </summary>
        protected MasterRepository _masters;
        /// <summary>
        /// Returns the condition only when its discriminator reports Paid, and null when there is
        /// no condition or it is another kind. The cast is a direct cast, so it relies on a Paid
        /// discriminator always belonging to an UnlockConditionPaid instance; otherwise it throws
        /// InvalidCastException.
        /// </summary>
        public UnlockConditionPaid GetUnlockConditionPaid()
        {
            if (UnlockCondition != null && UnlockCondition.Discriminator == UnlockConditionType.Paid)
                return (UnlockConditionPaid) UnlockCondition;
            return null;
        }                
        
        /// <summary>
        /// The tables are read in order, each covering the next MaxFloor floors, and the first
        /// table whose running total reaches the floor supplies the items for the repository's
        /// draw. For MaxFloor values 5, 10 and 3, floors 1–5 use the first table, 6–15 the second
        /// and 16–18 the third, while floor 19 returns null. Floor 0 or below uses the first table
        /// whenever its MaxFloor is at least 0.
        /// </summary>
        public BonusAbility LotteryAbility(ItemMaster itemMaster, int floor, RandomBase random)
        {
            // A dungeon with no lottery tables grants no bonus ability at any floor, and the
            // repository is not consulted.
            if (BonusAbilityRankLotteryTables == null)
                return null;
            // Running upper bound of the floors covered so far. It is cumulative, so the tables
            // must be stored in floor order.
            var sum = 0;
            foreach (var table in BonusAbilityRankLotteryTables)
            {
                sum += table.MaxFloor;
                if (floor <= sum)
                    return _masters.LotteryAbility(table.Items, itemMaster, random);
            }
            // Reached when the floor is beyond the total of all MaxFloor values, or when the array
            // is empty.
            return null;
        }
        
        /// <summary>
        /// Each of these flags is true for exactly one DungeonType value, so at most one of the
        /// five is true for a given record.
        /// </summary>
        public bool IsNormal => DungeonType == DungeonType.Normal;
        public bool IsTimeAttack => DungeonType == DungeonType.TimeAttack;
        public bool IsTutorial => DungeonType == DungeonType.Tutorial;
        public bool IsPuzzle => DungeonType == DungeonType.Puzzle;
        public bool IsBossRush => DungeonType == DungeonType.BossRush;
        /// <summary>
        /// A missing stored value reads as 0 continues; callers cannot tell it apart from an
        /// explicit 0.
        /// </summary>
        public int MaxContinueCount => MaxContinueCountInternal ?? 0;
        /// <summary>
        /// Also exposed as an Identity through the explicit IIdentifiable.Id below, so changing it
        /// changes that identity as well.
        /// </summary>
        public int Id { get; set; }
        public int FloorId { get; set; }
        public int Order { get; set; }
        public string DungeonName { get; set; }
        public string Description { get; set; }
        public int FloorCount { get; set; }
        public DungeonType DungeonType { get; set; }
        public TimeAttackInfo TimeAttackInfo { get; set; }
        public Checkpoint Checkpoint { get; set; }
        public string UnlockMessage { get; set; }
        public UnlockCondition UnlockCondition { get; set; }
        public DungeonUnidentifiableItemType UnidentifiableItemType { get; set; }
        public int WeaponAndShieldCurseProbability { get; set; }
        public int AccessoryCurseProbability { get; set; }
        public bool CanBringItem { get; set; }
        /// <summary>
        /// Nullable so that an absent value stays null rather than false; readers must decide what
        /// null means.
        /// </summary>
        public bool? CanCaptureEnemy { get; set; }
        public Ability BoostAbility { get; set; }
        public bool IsOneTime { get; set; }
        public bool? IsReviewRequest { get; set; }
        public bool? CanAcquireTrophy { get; set; }
        /// <summary>エンディングをプレイするかどうか</summary>
        public bool? IsPlayEnding { get; set; }
        public int? DungeonEnteredHelpId { get; set; }
        public int? DungeonClearedHelpId { get; set; }
        public int[] ApprovedCharacterIds { get; set; }
        public BonusAbilityRankLotteryTable[] BonusAbilityRankLotteryTables { get; set; }
        public PlatformId[] LeaderboardIds { get; set; }
        public PlatformId[] AchievementIds { get; set; }
        public DungeonReward[] DungeonRewards { get; set; }
        public int? InitialLevel { get; set; }
        /// <summary>新要素追加時のヘルプ</summary>
        public int? NewAdditionHelpId { get; set; }
        /// <summary>
        /// Raw stored value, readable only inside the assembly; outside code sees it through
        /// MaxContinueCount.
        /// </summary>
        internal int? MaxContinueCountInternal { get; set; }
        public string Memo { get; set; }

        /// <summary>
        /// Every parameter is optional so the schema's factory can create a blank instance before
        /// fields are set by index. Values are assigned as given, with no validation, and the
        /// arrays are kept by reference.
        /// </summary>
        public DungeonMaster(
            int id = 0,
            int floorId = 0,
            int order = 0,
            string dungeonName = default(string),
            string description = default(string),
            int floorCount = 0,
            DungeonType dungeonType = DungeonType.Normal,
            TimeAttackInfo timeAttackInfo = null,
            Checkpoint checkpoint = null,
            string unlockMessage = default(string),
            UnlockCondition unlockCondition = null,
            DungeonUnidentifiableItemType unidentifiableItemType = DungeonUnidentifiableItemType.None,
            int weaponAndShieldCurseProbability = default(int),
            int accessoryCurseProbability = default(int),
            bool canBringItem = default(bool),
            bool? canCaptureEnemy = default(bool?),
            Ability boostAbility = default(Ability),
            bool isOneTime = default(bool),
            bool? isReviewRequest = default(bool?),
            bool? canAcquireTrophy = default(bool?),
            bool? isPlayEnding = default(bool?),
            int? dungeonEnteredHelpId = default(int?),
            int? dungeonClearedHelpId = default(int?),
            int[] approvedCharacterIds = default(int[]),
            BonusAbilityRankLotteryTable[] bonusAbilityRankLotteryTables = default(BonusAbilityRankLotteryTable[]),
            PlatformId[] leaderboardIds = default(PlatformId[]),
            PlatformId[] achievementIds = default(PlatformId[]),
            DungeonReward[] dungeonRewards = default(DungeonReward[]),
            int? initialLevel = default(int?),
            int? newAdditionHelpId = default(int?),
            int? maxContinueCountInternal = default(int?),
            string memo = default(string))
        {
            Id = id;
            FloorId = floorId;
            Order = order;
            DungeonName = dungeonName;
            Description = description;
            FloorCount = floorCount;
            DungeonType = dungeonType;
            TimeAttackInfo = timeAttackInfo;
            Checkpoint = checkpoint;
            UnlockMessage = unlockMessage;
            UnlockCondition = unlockCondition;
            UnidentifiableItemType = unidentifiableItemType;
            WeaponAndShieldCurseProbability = weaponAndShieldCurseProbability;
            AccessoryCurseProbability = accessoryCurseProbability;
            CanBringItem = canBringItem;
            CanCaptureEnemy = canCaptureEnemy;
            BoostAbility = boostAbility;
            IsOneTime = isOneTime;
            IsReviewRequest = isReviewRequest;
            CanAcquireTrophy = canAcquireTrophy;
            IsPlayEnding = isPlayEnding;
            DungeonEnteredHelpId = dungeonEnteredHelpId;
            DungeonClearedHelpId = dungeonClearedHelpId;
            ApprovedCharacterIds = approvedCharacterIds;
            BonusAbilityRankLotteryTables = bonusAbilityRankLotteryTables;
            LeaderboardIds = leaderboardIds;
            AchievementIds = achievementIds;
            DungeonRewards = dungeonRewards;
            InitialLevel = initialLevel;
            NewAdditionHelpId = newAdditionHelpId;
            MaxContinueCountInternal = maxContinueCountInternal;
            Memo = memo;
        }

        /// <summary>
        /// Runs once, before the type is first used, so the schema is in place before any instance
        /// is created or read. Each RecordFieldInfo gives the stored field name, its index and a
        /// flag. The index must equal the matching case in Get, Set, GetNumber and SetNumber. The
        /// flag is true exactly for the indices that GetNumber and SetNumber handle. Adding a field
        /// therefore means a new entry here, new cases in the accessors and a new constructor
        /// parameter.
        /// </summary>
        static DungeonMaster()
        {
            TypeRepository.Register(
                typeof(DungeonMaster),
                new ComplexTypeInfo(
                    typeof(DungeonMaster),
                    new[]
                    {
                        new RecordFieldInfo(typeof(int), "id", 0, true),
                        new RecordFieldInfo(typeof(int), "floor_id", 1, true),
                        new RecordFieldInfo(typeof(int), "order", 2, true),
                        new RecordFieldInfo(typeof(string), "dungeon_name", 3, false),
                        new RecordFieldInfo(typeof(string), "description", 4, false),
                        new RecordFieldInfo(typeof(int), "floor_count", 5, true),
                        new RecordFieldInfo(typeof(DungeonType), "dungeon_type", 6, true),
                        new RecordFieldInfo(typeof(TimeAttackInfo), "time_attack_info", 7, false),
                        new RecordFieldInfo(typeof(Checkpoint), "checkpoint", 8, false),
                        new RecordFieldInfo(typeof(string), "unlock_message", 9, false),
                        new RecordFieldInfo(typeof(UnlockCondition), "unlock_condition", 10, false),
                        new RecordFieldInfo(typeof(DungeonUnidentifiableItemType), "unidentifiable_item_type", 11, true),
                        new RecordFieldInfo(typeof(int), "weapon_and_shield_curse_probability", 12, true),
                        new RecordFieldInfo(typeof(int), "accessory_curse_probability", 13, true),
                        new RecordFieldInfo(typeof(bool), "can_bring_item", 14, true),
                        new RecordFieldInfo(typeof(bool?), "can_capture_enemy", 15, true),
                        new RecordFieldInfo(typeof(Ability), "boost_ability", 16, false),
                        new RecordFieldInfo(typeof(bool), "is_one_time", 17, true),
                        new RecordFieldInfo(typeof(bool?), "is_review_request", 18, true),
                        new RecordFieldInfo(typeof(bool?), "can_acquire_trophy", 19, true),
                        new RecordFieldInfo(typeof(bool?), "is_play_ending", 20, true),
                        new RecordFieldInfo(typeof(int?), "dungeon_entered_help_id", 21, true),
                        new RecordFieldInfo(typeof(int?), "dungeon_cleared_help_id", 22, true),
                        new RecordFieldInfo(typeof(int[]), "approved_character_ids", 23, false),
                        new RecordFieldInfo(typeof(BonusAbilityRankLotteryTable[]), "bonus_ability_rank_lottery_tables", 24, false),
                        new RecordFieldInfo(typeof(PlatformId[]), "leaderboard_ids", 25, false),
                        new RecordFieldInfo(typeof(PlatformId[]), "achievement_ids", 26, false),
                        new RecordFieldInfo(typeof(DungeonReward[]), "dungeon_rewards", 27, false),
                        new RecordFieldInfo(typeof(int?), "initial_level", 28, true),
                        new RecordFieldInfo(typeof(int?), "new_addition_help_id", 29, true),
                        new RecordFieldInfo(typeof(int?), "max_continue_count_internal", 30, true),
                        new RecordFieldInfo(typeof(string), "memo", 31, false),
                    },
                    -1939477898,
                    () => new DungeonMaster(),
                    null));
        }

        /// <summary>
        /// Returns the boxed value of the field at a schema index. An unknown index also returns
        /// null, so it cannot be told apart from a field that is null.
        /// </summary>
        object IRecordAccessor.Get(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return FloorId;
                case 2: return Order;
                case 3: return DungeonName;
                case 4: return Description;
                case 5: return FloorCount;
                case 6: return DungeonType;
                case 7: return TimeAttackInfo;
                case 8: return Checkpoint;
                case 9: return UnlockMessage;
                case 10: return UnlockCondition;
                case 11: return UnidentifiableItemType;
                case 12: return WeaponAndShieldCurseProbability;
                case 13: return AccessoryCurseProbability;
                case 14: return CanBringItem;
                case 15: return CanCaptureEnemy;
                case 16: return BoostAbility;
                case 17: return IsOneTime;
                case 18: return IsReviewRequest;
                case 19: return CanAcquireTrophy;
                case 20: return IsPlayEnding;
                case 21: return DungeonEnteredHelpId;
                case 22: return DungeonClearedHelpId;
                case 23: return ApprovedCharacterIds;
                case 24: return BonusAbilityRankLotteryTables;
                case 25: return LeaderboardIds;
                case 26: return AchievementIds;
                case 27: return DungeonRewards;
                case 28: return InitialLevel;
                case 29: return NewAdditionHelpId;
                case 30: return MaxContinueCountInternal;
                case 31: return Memo;
            }
            return null;
        }

        /// <summary>
        /// Numeric view that covers only the fields flagged true in the schema. Enum fields are
        /// converted through int, and bool and nullable fields go through the conversions Number
        /// provides. Reference fields and unknown indices yield default(Number).
        /// </summary>
        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index)
            {
                case 0: return Id;
                case 1: return FloorId;
                case 2: return Order;
                case 5: return FloorCount;
                // The enum is cast to int first, because the conversion to Number is defined on
                // the integer value.
                case 6: return (int) DungeonType;
                case 11: return (int) UnidentifiableItemType;
                case 12: return WeaponAndShieldCurseProbability;
                case 13: return AccessoryCurseProbability;
                case 14: return CanBringItem;
                case 15: return CanCaptureEnemy;
                case 17: return IsOneTime;
                case 18: return IsReviewRequest;
                case 19: return CanAcquireTrophy;
                case 20: return IsPlayEnding;
                case 21: return DungeonEnteredHelpId;
                case 22: return DungeonClearedHelpId;
                case 28: return InitialLevel;
                case 29: return NewAdditionHelpId;
                case 30: return MaxContinueCountInternal;
            }
            return default(Number);
        }

        /// <summary>
        /// Unboxes value to each field's exact type. A boxed value of the wrong type throws
        /// InvalidCastException, and null passed for an int, bool or enum field throws
        /// NullReferenceException. Nullable and reference fields accept null. An unknown index is
        /// silently ignored.
        /// </summary>
        void IRecordAccessor.Set(int index, object value)
        {
            switch (index)
            {
                case 0:
                    Id = (int) value;
                    break;
                case 1:
                    FloorId = (int) value;
                    break;
                case 2:
                    Order = (int) value;
                    break;
                case 3:
                    DungeonName = (string) value;
                    break;
                case 4:
                    Description = (string) value;
                    break;
                case 5:
                    FloorCount = (int) value;
                    break;
                case 6:
                    DungeonType = (DungeonType) value;
                    break;
                case 7:
                    TimeAttackInfo = (TimeAttackInfo) value;
                    break;
                case 8:
                    Checkpoint = (Checkpoint) value;
                    break;
                case 9:
                    UnlockMessage = (string) value;
                    break;
                case 10:
                    UnlockCondition = (UnlockCondition) value;
                    break;
                case 11:
                    UnidentifiableItemType = (DungeonUnidentifiableItemType) value;
                    break;
                case 12:
                    WeaponAndShieldCurseProbability = (int) value;
                    break;
                case 13:
                    AccessoryCurseProbability = (int) value;
                    break;
                case 14:
                    CanBringItem = (bool) value;
                    break;
                case 15:
                    CanCaptureEnemy = (bool?) value;
                    break;
                case 16:
                    BoostAbility = (Ability) value;
                    break;
                case 17:
                    IsOneTime = (bool) value;
                    break;
                case 18:
                    IsReviewRequest = (bool?) value;
                    break;
                case 19:
                    CanAcquireTrophy = (bool?) value;
                    break;
                case 20:
                    IsPlayEnding = (bool?) value;
                    break;
                case 21:
                    DungeonEnteredHelpId = (int?) value;
                    break;
                case 22:
                    DungeonClearedHelpId = (int?) value;
                    break;
                case 23:
                    ApprovedCharacterIds = (int[]) value;
                    break;
                case 24:
                    BonusAbilityRankLotteryTables = (BonusAbilityRankLotteryTable[]) value;
                    break;
                case 25:
                    LeaderboardIds = (PlatformId[]) value;
                    break;
                case 26:
                    AchievementIds = (PlatformId[]) value;
                    break;
                case 27:
                    DungeonRewards = (DungeonReward[]) value;
                    break;
                case 28:
                    InitialLevel = (int?) value;
                    break;
                case 29:
                    NewAdditionHelpId = (int?) value;
                    break;
                case 30:
                    MaxContinueCountInternal = (int?) value;
                    break;
                case 31:
                    Memo = (string) value;
                    break;
            }
        }

        /// <summary>
        /// Mirror of GetNumber, with the same set of indices. Enum fields are rebuilt from the int
        /// value without checking that it is defined. Any other index, including reference fields,
        /// is ignored without error.
        /// </summary>
        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index)
            {
                case 0:
                    Id = (int) value;
                    break;
                case 1:
                    FloorId = (int) value;
                    break;
                case 2:
                    Order = (int) value;
                    break;
                case 5:
                    FloorCount = (int) value;
                    break;
                case 6:
                    // Converted through int because the enum cannot be converted from Number
                    // directly.
                    DungeonType = (DungeonType) (int) value;
                    break;
                case 11:
                    UnidentifiableItemType = (DungeonUnidentifiableItemType) (int) value;
                    break;
                case 12:
                    WeaponAndShieldCurseProbability = (int) value;
                    break;
                case 13:
                    AccessoryCurseProbability = (int) value;
                    break;
                case 14:
                    CanBringItem = (bool) value;
                    break;
                case 15:
                    CanCaptureEnemy = (bool?) value;
                    break;
                case 17:
                    IsOneTime = (bool) value;
                    break;
                case 18:
                    IsReviewRequest = (bool?) value;
                    break;
                case 19:
                    CanAcquireTrophy = (bool?) value;
                    break;
                case 20:
                    IsPlayEnding = (bool?) value;
                    break;
                case 21:
                    DungeonEnteredHelpId = (int?) value;
                    break;
                case 22:
                    DungeonClearedHelpId = (int?) value;
                    break;
                case 28:
                    InitialLevel = (int?) value;
                    break;
                case 29:
                    NewAdditionHelpId = (int?) value;
                    break;
                case 30:
                    MaxContinueCountInternal = (int?) value;
                    break;
            }
        }

        /// <summary>
        /// Exposes the numeric Id as an inventory Identity, so identity follows Id whenever it is
        /// reassigned.
        /// </summary>
        OcCommon.Inventories.Identity OcCommon.Inventories.IIdentifiable.Id => Id.ToIdentity();
        /// <summary>
        /// Private alias over _masters used by the lookup properties below; it is null until
        /// SetRepository runs.
        /// </summary>
        MasterRepository MasterRepository => _masters;

        /// <summary>
        /// Stores the repository and passes it to the nested TimeAttackInfo, UnlockCondition and
        /// DungeonRewards when they are present. Fields that are null are skipped, and the other
        /// nested values are not given the repository here. Calling it again replaces the
        /// repository held by this record and by those three.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            _masters = repository;
            if (TimeAttackInfo != null)
                TimeAttackInfo.SetRepository(repository);
            if (UnlockCondition != null)
                UnlockCondition.SetRepository(repository);
            if (DungeonRewards != null)
                DungeonRewards.SetRepository(repository);
        }
        
        /// <summary>
        /// Looked up again on every read, with nothing cached. Reading it before SetRepository
        /// throws NullReferenceException.
        /// </summary>
        public FloorMaster FloorMaster => MasterRepository.GetFloor(FloorId);
        /// <summary>
        /// The nullable id is passed through unchanged, so the repository decides what a missing
        /// help id returns.
        /// </summary>
        public HelpMaster DungeonEnteredHelpMaster => MasterRepository.GetHelp(DungeonEnteredHelpId);
        public HelpMaster DungeonClearedHelpMaster => MasterRepository.GetHelp(DungeonClearedHelpId);
        /// <summary>
        /// Select runs lazily, so each enumeration looks up every approved id again, in array
        /// order. A null ApprovedCharacterIds makes Select throw ArgumentNullException as soon as
        /// the property is read. A missing repository fails only once the sequence is enumerated.
        /// </summary>
        public IEnumerable<CharacterMaster> CharacterMaster => ApprovedCharacterIds.Select((x) => MasterRepository.GetCharacter(x));
        /// <summary>
        /// Same lookup as the entered and cleared help entries, keyed by NewAdditionHelpId; it is
        /// repeated on every read.
        /// </summary>
        public HelpMaster NewAdditionHelpMaster => MasterRepository.GetHelp(NewAdditionHelpId);
    }
}
