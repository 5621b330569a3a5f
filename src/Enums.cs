/*
 * Enumerations shared by the masters and records, several with explicit numbers. The shop,
 * document and interruption kinds serve as discriminator tags whose values are cast into the type
 * registrations, so changing one of those numbers changes the registered tag too.
 */
namespace BrateVo.DotRike
{
    /// <summary>
    /// Numbers are explicit and not contiguous, so a new member needs its own number chosen rather
    /// than the next free one.
    /// </summary>
    public enum OptionMenuType
    {
        SoundSetting = 2,
        SocialSignin = 3,
        PushNotification = 4,
        Support = 5,
        Opening = 7,
        SelectLanguage = 9,
        Restore = 10,
        OpenUrl = 12,
        PrivacyPolicy = 15,
    }

    /// <summary>
    /// Medal's value 1 is the tag that ShopMasterMedal registers under.
    /// </summary>
    public enum ShopMasterType
    {
        Gold = 0,
        Medal = 1,
        Charge = 2,
    }

    public enum DungeonShopPriceType
    {
        Medal = 0,
        Free = 1,
        Charge = 2,
    }

    public enum PriceType
    {
        Unknown = 0,
        Gold = 1,
        Medal = 2,
    }

    /// <summary>
    /// No member at 0, the value the base record reports as having no kind of its own.
    /// </summary>
    public enum CharacterInterruptionDataType
    {
        PlayerInterruptionData = 1,
        EnemyInterruptionData = 2,
    }

    /// <summary>
    /// No member at 0, the value the base record reports as having no tag of its own.
    /// </summary>
    public enum DocumentItemType
    {
        Text = 1,
        Header = 2,
        OpenUrlButton = 3,
    }

    /// <summary>
    /// Members without numbers take 0, 1, 2 in declaration order, so inserting one shifts the
    /// values of all that follow.
    /// </summary>
    public enum ChargeShopProductType
    {
        Character,
        HeadgearPack,
        Other,
    }

    public enum UnlockConditionType
    {
        Paid,
        Dungeon,
    }

    public enum DungeonType
    {
        Normal,
        TimeAttack,
        Tutorial,
        Puzzle,
        BossRush,
    }

    public enum DungeonResultType
    {
        GameClear,
        GameOver,
        EscapeWithAllItems,
        EscapeWithOnlyEquipments,
        EscapeWithOnlyWeaponAndShield,
    }

    public enum ItemCategoryType
    {
        Weapon,
        Shield,
    }

    public enum StrategyType
    {
        Normal,
    }

    public enum SellingType
    {
        Anytime,
    }

    public enum LanguageCode
    {
        Undefined,
    }

    public enum Dir
    {
        N,
    }

    public enum DungeonUnidentifiableItemType
    {
        None,
    }

    public enum ProductType
    {
        Consumable,
    }

    public enum SkillType
    {
    }

    public enum ClientPlatformType
    {
    }

    public enum FacialType
    {
    }

    public enum DungeonAchievementType
    {
    }
}
