/*
 * Holds one row of player level data: an id, level, attack base value and exp, all required ints,
 * plus an optional memo. It registers that five-field layout with TypeRepository under matching
 * indices 0 to 4. The object accessors cover all five fields, while the number accessors cover
 * only the four ints. Through IIdentifiable it also exposes its int Id as an Identity.
 */
using System;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using OcCommon.Inventories;
using BrateVo.Bcl.Types;

namespace BrateVo.DotRike {
  public class PlayerExpMaster : IRecordAccessor, IRecordNumberAccessor, OcCommon.Inventories.IIdentifiable {
    /// <summary>
    /// Two Ids exist: this int, and the explicit IIdentifiable.Id built from it. Code holding the
    /// object as IIdentifiable sees only the Identity.
    /// </summary>
    public Int32 Id { get; set; }
    public Int32 Level { get; set; }
    public Int32 AttackBaseValue { get; set; }
    public Int32 Exp { get; set; }
    public string Memo { get; set; }
    public PlayerExpMaster(
      int id = default(int),
      int level = default(int),
      int attackBaseValue = default(int),
      int exp = default(int),
      string memo = null
    ) {
      this.Id = id;
      this.Level = level;
      this.AttackBaseValue = attackBaseValue;
      this.Exp = exp;
      this.Memo = memo;
    }
    #region Serialization
    static PlayerExpMaster() {
      TypeRepository.Register(
        typeof(PlayerExpMaster),
        new ComplexTypeInfo(
          type: typeof(PlayerExpMaster),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(int),
              name: "id",
              index: 0,
              isRequired: true),
            new RecordFieldInfo(
              type: typeof(int),
              name: "level",
              index: 1,
              isRequired: true),
            new RecordFieldInfo(
              type: typeof(int),
              name: "attack_base_value",
              index: 2,
              isRequired: true),
            new RecordFieldInfo(
              type: typeof(int),
              name: "exp",
              index: 3,
              isRequired: true),
            new RecordFieldInfo(
              type: typeof(string),
              name: "memo",
              index: 4,
              isRequired: false),
          },
          id: 1803125805,
          factory: () => new PlayerExpMaster(),
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Id;
        case 1: return this.Level;
        case 2: return this.AttackBaseValue;
        case 3: return this.Exp;
        case 4: return this.Memo;
      }
      return default(Object);
    }
    /// <summary>
    /// Indices 0 to 3 return the ints. Index 4, Memo, has no numeric form and returns
    /// default(Number), the same as an unknown index.
    /// </summary>
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
        case 0: return this.Id;
        case 1: return this.Level;
        case 2: return this.AttackBaseValue;
        case 3: return this.Exp;
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        // Unboxing with (Int32) throws NullReferenceException on null and InvalidCastException on
        // a boxed value of another type, such as a long.
        case 0: this.Id = (Int32)value; return;
        case 1: this.Level = (Int32)value; return;
        case 2: this.AttackBaseValue = (Int32)value; return;
        case 3: this.Exp = (Int32)value; return;
        case 4: this.Memo = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
        case 0: this.Id = (Int32)value; return;
        case 1: this.Level = (Int32)value; return;
        case 2: this.AttackBaseValue = (Int32)value; return;
        case 3: this.Exp = (Int32)value; return;
      }
    }
    #endregion Serialization
    #region IIdentifiable
    /// <summary>
    /// Computed on each read from the current int Id, so changing Id changes the identity reported.
    /// </summary>
    OcCommon.Inventories.Identity OcCommon.Inventories.IIdentifiable.Id => this.Id.ToIdentity();
    #endregion IIdentifiable
  }
}
