/*
 * Models a price as either gold or medal. Each child holds one required int Value and reports its
 * kind through Discriminator. Price.New builds the child that matches a PriceType. The static
 * constructors register the base with its two children, and each child with its factory and
 * discriminator tag, in TypeRepository. The base has no fields, so its accessor switches are empty
 * and all data moves through the children's switches at index 0.
 */
using System;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using BrateVo.Bcl.Types;

namespace BrateVo.DotRike {
  public abstract class Price : IRecordAccessor, IRecordNumberAccessor {
    /// <summary>
    /// Unknown is what a Price type that does not override this would report; both children in this
    /// file override it.
    /// </summary>
    public virtual PriceType Discriminator => PriceType.Unknown;
    /// <summary>
    /// Example: New(PriceType.Medal) returns a PriceMedal with Value 0. Any value other than Gold
    /// or Medal, Unknown included, reaches the final return and gives a PriceGold, whose
    /// Discriminator then reads Gold rather than the tag passed in.
    /// </summary>
    public static Price New(PriceType disc) {
      switch (disc) {
        case PriceType.Gold: return new PriceGold();
        case PriceType.Medal: return new PriceMedal();
      }
      return new PriceGold();
    }
    protected Price() {
    }
    #region Serialization
    static Price() {
      var children = new[] {
        typeof(PriceGold),
        typeof(PriceMedal),
      };
      // An empty field array at the base means each child's Value sits at index 0, with no
      // inherited field before it.
      TypeRepository.Register(
        typeof(Price),
        new MergedBaseTypeInfo(
          type: typeof(Price),
          fields: new RecordFieldInfo[0],
          id: -1946897475,
          children: children,
          accessorFactory: null));
    }
    /// <summary>
    /// Empty: every index returns null, since all price data lives in the children, which
    /// re-implement these interfaces.
    /// </summary>
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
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
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
      }
    }
    #endregion Serialization
  }

  public class PriceGold : Price, IRecordAccessor, IRecordNumberAccessor {
    public override PriceType Discriminator => PriceType.Gold;
    /// <summary>
    /// Required field at index 0. When the factory builds the object, the constructor default
    /// leaves it 0 until the field is written.
    /// </summary>
    public Int32 Value { get; set; }
    public PriceGold(
      int value = default(int)
    ) : base() {
      this.Value = value;
    }
    #region Serialization
    static PriceGold() {
      TypeRepository.Register(
        typeof(PriceGold),
        new MergedChildTypeInfo(
          type: typeof(PriceGold),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(int),
              name: "value",
              index: 0,
              isRequired: true),
          },
          id: -1368882844,
          factory: () => new PriceGold(),
          discriminator: (int)PriceType.Gold,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Value;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
        // The int converts to Number implicitly, so Get and GetNumber both yield Value at index 0,
        // one boxed as an object and one as a Number.
        case 0: return this.Value;
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Value = (Int32)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
        // Converts the Number back to Int32 through Number's explicit conversion. What happens to
        // a value outside the int range depends on that conversion.
        case 0: this.Value = (Int32)value; return;
      }
    }
    #endregion Serialization
  }

  /// <summary>
  /// Same layout as PriceGold; only the tag, id and factory differ, so code must read Discriminator
  /// or the runtime type to tell a medal price from a gold one.
  /// </summary>
  public class PriceMedal : Price, IRecordAccessor, IRecordNumberAccessor {
    public override PriceType Discriminator => PriceType.Medal;
    public Int32 Value { get; set; }
    public PriceMedal(
      int value = default(int)
    ) : base() {
      this.Value = value;
    }
    #region Serialization
    static PriceMedal() {
      TypeRepository.Register(
        typeof(PriceMedal),
        new MergedChildTypeInfo(
          type: typeof(PriceMedal),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(int),
              name: "value",
              index: 0,
              isRequired: true),
          },
          id: 2121004261,
          factory: () => new PriceMedal(),
          discriminator: (int)PriceType.Medal,
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Value;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
        case 0: return this.Value;
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Value = (Int32)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
        case 0: this.Value = (Int32)value; return;
      }
    }
    #endregion Serialization
  }
}
