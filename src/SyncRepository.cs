/*
 * Keeps the synced player state in memory, one thread-safe holder per value: ItemHolder for single
 * values and DictionaryInventory for keyed collections. Each holder is exposed as a read-only
 * notify view and as an internal IChangeable view. Updates arrive in three forms, and the first
 * two are routed by property name through string switches. Partial diffs (SyncDifferenceItem) go
 * to a holder's Change, single whole values (SyncDataItem) go to its Reset, and a full SyncResult
 * resets every holder at once. Holders answer with ActionDisposable values, which are either
 * returned to the caller or disposed here. The sequence overloads are lazy iterators, and
 * ToSyncResult reads every holder back into a SyncResult.
 */
using System.Collections.Generic;
using System.Linq;
using GeneratedCommon.Common;
using GeneratedCommon.Repository;
using OcCommon.Inventories;

namespace BrateVo.DotRike
{
/// <summary>
/// Adding a value means touching six places in step: the field triple, the Reset(SyncResult) array,
/// GetChangeable (with its enum member), the Change switch, the Reset(SyncDataItem) switch and
/// ToSyncResult. A name missing from one of the string switches makes every update for that value
/// throw ArgumentException.
/// </summary>
public class SyncRepository
{
    /// <summary>
    /// Applies one diff at once, because the single-item Change is an ordinary method rather than
    /// an iterator. It returns the holder's disposables unchanged, and the array can be empty when
    /// the holder reports no change. An unknown PropertyName throws ArgumentException before any
    /// holder is touched.
    /// </summary>
    public ActionDisposable[] ChangeSyncDifferenceItem(SyncDifferenceItem diff) => this.Change(diff);

    /// <summary>
    /// Unlike the single-item overload, this returns a lazy sequence, so no diff is applied until
    /// the result is enumerated. Enumerating it a second time applies every diff again. Diffs whose
    /// change array is empty produce no notification, so the result can have fewer entries than the
    /// input.
    /// </summary>
    public IEnumerable<SyncNotification> ChangeSyncDifferenceItem(IEnumerable<SyncDifferenceItem> diffs) => this.Change(diffs);

    /// <summary>
    /// Diffs are applied front to back, so pass them in the order they must take effect.
    /// </summary>
    public void ChangeImmediate(params SyncDifferenceItem[] items)
    {
        // AsEnumerable で遅延評価を破壊することを保証し、ここで強制実行させる。
        var notifications = this.Change(items.AsEnumerable());
        // Each pass of this loop pulls the next notification out of the iterator, and pulling it
        // applies that diff. So diff 1 is applied and its notification disposed before diff 2 is
        // touched. An unknown name throws mid-loop, which leaves earlier diffs applied and
        // disposed and later ones untouched.
        foreach (var n in notifications) n.Dispose();
    }

    /// <summary>
    /// A null stored version reads as 0, so callers always get a plain int.
    /// </summary>
    public int DataVersion => DataVersionInternal.Item ?? 0;

    /// <summary>
    /// Writes the version through the same diff path as synced data instead of setting
    /// _dataVersionInternal directly. The holder's Change does the work, and every notification it
    /// produces is disposed before this returns.
    /// </summary>
    public void SetVersion(int version)
    {
        // The (int?) cast gives the update the holder's own int? element type. The name string
        // must match the "DataVersionInternal" case in Change, or this throws ArgumentException.
        this.ChangeImmediate(new SyncDifferenceItem("DataVersionInternal", InventoryItemChangedArg.Update((int?) version)));
    }

    /// <summary>
    /// Each value follows the same three-member pattern. A private readonly holder is built with
    /// isThreadSafe: true, a public notify view serves readers, and an internal IChangeable view is
    /// what Reset and Change write through. All three members return the same object, so readers
    /// and writers share one holder.
    /// </summary>
    private readonly ItemHolder<int> _gold = new ItemHolder<int>(isThreadSafe: true);
    public INotifyItemChangedItem<int> Gold => this._gold;
    internal IChangeable<int> _Gold => this._gold;
    private readonly ItemHolder<int> _expeditionTicket = new ItemHolder<int>(isThreadSafe: true);
    public INotifyItemChangedItem<int> ExpeditionTicket => this._expeditionTicket;
    internal IChangeable<int> _ExpeditionTicket => this._expeditionTicket;
    /// <summary>
    /// DictionaryInventory fields hold keyed collections rather than one value. Their element
    /// types, Id included, must satisfy the IIdentifiable constraint of the As overloads that
    /// ToSyncResult calls.
    /// </summary>
    private readonly DictionaryInventory<Id> _equippedItemIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> EquippedItemIds => this._equippedItemIds;
    internal IChangeable<Id> _EquippedItemIds => this._equippedItemIds;
    /// <summary>
    /// Baggage and storehouse share the Item element type but are separate inventories, each
    /// reached only through its own name in the switches.
    /// </summary>
    private readonly DictionaryInventory<Item> _baggageItems = new DictionaryInventory<Item>(isThreadSafe: true);
    public INotifyItemChangedInventory<Item> BaggageItems => this._baggageItems;
    internal IChangeable<Item> _BaggageItems => this._baggageItems;
    private readonly DictionaryInventory<Item> _storehouseItems = new DictionaryInventory<Item>(isThreadSafe: true);
    public INotifyItemChangedInventory<Item> StorehouseItems => this._storehouseItems;
    internal IChangeable<Item> _StorehouseItems => this._storehouseItems;
    private readonly DictionaryInventory<Id> _purchasedExtendStorehouseCapacityProductMasterIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> PurchasedExtendStorehouseCapacityProductMasterIds => this._purchasedExtendStorehouseCapacityProductMasterIds;
    internal IChangeable<Id> _PurchasedExtendStorehouseCapacityProductMasterIds => this._purchasedExtendStorehouseCapacityProductMasterIds;
    /// <summary>
    /// Nullable holders like this one can carry null as a value, and ToSyncResult passes that null
    /// through unchanged.
    /// </summary>
    private readonly ItemHolder<int?> _latestSelectedCharacterId = new ItemHolder<int?>(isThreadSafe: true);
    public INotifyItemChangedItem<int?> LatestSelectedCharacterId => this._latestSelectedCharacterId;
    internal IChangeable<int?> _LatestSelectedCharacterId => this._latestSelectedCharacterId;
    private readonly DictionaryInventory<Id> _unlockedCharacterIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> UnlockedCharacterIds => this._unlockedCharacterIds;
    internal IChangeable<Id> _UnlockedCharacterIds => this._unlockedCharacterIds;
    private readonly ItemHolder<bool> _isDungeonSalvation = new ItemHolder<bool>(isThreadSafe: true);
    public INotifyItemChangedItem<bool> IsDungeonSalvation => this._isDungeonSalvation;
    internal IChangeable<bool> _IsDungeonSalvation => this._isDungeonSalvation;
    private readonly DictionaryInventory<ActionRecordDungeon> _dungeonRecords = new DictionaryInventory<ActionRecordDungeon>(isThreadSafe: true);
    public INotifyItemChangedInventory<ActionRecordDungeon> DungeonRecords => this._dungeonRecords;
    internal IChangeable<ActionRecordDungeon> _DungeonRecords => this._dungeonRecords;
    private readonly DictionaryInventory<GalleryAchievement> _galleryAchievements = new DictionaryInventory<GalleryAchievement>(isThreadSafe: true);
    public INotifyItemChangedInventory<GalleryAchievement> GalleryAchievements => this._galleryAchievements;
    internal IChangeable<GalleryAchievement> _GalleryAchievements => this._galleryAchievements;
    private readonly DictionaryInventory<ActionRecordExpedition> _expeditionRecords = new DictionaryInventory<ActionRecordExpedition>(isThreadSafe: true);
    public INotifyItemChangedInventory<ActionRecordExpedition> ExpeditionRecords => this._expeditionRecords;
    internal IChangeable<ActionRecordExpedition> _ExpeditionRecords => this._expeditionRecords;
    /// <summary>
    /// A single record-typed value: a Reset replaces it whole, while a diff goes through the
    /// holder's Change.
    /// </summary>
    private readonly ItemHolder<CurrentExpedition> _currentExpedition = new ItemHolder<CurrentExpedition>(isThreadSafe: true);
    public INotifyItemChangedItem<CurrentExpedition> CurrentExpedition => this._currentExpedition;
    internal IChangeable<CurrentExpedition> _CurrentExpedition => this._currentExpedition;
    private readonly ItemHolder<ExpeditionCompleteInstantlyLog> _expeditionCompleteInstantlyLog = new ItemHolder<ExpeditionCompleteInstantlyLog>(isThreadSafe: true);
    public INotifyItemChangedItem<ExpeditionCompleteInstantlyLog> ExpeditionCompleteInstantlyLog => this._expeditionCompleteInstantlyLog;
    internal IChangeable<ExpeditionCompleteInstantlyLog> _ExpeditionCompleteInstantlyLog => this._expeditionCompleteInstantlyLog;
    private readonly ItemHolder<int> _expeditionNetworkFailedCount = new ItemHolder<int>(isThreadSafe: true);
    public INotifyItemChangedItem<int> ExpeditionNetworkFailedCount => this._expeditionNetworkFailedCount;
    internal IChangeable<int> _ExpeditionNetworkFailedCount => this._expeditionNetworkFailedCount;
    private readonly ItemHolder<int> _expeditionValidationSuccessCount = new ItemHolder<int>(isThreadSafe: true);
    public INotifyItemChangedItem<int> ExpeditionValidationSuccessCount => this._expeditionValidationSuccessCount;
    internal IChangeable<int> _ExpeditionValidationSuccessCount => this._expeditionValidationSuccessCount;
    private readonly DictionaryInventory<ReadDrama> _readDramas = new DictionaryInventory<ReadDrama>(isThreadSafe: true);
    public INotifyItemChangedInventory<ReadDrama> ReadDramas => this._readDramas;
    internal IChangeable<ReadDrama> _ReadDramas => this._readDramas;
    private readonly DictionaryInventory<ReadTips> _readTips = new DictionaryInventory<ReadTips>(isThreadSafe: true);
    public INotifyItemChangedInventory<ReadTips> ReadTips => this._readTips;
    internal IChangeable<ReadTips> _ReadTips => this._readTips;
    private readonly ItemHolder<bool> _isOpeningRead = new ItemHolder<bool>(isThreadSafe: true);
    public INotifyItemChangedItem<bool> IsOpeningRead => this._isOpeningRead;
    internal IChangeable<bool> _IsOpeningRead => this._isOpeningRead;
    private readonly ItemHolder<bool> _isEndingRead = new ItemHolder<bool>(isThreadSafe: true);
    public INotifyItemChangedItem<bool> IsEndingRead => this._isEndingRead;
    internal IChangeable<bool> _IsEndingRead => this._isEndingRead;
    private readonly ItemHolder<bool> _isAchievedTimeAttack = new ItemHolder<bool>(isThreadSafe: true);
    public INotifyItemChangedItem<bool> IsAchievedTimeAttack => this._isAchievedTimeAttack;
    internal IChangeable<bool> _IsAchievedTimeAttack => this._isAchievedTimeAttack;
    private readonly DictionaryInventory<Id> _purchasedShopMasterIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> PurchasedShopMasterIds => this._purchasedShopMasterIds;
    internal IChangeable<Id> _PurchasedShopMasterIds => this._purchasedShopMasterIds;
    private readonly DictionaryInventory<Id> _shopLineupIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> ShopLineupIds => this._shopLineupIds;
    internal IChangeable<Id> _ShopLineupIds => this._shopLineupIds;
    private readonly DictionaryInventory<Id> _dungeonLineupIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> DungeonLineupIds => this._dungeonLineupIds;
    internal IChangeable<Id> _DungeonLineupIds => this._dungeonLineupIds;
    private readonly ItemHolder<bool> _isAcquiredBread = new ItemHolder<bool>(isThreadSafe: true);
    public INotifyItemChangedItem<bool> IsAcquiredBread => this._isAcquiredBread;
    internal IChangeable<bool> _IsAcquiredBread => this._isAcquiredBread;
    private readonly ItemHolder<bool> _isHideAdBanner = new ItemHolder<bool>(isThreadSafe: true);
    public INotifyItemChangedItem<bool> IsHideAdBanner => this._isHideAdBanner;
    internal IChangeable<bool> _IsHideAdBanner => this._isHideAdBanner;
    private readonly DictionaryInventory<Id> _openedDungeonRewardGiftIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> OpenedDungeonRewardGiftIds => this._openedDungeonRewardGiftIds;
    internal IChangeable<Id> _OpenedDungeonRewardGiftIds => this._openedDungeonRewardGiftIds;
    private readonly DictionaryInventory<Id> _openedOneTimeGiftIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> OpenedOneTimeGiftIds => this._openedOneTimeGiftIds;
    internal IChangeable<Id> _OpenedOneTimeGiftIds => this._openedOneTimeGiftIds;
    private readonly DictionaryInventory<Id> _openedGalleryGiftIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> OpenedGalleryGiftIds => this._openedGalleryGiftIds;
    internal IChangeable<Id> _OpenedGalleryGiftIds => this._openedGalleryGiftIds;
    /// <summary>
    /// A single DateTimeOffset rather than a collection, so ToSyncResult reads it through the
    /// single-value As overload.
    /// </summary>
    private readonly ItemHolder<System.DateTimeOffset> _openedDailyGiftDateTime = new ItemHolder<System.DateTimeOffset>(isThreadSafe: true);
    public INotifyItemChangedItem<System.DateTimeOffset> OpenedDailyGiftDateTime => this._openedDailyGiftDateTime;
    internal IChangeable<System.DateTimeOffset> _OpenedDailyGiftDateTime => this._openedDailyGiftDateTime;
    private readonly ItemHolder<int> _totalDungeonPlayTimeSeconds = new ItemHolder<int>(isThreadSafe: true);
    public INotifyItemChangedItem<int> TotalDungeonPlayTimeSeconds => this._totalDungeonPlayTimeSeconds;
    internal IChangeable<int> _TotalDungeonPlayTimeSeconds => this._totalDungeonPlayTimeSeconds;
    private readonly ItemHolder<bool?> _isAcquiredTrophy = new ItemHolder<bool?>(isThreadSafe: true);
    public INotifyItemChangedItem<bool?> IsAcquiredTrophy => this._isAcquiredTrophy;
    internal IChangeable<bool?> _IsAcquiredTrophy => this._isAcquiredTrophy;
    private readonly ItemHolder<bool?> _isBoosting = new ItemHolder<bool?>(isThreadSafe: true);
    public INotifyItemChangedItem<bool?> IsBoosting => this._isBoosting;
    internal IChangeable<bool?> _IsBoosting => this._isBoosting;
    private readonly ItemHolder<bool?> _purchasedBoostItem = new ItemHolder<bool?>(isThreadSafe: true);
    public INotifyItemChangedItem<bool?> PurchasedBoostItem => this._purchasedBoostItem;
    internal IChangeable<bool?> _PurchasedBoostItem => this._purchasedBoostItem;
    private readonly ItemHolder<bool?> _isReviewed = new ItemHolder<bool?>(isThreadSafe: true);
    public INotifyItemChangedItem<bool?> IsReviewed => this._isReviewed;
    internal IChangeable<bool?> _IsReviewed => this._isReviewed;
    private readonly ItemHolder<int?> _medal = new ItemHolder<int?>(isThreadSafe: true);
    public INotifyItemChangedItem<int?> Medal => this._medal;
    internal IChangeable<int?> _Medal => this._medal;
    private readonly DictionaryInventory<AdWatchedDateTime> _adWatchedDateTimes = new DictionaryInventory<AdWatchedDateTime>(isThreadSafe: true);
    public INotifyItemChangedInventory<AdWatchedDateTime> AdWatchedDateTimes => this._adWatchedDateTimes;
    internal IChangeable<AdWatchedDateTime> _AdWatchedDateTimes => this._adWatchedDateTimes;
    private readonly DictionaryInventory<EquippedHeadgear> _equippedHeadgears = new DictionaryInventory<EquippedHeadgear>(isThreadSafe: true);
    public INotifyItemChangedInventory<EquippedHeadgear> EquippedHeadgears => this._equippedHeadgears;
    internal IChangeable<EquippedHeadgear> _EquippedHeadgears => this._equippedHeadgears;
    private readonly DictionaryInventory<Id> _acquiredItemIds = new DictionaryInventory<Id>(isThreadSafe: true);
    public INotifyItemChangedInventory<Id> AcquiredItemIds => this._acquiredItemIds;
    internal IChangeable<Id> _AcquiredItemIds => this._acquiredItemIds;
    /// <summary>
    /// Same element type as _adWatchedDateTimes but a separate inventory with its own name in every
    /// switch, so a diff or reset for one never touches the other.
    /// </summary>
    private readonly DictionaryInventory<AdWatchedDateTime> _adWatchedDateTimesInDungeon = new DictionaryInventory<AdWatchedDateTime>(isThreadSafe: true);
    public INotifyItemChangedInventory<AdWatchedDateTime> AdWatchedDateTimesInDungeon => this._adWatchedDateTimesInDungeon;
    internal IChangeable<AdWatchedDateTime> _AdWatchedDateTimesInDungeon => this._adWatchedDateTimesInDungeon;
    private readonly ItemHolder<int?> _purchasedExpeditionTicket = new ItemHolder<int?>(isThreadSafe: true);
    public INotifyItemChangedItem<int?> PurchasedExpeditionTicket => this._purchasedExpeditionTicket;
    internal IChangeable<int?> _PurchasedExpeditionTicket => this._purchasedExpeditionTicket;
    private readonly DictionaryInventory<FavoriteMonster> _favoriteMonsters = new DictionaryInventory<FavoriteMonster>(isThreadSafe: true);
    public INotifyItemChangedInventory<FavoriteMonster> FavoriteMonsters => this._favoriteMonsters;
    internal IChangeable<FavoriteMonster> _FavoriteMonsters => this._favoriteMonsters;
    /// <summary>
    /// Backs DataVersion and SetVersion. It is listed in every switch like the other values, so a
    /// Reset from a SyncResult or SyncDataItem also replaces the version.
    /// </summary>
    private readonly ItemHolder<int?> _dataVersionInternal = new ItemHolder<int?>(isThreadSafe: true);
    public INotifyItemChangedItem<int?> DataVersionInternal => this._dataVersionInternal;
    internal IChangeable<int?> _DataVersionInternal => this._dataVersionInternal;

    /// <summary>
    /// Replaces every value from one SyncResult. Each holder's Reset is called while the array is
    /// built, in field order, and the disposables are disposed only afterwards, so every Reset call
    /// has run before the first disposal. If a Reset throws partway, earlier holders stay reset and
    /// nothing is disposed.
    /// </summary>
    public void Reset(SyncResult sync)
    {
        // Keep this list in step with the fields, because a holder left out here keeps its old
        // value across a full reset.
        var notifications = new ActionDisposable[]
        {
            this._Gold.Reset(sync.Gold, true),
            this._ExpeditionTicket.Reset(sync.ExpeditionTicket, true),
            this._EquippedItemIds.Reset(sync.EquippedItemIds, true),
            this._BaggageItems.Reset(sync.BaggageItems, true),
            this._StorehouseItems.Reset(sync.StorehouseItems, true),
            this._PurchasedExtendStorehouseCapacityProductMasterIds.Reset(sync.PurchasedExtendStorehouseCapacityProductMasterIds, true),
            this._LatestSelectedCharacterId.Reset(sync.LatestSelectedCharacterId, true),
            this._UnlockedCharacterIds.Reset(sync.UnlockedCharacterIds, true),
            this._IsDungeonSalvation.Reset(sync.IsDungeonSalvation, true),
            this._DungeonRecords.Reset(sync.DungeonRecords, true),
            this._GalleryAchievements.Reset(sync.GalleryAchievements, true),
            this._ExpeditionRecords.Reset(sync.ExpeditionRecords, true),
            this._CurrentExpedition.Reset(sync.CurrentExpedition, true),
            this._ExpeditionCompleteInstantlyLog.Reset(sync.ExpeditionCompleteInstantlyLog, true),
            this._ExpeditionNetworkFailedCount.Reset(sync.ExpeditionNetworkFailedCount, true),
            this._ExpeditionValidationSuccessCount.Reset(sync.ExpeditionValidationSuccessCount, true),
            this._ReadDramas.Reset(sync.ReadDramas, true),
            this._ReadTips.Reset(sync.ReadTips, true),
            this._IsOpeningRead.Reset(sync.IsOpeningRead, true),
            this._IsEndingRead.Reset(sync.IsEndingRead, true),
            this._IsAchievedTimeAttack.Reset(sync.IsAchievedTimeAttack, true),
            this._PurchasedShopMasterIds.Reset(sync.PurchasedShopMasterIds, true),
            this._ShopLineupIds.Reset(sync.ShopLineupIds, true),
            this._DungeonLineupIds.Reset(sync.DungeonLineupIds, true),
            this._IsAcquiredBread.Reset(sync.IsAcquiredBread, true),
            this._IsHideAdBanner.Reset(sync.IsHideAdBanner, true),
            this._OpenedDungeonRewardGiftIds.Reset(sync.OpenedDungeonRewardGiftIds, true),
            this._OpenedOneTimeGiftIds.Reset(sync.OpenedOneTimeGiftIds, true),
            this._OpenedGalleryGiftIds.Reset(sync.OpenedGalleryGiftIds, true),
            this._OpenedDailyGiftDateTime.Reset(sync.OpenedDailyGiftDateTime, true),
            this._TotalDungeonPlayTimeSeconds.Reset(sync.TotalDungeonPlayTimeSeconds, true),
            this._IsAcquiredTrophy.Reset(sync.IsAcquiredTrophy, true),
            this._IsBoosting.Reset(sync.IsBoosting, true),
            this._PurchasedBoostItem.Reset(sync.PurchasedBoostItem, true),
            this._IsReviewed.Reset(sync.IsReviewed, true),
            this._Medal.Reset(sync.Medal, true),
            this._AdWatchedDateTimes.Reset(sync.AdWatchedDateTimes, true),
            this._EquippedHeadgears.Reset(sync.EquippedHeadgears, true),
            this._AcquiredItemIds.Reset(sync.AcquiredItemIds, true),
            this._AdWatchedDateTimesInDungeon.Reset(sync.AdWatchedDateTimesInDungeon, true),
            this._PurchasedExpeditionTicket.Reset(sync.PurchasedExpeditionTicket, true),
            this._FavoriteMonsters.Reset(sync.FavoriteMonsters, true),
            this._DataVersionInternal.Reset(sync.DataVersionInternal, true),
        };
        // Disposal follows the same order as the resets above.
        foreach (var n in notifications)
        {
            // A null disposable marks a holder that reported no change, the same case Notified
            // filters out, so it is skipped rather than disposed.
            if (!n.IsNull) n.Dispose();
        }
    }

    /// <summary>
    /// Looks up a holder by enum member and returns it as IChangeable&lt;T&gt;. The as casts run on
    /// the public views, whose objects are the holders themselves. When the holder does not
    /// implement IChangeable&lt;T&gt; for the requested T, as yields null rather than throwing, so
    /// callers must pass the matching element type.
    /// </summary>
    internal IChangeable<T> GetChangeable<T>(SyncRepositoryProperties prop)
    {
        switch (prop)
        {
        // Each case returns the very object that backs the matching field, so changes made through
        // the result are seen by every view of it.
        case SyncRepositoryProperties.Gold: return this.Gold as IChangeable<T>;
        case SyncRepositoryProperties.ExpeditionTicket: return this.ExpeditionTicket as IChangeable<T>;
        case SyncRepositoryProperties.EquippedItemIds: return this.EquippedItemIds as IChangeable<T>;
        case SyncRepositoryProperties.BaggageItems: return this.BaggageItems as IChangeable<T>;
        case SyncRepositoryProperties.StorehouseItems: return this.StorehouseItems as IChangeable<T>;
        case SyncRepositoryProperties.PurchasedExtendStorehouseCapacityProductMasterIds: return this.PurchasedExtendStorehouseCapacityProductMasterIds as IChangeable<T>;
        case SyncRepositoryProperties.LatestSelectedCharacterId: return this.LatestSelectedCharacterId as IChangeable<T>;
        case SyncRepositoryProperties.UnlockedCharacterIds: return this.UnlockedCharacterIds as IChangeable<T>;
        case SyncRepositoryProperties.IsDungeonSalvation: return this.IsDungeonSalvation as IChangeable<T>;
        case SyncRepositoryProperties.DungeonRecords: return this.DungeonRecords as IChangeable<T>;
        case SyncRepositoryProperties.GalleryAchievements: return this.GalleryAchievements as IChangeable<T>;
        case SyncRepositoryProperties.ExpeditionRecords: return this.ExpeditionRecords as IChangeable<T>;
        case SyncRepositoryProperties.CurrentExpedition: return this.CurrentExpedition as IChangeable<T>;
        case SyncRepositoryProperties.ExpeditionCompleteInstantlyLog: return this.ExpeditionCompleteInstantlyLog as IChangeable<T>;
        case SyncRepositoryProperties.ExpeditionNetworkFailedCount: return this.ExpeditionNetworkFailedCount as IChangeable<T>;
        case SyncRepositoryProperties.ExpeditionValidationSuccessCount: return this.ExpeditionValidationSuccessCount as IChangeable<T>;
        case SyncRepositoryProperties.ReadDramas: return this.ReadDramas as IChangeable<T>;
        case SyncRepositoryProperties.ReadTips: return this.ReadTips as IChangeable<T>;
        case SyncRepositoryProperties.IsOpeningRead: return this.IsOpeningRead as IChangeable<T>;
        case SyncRepositoryProperties.IsEndingRead: return this.IsEndingRead as IChangeable<T>;
        case SyncRepositoryProperties.IsAchievedTimeAttack: return this.IsAchievedTimeAttack as IChangeable<T>;
        case SyncRepositoryProperties.PurchasedShopMasterIds: return this.PurchasedShopMasterIds as IChangeable<T>;
        case SyncRepositoryProperties.ShopLineupIds: return this.ShopLineupIds as IChangeable<T>;
        case SyncRepositoryProperties.DungeonLineupIds: return this.DungeonLineupIds as IChangeable<T>;
        case SyncRepositoryProperties.IsAcquiredBread: return this.IsAcquiredBread as IChangeable<T>;
        case SyncRepositoryProperties.IsHideAdBanner: return this.IsHideAdBanner as IChangeable<T>;
        case SyncRepositoryProperties.OpenedDungeonRewardGiftIds: return this.OpenedDungeonRewardGiftIds as IChangeable<T>;
        case SyncRepositoryProperties.OpenedOneTimeGiftIds: return this.OpenedOneTimeGiftIds as IChangeable<T>;
        case SyncRepositoryProperties.OpenedGalleryGiftIds: return this.OpenedGalleryGiftIds as IChangeable<T>;
        case SyncRepositoryProperties.OpenedDailyGiftDateTime: return this.OpenedDailyGiftDateTime as IChangeable<T>;
        case SyncRepositoryProperties.TotalDungeonPlayTimeSeconds: return this.TotalDungeonPlayTimeSeconds as IChangeable<T>;
        case SyncRepositoryProperties.IsAcquiredTrophy: return this.IsAcquiredTrophy as IChangeable<T>;
        case SyncRepositoryProperties.IsBoosting: return this.IsBoosting as IChangeable<T>;
        case SyncRepositoryProperties.PurchasedBoostItem: return this.PurchasedBoostItem as IChangeable<T>;
        case SyncRepositoryProperties.IsReviewed: return this.IsReviewed as IChangeable<T>;
        case SyncRepositoryProperties.Medal: return this.Medal as IChangeable<T>;
        case SyncRepositoryProperties.AdWatchedDateTimes: return this.AdWatchedDateTimes as IChangeable<T>;
        case SyncRepositoryProperties.EquippedHeadgears: return this.EquippedHeadgears as IChangeable<T>;
        case SyncRepositoryProperties.AcquiredItemIds: return this.AcquiredItemIds as IChangeable<T>;
        case SyncRepositoryProperties.AdWatchedDateTimesInDungeon: return this.AdWatchedDateTimesInDungeon as IChangeable<T>;
        case SyncRepositoryProperties.PurchasedExpeditionTicket: return this.PurchasedExpeditionTicket as IChangeable<T>;
        case SyncRepositoryProperties.FavoriteMonsters: return this.FavoriteMonsters as IChangeable<T>;
        case SyncRepositoryProperties.DataVersionInternal: return this.DataVersionInternal as IChangeable<T>;
        // An enum value without a case here throws a bare Exception with no message, unlike the
        // ArgumentException thrown by the name switches.
        default: throw new System.Exception();
        }
    }

    /// <summary>
    /// Routes one diff by its PropertyName string. The comparison is exact and case-sensitive, so
    /// "gold" would not match "Gold". The holder's Change does the work, and its result array is
    /// returned as is, which can be empty.
    /// </summary>
    private ActionDisposable[] Change(SyncDifferenceItem diff)
    {
        switch (diff.PropertyName)
        {
        case "Gold": return this._Gold.Change(diff.Difference);
        case "ExpeditionTicket": return this._ExpeditionTicket.Change(diff.Difference);
        case "EquippedItemIds": return this._EquippedItemIds.Change(diff.Difference);
        case "BaggageItems": return this._BaggageItems.Change(diff.Difference);
        case "StorehouseItems": return this._StorehouseItems.Change(diff.Difference);
        case "PurchasedExtendStorehouseCapacityProductMasterIds": return this._PurchasedExtendStorehouseCapacityProductMasterIds.Change(diff.Difference);
        case "LatestSelectedCharacterId": return this._LatestSelectedCharacterId.Change(diff.Difference);
        case "UnlockedCharacterIds": return this._UnlockedCharacterIds.Change(diff.Difference);
        case "IsDungeonSalvation": return this._IsDungeonSalvation.Change(diff.Difference);
        case "DungeonRecords": return this._DungeonRecords.Change(diff.Difference);
        case "GalleryAchievements": return this._GalleryAchievements.Change(diff.Difference);
        case "ExpeditionRecords": return this._ExpeditionRecords.Change(diff.Difference);
        case "CurrentExpedition": return this._CurrentExpedition.Change(diff.Difference);
        case "ExpeditionCompleteInstantlyLog": return this._ExpeditionCompleteInstantlyLog.Change(diff.Difference);
        case "ExpeditionNetworkFailedCount": return this._ExpeditionNetworkFailedCount.Change(diff.Difference);
        case "ExpeditionValidationSuccessCount": return this._ExpeditionValidationSuccessCount.Change(diff.Difference);
        case "ReadDramas": return this._ReadDramas.Change(diff.Difference);
        case "ReadTips": return this._ReadTips.Change(diff.Difference);
        case "IsOpeningRead": return this._IsOpeningRead.Change(diff.Difference);
        case "IsEndingRead": return this._IsEndingRead.Change(diff.Difference);
        case "IsAchievedTimeAttack": return this._IsAchievedTimeAttack.Change(diff.Difference);
        case "PurchasedShopMasterIds": return this._PurchasedShopMasterIds.Change(diff.Difference);
        case "ShopLineupIds": return this._ShopLineupIds.Change(diff.Difference);
        case "DungeonLineupIds": return this._DungeonLineupIds.Change(diff.Difference);
        case "IsAcquiredBread": return this._IsAcquiredBread.Change(diff.Difference);
        case "IsHideAdBanner": return this._IsHideAdBanner.Change(diff.Difference);
        case "OpenedDungeonRewardGiftIds": return this._OpenedDungeonRewardGiftIds.Change(diff.Difference);
        case "OpenedOneTimeGiftIds": return this._OpenedOneTimeGiftIds.Change(diff.Difference);
        case "OpenedGalleryGiftIds": return this._OpenedGalleryGiftIds.Change(diff.Difference);
        case "OpenedDailyGiftDateTime": return this._OpenedDailyGiftDateTime.Change(diff.Difference);
        case "TotalDungeonPlayTimeSeconds": return this._TotalDungeonPlayTimeSeconds.Change(diff.Difference);
        case "IsAcquiredTrophy": return this._IsAcquiredTrophy.Change(diff.Difference);
        case "IsBoosting": return this._IsBoosting.Change(diff.Difference);
        case "PurchasedBoostItem": return this._PurchasedBoostItem.Change(diff.Difference);
        case "IsReviewed": return this._IsReviewed.Change(diff.Difference);
        case "Medal": return this._Medal.Change(diff.Difference);
        case "AdWatchedDateTimes": return this._AdWatchedDateTimes.Change(diff.Difference);
        case "EquippedHeadgears": return this._EquippedHeadgears.Change(diff.Difference);
        case "AcquiredItemIds": return this._AcquiredItemIds.Change(diff.Difference);
        case "AdWatchedDateTimesInDungeon": return this._AdWatchedDateTimesInDungeon.Change(diff.Difference);
        case "PurchasedExpeditionTicket": return this._PurchasedExpeditionTicket.Change(diff.Difference);
        case "FavoriteMonsters": return this._FavoriteMonsters.Change(diff.Difference);
        case "DataVersionInternal": return this._DataVersionInternal.Change(diff.Difference);
        // Throwing here, before any holder is touched, leaves the repository unchanged for this
        // diff.
        default: throw new System.ArgumentException(diff.PropertyName + " property is not found.");
        }
    }
    /// <summary>
    /// An iterator: each diff is applied only when the caller moves to it, so a partly enumerated
    /// sequence leaves later diffs unapplied. For input [Gold, Medal] where the Medal change comes
    /// back empty, the caller gets a single notification, for Gold.
    /// </summary>
    internal IEnumerable<SyncNotification> Change(IEnumerable<SyncDifferenceItem> diffs)
    {
        foreach (var diff in diffs)
        {
            var changes = this.Change(diff);
            // Empty arrays are dropped so that callers see only diffs that changed something.
            if (changes.Length != 0) yield return new SyncNotification(diff.PropertyName, changes);
        }
    }

    /// <summary>
    /// Applies a whole replacement value from a SyncDataItem through the holders' Reset. Unknown
    /// property names throw ArgumentException, just as diffs do.
    /// </summary>
    internal ActionDisposable[] Reset(SyncDataItem reset)
    {
        // Mirrors the diff switch name for name. Each case calls Reset with the whole value from
        // reset.Item, then uses Notified to wrap the single disposable into the same array shape
        // that Change returns.
        switch (reset.PropertyName)
        {
        case "Gold": return this.Notified(this._Gold.Reset(reset.Item, true));
        case "ExpeditionTicket": return this.Notified(this._ExpeditionTicket.Reset(reset.Item, true));
        case "EquippedItemIds": return this.Notified(this._EquippedItemIds.Reset(reset.Item, true));
        case "BaggageItems": return this.Notified(this._BaggageItems.Reset(reset.Item, true));
        case "StorehouseItems": return this.Notified(this._StorehouseItems.Reset(reset.Item, true));
        case "PurchasedExtendStorehouseCapacityProductMasterIds": return this.Notified(this._PurchasedExtendStorehouseCapacityProductMasterIds.Reset(reset.Item, true));
        case "LatestSelectedCharacterId": return this.Notified(this._LatestSelectedCharacterId.Reset(reset.Item, true));
        case "UnlockedCharacterIds": return this.Notified(this._UnlockedCharacterIds.Reset(reset.Item, true));
        case "IsDungeonSalvation": return this.Notified(this._IsDungeonSalvation.Reset(reset.Item, true));
        case "DungeonRecords": return this.Notified(this._DungeonRecords.Reset(reset.Item, true));
        case "GalleryAchievements": return this.Notified(this._GalleryAchievements.Reset(reset.Item, true));
        case "ExpeditionRecords": return this.Notified(this._ExpeditionRecords.Reset(reset.Item, true));
        case "CurrentExpedition": return this.Notified(this._CurrentExpedition.Reset(reset.Item, true));
        case "ExpeditionCompleteInstantlyLog": return this.Notified(this._ExpeditionCompleteInstantlyLog.Reset(reset.Item, true));
        case "ExpeditionNetworkFailedCount": return this.Notified(this._ExpeditionNetworkFailedCount.Reset(reset.Item, true));
        case "ExpeditionValidationSuccessCount": return this.Notified(this._ExpeditionValidationSuccessCount.Reset(reset.Item, true));
        case "ReadDramas": return this.Notified(this._ReadDramas.Reset(reset.Item, true));
        case "ReadTips": return this.Notified(this._ReadTips.Reset(reset.Item, true));
        case "IsOpeningRead": return this.Notified(this._IsOpeningRead.Reset(reset.Item, true));
        case "IsEndingRead": return this.Notified(this._IsEndingRead.Reset(reset.Item, true));
        case "IsAchievedTimeAttack": return this.Notified(this._IsAchievedTimeAttack.Reset(reset.Item, true));
        case "PurchasedShopMasterIds": return this.Notified(this._PurchasedShopMasterIds.Reset(reset.Item, true));
        case "ShopLineupIds": return this.Notified(this._ShopLineupIds.Reset(reset.Item, true));
        case "DungeonLineupIds": return this.Notified(this._DungeonLineupIds.Reset(reset.Item, true));
        case "IsAcquiredBread": return this.Notified(this._IsAcquiredBread.Reset(reset.Item, true));
        case "IsHideAdBanner": return this.Notified(this._IsHideAdBanner.Reset(reset.Item, true));
        case "OpenedDungeonRewardGiftIds": return this.Notified(this._OpenedDungeonRewardGiftIds.Reset(reset.Item, true));
        case "OpenedOneTimeGiftIds": return this.Notified(this._OpenedOneTimeGiftIds.Reset(reset.Item, true));
        case "OpenedGalleryGiftIds": return this.Notified(this._OpenedGalleryGiftIds.Reset(reset.Item, true));
        case "OpenedDailyGiftDateTime": return this.Notified(this._OpenedDailyGiftDateTime.Reset(reset.Item, true));
        case "TotalDungeonPlayTimeSeconds": return this.Notified(this._TotalDungeonPlayTimeSeconds.Reset(reset.Item, true));
        case "IsAcquiredTrophy": return this.Notified(this._IsAcquiredTrophy.Reset(reset.Item, true));
        case "IsBoosting": return this.Notified(this._IsBoosting.Reset(reset.Item, true));
        case "PurchasedBoostItem": return this.Notified(this._PurchasedBoostItem.Reset(reset.Item, true));
        case "IsReviewed": return this.Notified(this._IsReviewed.Reset(reset.Item, true));
        case "Medal": return this.Notified(this._Medal.Reset(reset.Item, true));
        case "AdWatchedDateTimes": return this.Notified(this._AdWatchedDateTimes.Reset(reset.Item, true));
        case "EquippedHeadgears": return this.Notified(this._EquippedHeadgears.Reset(reset.Item, true));
        case "AcquiredItemIds": return this.Notified(this._AcquiredItemIds.Reset(reset.Item, true));
        case "AdWatchedDateTimesInDungeon": return this.Notified(this._AdWatchedDateTimesInDungeon.Reset(reset.Item, true));
        case "PurchasedExpeditionTicket": return this.Notified(this._PurchasedExpeditionTicket.Reset(reset.Item, true));
        case "FavoriteMonsters": return this.Notified(this._FavoriteMonsters.Reset(reset.Item, true));
        case "DataVersionInternal": return this.Notified(this._DataVersionInternal.Reset(reset.Item, true));
        // As in the diff switch, an unknown name throws before any holder is reset.
        default: throw new System.ArgumentException(reset.PropertyName + " property is not found.");
        }
    }
    /// <summary>
    /// A holder's Reset gives a null disposable where nothing changed; that counts as no change.
    /// </summary>
    private ActionDisposable[] Notified(ActionDisposable reset) => reset.IsNull ? new ActionDisposable[0] : new[] { reset };
    /// <summary>
    /// Lazy in the same way as the diff sequence: each item is reset only when enumeration reaches
    /// it. Items whose Reset reported no change yield nothing, and enumerating twice resets every
    /// item again.
    /// </summary>
    internal IEnumerable<SyncNotification> Reset(IEnumerable<SyncDataItem> resets)
    {
        foreach (var reset in resets)
        {
            // An unknown name throws ArgumentException here, ending the enumeration with earlier
            // items already reset.
            var changes = this.Reset(reset);
            if (changes.Length != 0) yield return new SyncNotification(reset.PropertyName, changes);
        }
    }

    /// <summary>
    /// Builds a SyncResult from the current values. An As overload is picked per argument by its
    /// static type: single-value views give their current Item, and inventories give a new array of
    /// their items.
    /// </summary>
    public SyncResult ToSyncResult()
    {
        // Every argument is named, so this list need not follow the SyncResult constructor's
        // parameter order, but it must cover each value that should round-trip through
        // Reset(SyncResult).
        return new SyncResult(
            Gold: this.As(this.Gold),
            ExpeditionTicket: this.As(this.ExpeditionTicket),
            EquippedItemIds: this.As(this.EquippedItemIds),
            BaggageItems: this.As(this.BaggageItems),
            StorehouseItems: this.As(this.StorehouseItems),
            PurchasedExtendStorehouseCapacityProductMasterIds: this.As(this.PurchasedExtendStorehouseCapacityProductMasterIds),
            LatestSelectedCharacterId: this.As(this.LatestSelectedCharacterId),
            UnlockedCharacterIds: this.As(this.UnlockedCharacterIds),
            IsDungeonSalvation: this.As(this.IsDungeonSalvation),
            DungeonRecords: this.As(this.DungeonRecords),
            GalleryAchievements: this.As(this.GalleryAchievements),
            ExpeditionRecords: this.As(this.ExpeditionRecords),
            CurrentExpedition: this.As(this.CurrentExpedition),
            ExpeditionCompleteInstantlyLog: this.As(this.ExpeditionCompleteInstantlyLog),
            ExpeditionNetworkFailedCount: this.As(this.ExpeditionNetworkFailedCount),
            ExpeditionValidationSuccessCount: this.As(this.ExpeditionValidationSuccessCount),
            ReadDramas: this.As(this.ReadDramas),
            ReadTips: this.As(this.ReadTips),
            IsOpeningRead: this.As(this.IsOpeningRead),
            IsEndingRead: this.As(this.IsEndingRead),
            IsAchievedTimeAttack: this.As(this.IsAchievedTimeAttack),
            PurchasedShopMasterIds: this.As(this.PurchasedShopMasterIds),
            ShopLineupIds: this.As(this.ShopLineupIds),
            DungeonLineupIds: this.As(this.DungeonLineupIds),
            IsAcquiredBread: this.As(this.IsAcquiredBread),
            IsHideAdBanner: this.As(this.IsHideAdBanner),
            OpenedDungeonRewardGiftIds: this.As(this.OpenedDungeonRewardGiftIds),
            OpenedOneTimeGiftIds: this.As(this.OpenedOneTimeGiftIds),
            OpenedGalleryGiftIds: this.As(this.OpenedGalleryGiftIds),
            OpenedDailyGiftDateTime: this.As(this.OpenedDailyGiftDateTime),
            TotalDungeonPlayTimeSeconds: this.As(this.TotalDungeonPlayTimeSeconds),
            IsAcquiredTrophy: this.As(this.IsAcquiredTrophy),
            IsBoosting: this.As(this.IsBoosting),
            PurchasedBoostItem: this.As(this.PurchasedBoostItem),
            IsReviewed: this.As(this.IsReviewed),
            Medal: this.As(this.Medal),
            AdWatchedDateTimes: this.As(this.AdWatchedDateTimes),
            EquippedHeadgears: this.As(this.EquippedHeadgears),
            AcquiredItemIds: this.As(this.AcquiredItemIds),
            AdWatchedDateTimesInDungeon: this.As(this.AdWatchedDateTimesInDungeon),
            PurchasedExpeditionTicket: this.As(this.PurchasedExpeditionTicket),
            FavoriteMonsters: this.As(this.FavoriteMonsters),
            DataVersionInternal: this.As(this.DataVersionInternal));
    }

    /// <summary>
    /// Returns the holder's current Item, which can be null for the nullable holders.
    /// </summary>
    private T As<T>(INotifyItemChangedItem<T> holder) => holder.Item;
    private T[] As<T>(INotifyItemChanged<T> view) where T : IIdentifiable => new T[0];
    /// <summary>
    /// The null-conditional operators guard both the inventory and its Items, so a null at either
    /// step gives a null array instead of an exception. Otherwise ToArray builds a new array, which
    /// later adds or removes in the inventory do not change.
    /// </summary>
    private T[] As<T>(INotifyItemChangedInventory<T> inventory) where T : IIdentifiable => inventory?.Items?.ToArray();
}
}
