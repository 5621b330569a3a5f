/*
 * Defines the option menu entries as a tagged family: an abstract OptionMenu holding Title, and
 * nine concrete children that each report their kind through Discriminator. Six children carry
 * only the title, OptionMenuOpenUrl and OptionMenuPrivacyPolicy add Url, and OptionMenuSupport
 * adds FaqItems. Each type's static constructor registers its field layout with TypeRepository.
 * The base lists every child, and each child gives a factory plus the integer of its Discriminator
 * tag. Field values move through the explicit IRecordAccessor and IRecordNumberAccessor switches,
 * whose case numbers must equal the index of each registered field.
 */
using System;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using BrateVo.Bcl.Types;

namespace BrateVo.DotRike {
  /// <summary>
  /// Abstract base of the option menu entries; it holds the title shared by every child, and each
  /// child overrides Discriminator with its own tag.
  /// </summary>
  public abstract class OptionMenu : IRecordAccessor, IRecordNumberAccessor {
    /// <summary>
    /// Yields the enum's zero value. Each child in this file overrides it with the same tag it
    /// passes as discriminator when it registers, and the two must stay equal.
    /// </summary>
    public virtual OptionMenuType Discriminator => default(OptionMenuType);
    /// <summary>
    /// Inherited by every child and registered as field index 0, both in the base layout and again
    /// in every child's field list, so children number their own fields from 1. It is null when no
    /// title is given.
    /// </summary>
    public String Title { get; set; }
    protected OptionMenu() {
    }
    #region Serialization
    /// <summary>
    /// Runs once, before OptionMenu is first used. Taking typeof of a child does not run that
    /// child's static constructor, so each child's own registration still happens only when the
    /// child type itself is first used.
    /// </summary>
    static OptionMenu() {
      // Every concrete child must be listed here, or it cannot be read back as an OptionMenu.
      var children = new[] {
        typeof(OptionMenuOpening),
        typeof(OptionMenuOpenUrl),
        typeof(OptionMenuPrivacyPolicy),
        typeof(OptionMenuPushNotification),
        typeof(OptionMenuRestore),
        typeof(OptionMenuSelectLanguage),
        typeof(OptionMenuSocialSignin),
        typeof(OptionMenuSoundSetting),
        typeof(OptionMenuSupport),
      };
      // Registers title at index 0 with no factory, since an abstract class cannot be built. The
      // children array ties every concrete type to this base entry, while the discriminators come
      // from the children's own registrations.
      TypeRepository.Register(
        typeof(OptionMenu),
        new MergedBaseTypeInfo(
          type: typeof(OptionMenu),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: -402017125,
          children: children,
          accessorFactory: null));
    }
    /// <summary>
    /// Index 0 reads Title, and any other index returns null instead of throwing. Each child names
    /// these interfaces again, so an interface call on a child object runs the child's switch
    /// rather than this one.
    /// </summary>
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    /// <summary>
    /// There are no numeric fields at this level, so every index returns default(Number).
    /// </summary>
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    /// <summary>
    /// Index 0 casts to String: a non-string throws InvalidCastException, while null clears Title.
    /// Any other index is ignored without error.
    /// </summary>
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    /// <summary>
    /// Empty switch: with no numeric fields, every call does nothing.
    /// </summary>
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class OptionMenuOpening : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.Opening;
    /// <summary>
    /// Runs the base constructor and then sets Title. Called with no argument, as the registered
    /// factory calls it, Title stays null until index 0 is written.
    /// </summary>
    public OptionMenuOpening(string title = null) : base() {
      this.Title = title;
    }
    #region Serialization
    /// <summary>
    /// Repeats the base's title field at the same index 0, because this type's accessors answer for
    /// inherited fields too. The discriminator passed here must match the Discriminator override.
    /// </summary>
    static OptionMenuOpening() {
      TypeRepository.Register(
        typeof(OptionMenuOpening),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuOpening),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: 657110817,
          factory: () => new OptionMenuOpening(),
          discriminator: (int)OptionMenuType.Opening,
          accessorFactory: null));
    }
    /// <summary>
    /// Re-implements the interface because this class names IRecordAccessor again, so interface
    /// calls land here and Title has to be handled at index 0 once more.
    /// </summary>
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  /// <summary>
  /// Adds Url at index 1, after the inherited title at 0. Its layout is the same as
  /// OptionMenuPrivacyPolicy, so only the tag and the registered id tell the two apart.
  /// </summary>
  public class OptionMenuOpenUrl : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.OpenUrl;
    public String Url { get; set; }
    public OptionMenuOpenUrl(
      string title = null,
      string url = null
    ) : base() {
      this.Title = title;
      this.Url = url;
    }
    #region Serialization
    static OptionMenuOpenUrl() {
      // Field indices 0 and 1 must equal the case numbers in Get and Set. A field registered at an
      // index with no case would read as null and silently drop writes.
      TypeRepository.Register(
        typeof(OptionMenuOpenUrl),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuOpenUrl),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
            new RecordFieldInfo(
              type: typeof(string),
              name: "url",
              index: 1,
              isRequired: false),
          },
          id: 1266314628,
          factory: () => new OptionMenuOpenUrl(),
          discriminator: (int)OptionMenuType.OpenUrl,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
        case 1: return this.Url;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    /// <summary>
    /// Example: Set(1, "x") assigns Url, Set(0, null) clears Title, and Set(2, anything) does
    /// nothing.
    /// </summary>
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
        case 1: this.Url = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  /// <summary>
  /// Same shape as OptionMenuOpenUrl, with title at 0 and url at 1, but tagged PrivacyPolicy.
  /// </summary>
  public class OptionMenuPrivacyPolicy : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.PrivacyPolicy;
    public string Url { get; set; }
    public OptionMenuPrivacyPolicy(
      string title = null,
      string url = null
    ) : base() {
      this.Title = title;
      this.Url = url;
    }
    #region Serialization
    static OptionMenuPrivacyPolicy() {
      TypeRepository.Register(
        typeof(OptionMenuPrivacyPolicy),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuPrivacyPolicy),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
            new RecordFieldInfo(
              type: typeof(string),
              name: "url",
              index: 1,
              isRequired: false),
          },
          id: -865505475,
          factory: () => new OptionMenuPrivacyPolicy(),
          discriminator: (int)OptionMenuType.PrivacyPolicy,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
        case 1: return this.Url;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
        case 1: this.Url = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class OptionMenuPushNotification : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.PushNotification;
    public OptionMenuPushNotification(string title = null) : base() {
      this.Title = title;
    }
    #region Serialization
    static OptionMenuPushNotification() {
      // Title-only layout, identical to that of Opening, Restore, SelectLanguage, SocialSignin and
      // SoundSetting. Only the id, factory and discriminator differ between them.
      TypeRepository.Register(
        typeof(OptionMenuPushNotification),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuPushNotification),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: -171157300,
          factory: () => new OptionMenuPushNotification(),
          discriminator: (int)OptionMenuType.PushNotification,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    /// <summary>
    /// No numeric fields, so every index gives default(Number).
    /// </summary>
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class OptionMenuRestore : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.Restore;
    /// <summary>
    /// Like the other title-only children, the factory builds it with no argument, leaving Title
    /// null.
    /// </summary>
    public OptionMenuRestore(string title = null) : base() {
      this.Title = title;
    }
    #region Serialization
    static OptionMenuRestore() {
      TypeRepository.Register(
        typeof(OptionMenuRestore),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuRestore),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: 1475839933,
          factory: () => new OptionMenuRestore(),
          discriminator: (int)OptionMenuType.Restore,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class OptionMenuSelectLanguage : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.SelectLanguage;
    public OptionMenuSelectLanguage(string title = null) : base() {
      this.Title = title;
    }
    #region Serialization
    static OptionMenuSelectLanguage() {
      // The discriminator must be SelectLanguage's integer, matching the override, or the tag
      // recorded for this type and the tag it reports would differ.
      TypeRepository.Register(
        typeof(OptionMenuSelectLanguage),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuSelectLanguage),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: 1744661195,
          factory: () => new OptionMenuSelectLanguage(),
          discriminator: (int)OptionMenuType.SelectLanguage,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class OptionMenuSocialSignin : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.SocialSignin;
    public OptionMenuSocialSignin(string title = null) : base() {
      this.Title = title;
    }
    #region Serialization
    static OptionMenuSocialSignin() {
      TypeRepository.Register(
        typeof(OptionMenuSocialSignin),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuSocialSignin),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: -1845269462,
          factory: () => new OptionMenuSocialSignin(),
          discriminator: (int)OptionMenuType.SocialSignin,
          accessorFactory: null));
    }
    /// <summary>
    /// Only index 0 is known to this switch; a lookup for a field index that OptionMenuSupport or
    /// OptionMenuOpenUrl uses returns null here.
    /// </summary>
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class OptionMenuSoundSetting : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.SoundSetting;
    public OptionMenuSoundSetting(string title = null) : base() {
      this.Title = title;
    }
    #region Serialization
    /// <summary>
    /// Registered as a child only once this type is first used, when its static constructor runs.
    /// </summary>
    static OptionMenuSoundSetting() {
      TypeRepository.Register(
        typeof(OptionMenuSoundSetting),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuSoundSetting),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
          },
          id: 2015882030,
          factory: () => new OptionMenuSoundSetting(),
          discriminator: (int)OptionMenuType.SoundSetting,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  /// <summary>
  /// Adds FaqItems at index 1, the only child field in this family that holds an array rather than
  /// a string.
  /// </summary>
  public class OptionMenuSupport : OptionMenu, IRecordAccessor, IRecordNumberAccessor {
    public override OptionMenuType Discriminator => OptionMenuType.Support;
    /// <summary>
    /// Holds the array reference it is given, not a copy, so later changes to the caller's array
    /// show through. It is null when absent, since the field is optional.
    /// </summary>
    public DocumentItem[] FaqItems { get; set; }
    public OptionMenuSupport(
      string title = null,
      DocumentItem[] faqItems = null
    ) : base() {
      this.Title = title;
      this.FaqItems = faqItems;
    }
    #region Serialization
    static OptionMenuSupport() {
      // The registered name faq_items differs from the property name. Index 1, not the name, is
      // what links the field to the accessor cases.
      TypeRepository.Register(
        typeof(OptionMenuSupport),
        new MergedChildTypeInfo(
          type: typeof(OptionMenuSupport),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(string),
              name: "title",
              index: 0,
              isRequired: false),
            new RecordFieldInfo(
              type: typeof(DocumentItem[]),
              name: "faq_items",
              index: 1,
              isRequired: false),
          },
          id: -1767365458,
          factory: () => new OptionMenuSupport(),
          discriminator: (int)OptionMenuType.Support,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Title;
        case 1: return this.FaqItems;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Title = (String)value; return;
        // A null value clears FaqItems, and any object that is not a DocumentItem[] throws
        // InvalidCastException.
        case 1: this.FaqItems = (DocumentItem[])value; return;
      }
    }
    /// <summary>
    /// Empty: neither Title nor FaqItems has a numeric form.
    /// </summary>
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }
}
