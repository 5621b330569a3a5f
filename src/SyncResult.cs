/*
 * Carries one player's synced state as a single object whose get-only properties are each set
 * once, by the constructor, from the parameter of the same name. Every parameter is optional, so a
 * caller can name just the values it has and the rest take their type's default: 0 or false for
 * plain values, null for arrays and nullable values, and default(DateTimeOffset) for the daily
 * gift time. Nothing is validated, copied or computed on the way in.
 */
namespace BrateVo.DotRike
{
    /// <summary>
    /// A full snapshot of one player's synced state, one entry per SyncRepository entry: an item
    /// entry has the holder's type, an inventory entry an array. The parameter names match the
    /// arguments SyncRepository.ToSyncResult passes.
    /// </summary>
    public class SyncResult
    {
        /// <summary>
        /// Plain int and bool properties cannot tell an absent value from zero or false: a snapshot
        /// built without Gold reads 0, exactly like one built with Gold: 0.
        /// </summary>
        public int Gold { get; }
        public int ExpeditionTicket { get; }
        /// <summary>
        /// Array properties keep the reference passed in, not a copy, so a later change to the
        /// caller's array shows through here; an omitted array reads null, not empty, so check
        /// before iterating.
        /// </summary>
        public Id[] EquippedItemIds { get; }
        public Item[] BaggageItems { get; }
        public Item[] StorehouseItems { get; }
        public Id[] PurchasedExtendStorehouseCapacityProductMasterIds { get; }
        /// <summary>
        /// Nullable values such as this int? stay null when omitted, which keeps "not set" apart
        /// from 0.
        /// </summary>
        public int? LatestSelectedCharacterId { get; }
        public Id[] UnlockedCharacterIds { get; }
        public bool IsDungeonSalvation { get; }
        public ActionRecordDungeon[] DungeonRecords { get; }
        public GalleryAchievement[] GalleryAchievements { get; }
        public ActionRecordExpedition[] ExpeditionRecords { get; }
        public CurrentExpedition CurrentExpedition { get; }
        public ExpeditionCompleteInstantlyLog ExpeditionCompleteInstantlyLog { get; }
        public int ExpeditionNetworkFailedCount { get; }
        public int ExpeditionValidationSuccessCount { get; }
        public ReadDrama[] ReadDramas { get; }
        public ReadTips[] ReadTips { get; }
        public bool IsOpeningRead { get; }
        public bool IsEndingRead { get; }
        public bool IsAchievedTimeAttack { get; }
        public Id[] PurchasedShopMasterIds { get; }
        public Id[] ShopLineupIds { get; }
        public Id[] DungeonLineupIds { get; }
        public bool IsAcquiredBread { get; }
        public bool IsHideAdBanner { get; }
        public Id[] OpenedDungeonRewardGiftIds { get; }
        public Id[] OpenedOneTimeGiftIds { get; }
        public Id[] OpenedGalleryGiftIds { get; }
        /// <summary>
        /// Not nullable, so a missing daily gift time reads as default(DateTimeOffset), the
        /// earliest value the type holds with a zero offset, and compares as earlier than any real
        /// time.
        /// </summary>
        public System.DateTimeOffset OpenedDailyGiftDateTime { get; }
        public int TotalDungeonPlayTimeSeconds { get; }
        /// <summary>
        /// Every property from here down reads null when omitted, since each is either a nullable
        /// value or an array.
        /// </summary>
        public bool? IsAcquiredTrophy { get; }
        public bool? IsBoosting { get; }
        public bool? PurchasedBoostItem { get; }
        public bool? IsReviewed { get; }
        public int? Medal { get; }
        public AdWatchedDateTime[] AdWatchedDateTimes { get; }
        public EquippedHeadgear[] EquippedHeadgears { get; }
        public Id[] AcquiredItemIds { get; }
        public AdWatchedDateTime[] AdWatchedDateTimesInDungeon { get; }
        public int? PurchasedExpeditionTicket { get; }
        public FavoriteMonster[] FavoriteMonsters { get; }
        /// <summary>
        /// Nullable like its neighbours, so a snapshot built without it reads null and cannot be
        /// taken for a data version of 0.
        /// </summary>
        public int? DataVersionInternal { get; }

        /// <summary>
        /// Parameters are named exactly like the properties and all have defaults, so callers can
        /// pass them by name in any order and leave the rest out; a new property needs a parameter
        /// and an assignment here as well, or it stays at its default.
        /// </summary>
        public SyncResult(
            int Gold = default,
            int ExpeditionTicket = default,
            Id[] EquippedItemIds = default,
            Item[] BaggageItems = default,
            Item[] StorehouseItems = default,
            Id[] PurchasedExtendStorehouseCapacityProductMasterIds = default,
            int? LatestSelectedCharacterId = default,
            Id[] UnlockedCharacterIds = default,
            bool IsDungeonSalvation = default,
            ActionRecordDungeon[] DungeonRecords = default,
            GalleryAchievement[] GalleryAchievements = default,
            ActionRecordExpedition[] ExpeditionRecords = default,
            CurrentExpedition CurrentExpedition = default,
            ExpeditionCompleteInstantlyLog ExpeditionCompleteInstantlyLog = default,
            int ExpeditionNetworkFailedCount = default,
            int ExpeditionValidationSuccessCount = default,
            ReadDrama[] ReadDramas = default,
            ReadTips[] ReadTips = default,
            bool IsOpeningRead = default,
            bool IsEndingRead = default,
            bool IsAchievedTimeAttack = default,
            Id[] PurchasedShopMasterIds = default,
            Id[] ShopLineupIds = default,
            Id[] DungeonLineupIds = default,
            bool IsAcquiredBread = default,
            bool IsHideAdBanner = default,
            Id[] OpenedDungeonRewardGiftIds = default,
            Id[] OpenedOneTimeGiftIds = default,
            Id[] OpenedGalleryGiftIds = default,
            System.DateTimeOffset OpenedDailyGiftDateTime = default,
            int TotalDungeonPlayTimeSeconds = default,
            bool? IsAcquiredTrophy = default,
            bool? IsBoosting = default,
            bool? PurchasedBoostItem = default,
            bool? IsReviewed = default,
            int? Medal = default,
            AdWatchedDateTime[] AdWatchedDateTimes = default,
            EquippedHeadgear[] EquippedHeadgears = default,
            Id[] AcquiredItemIds = default,
            AdWatchedDateTime[] AdWatchedDateTimesInDungeon = default,
            int? PurchasedExpeditionTicket = default,
            FavoriteMonster[] FavoriteMonsters = default,
            int? DataVersionInternal = default)
        {
            // The parameters shadow the properties of the same names, so the this. qualifier is
            // what stores each value into the property; without it the line would assign a
            // parameter to itself and the property would keep its default.
            this.Gold = Gold;
            this.ExpeditionTicket = ExpeditionTicket;
            this.EquippedItemIds = EquippedItemIds;
            this.BaggageItems = BaggageItems;
            this.StorehouseItems = StorehouseItems;
            this.PurchasedExtendStorehouseCapacityProductMasterIds = PurchasedExtendStorehouseCapacityProductMasterIds;
            this.LatestSelectedCharacterId = LatestSelectedCharacterId;
            this.UnlockedCharacterIds = UnlockedCharacterIds;
            this.IsDungeonSalvation = IsDungeonSalvation;
            this.DungeonRecords = DungeonRecords;
            this.GalleryAchievements = GalleryAchievements;
            this.ExpeditionRecords = ExpeditionRecords;
            this.CurrentExpedition = CurrentExpedition;
            this.ExpeditionCompleteInstantlyLog = ExpeditionCompleteInstantlyLog;
            this.ExpeditionNetworkFailedCount = ExpeditionNetworkFailedCount;
            this.ExpeditionValidationSuccessCount = ExpeditionValidationSuccessCount;
            this.ReadDramas = ReadDramas;
            this.ReadTips = ReadTips;
            this.IsOpeningRead = IsOpeningRead;
            this.IsEndingRead = IsEndingRead;
            this.IsAchievedTimeAttack = IsAchievedTimeAttack;
            this.PurchasedShopMasterIds = PurchasedShopMasterIds;
            this.ShopLineupIds = ShopLineupIds;
            this.DungeonLineupIds = DungeonLineupIds;
            this.IsAcquiredBread = IsAcquiredBread;
            this.IsHideAdBanner = IsHideAdBanner;
            this.OpenedDungeonRewardGiftIds = OpenedDungeonRewardGiftIds;
            this.OpenedOneTimeGiftIds = OpenedOneTimeGiftIds;
            this.OpenedGalleryGiftIds = OpenedGalleryGiftIds;
            this.OpenedDailyGiftDateTime = OpenedDailyGiftDateTime;
            this.TotalDungeonPlayTimeSeconds = TotalDungeonPlayTimeSeconds;
            this.IsAcquiredTrophy = IsAcquiredTrophy;
            this.IsBoosting = IsBoosting;
            this.PurchasedBoostItem = PurchasedBoostItem;
            this.IsReviewed = IsReviewed;
            this.Medal = Medal;
            this.AdWatchedDateTimes = AdWatchedDateTimes;
            this.EquippedHeadgears = EquippedHeadgears;
            this.AcquiredItemIds = AcquiredItemIds;
            this.AdWatchedDateTimesInDungeon = AdWatchedDateTimesInDungeon;
            this.PurchasedExpeditionTicket = PurchasedExpeditionTicket;
            this.FavoriteMonsters = FavoriteMonsters;
            this.DataVersionInternal = DataVersionInternal;
        }
    }
}
