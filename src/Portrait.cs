/*
 * Describes a portrait by a required int id, an optional name and an optional array of FacialType
 * values, and registers that layout with TypeRepository. The object accessors expose all three
 * fields by index, while the number accessors expose only the id. IIdentifiable turns the int Id
 * into an Identity on each read.
 */
using System;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using OcCommon.Inventories;
using BrateVo.Bcl.Types;

namespace BrateVo.DotRike {
  public class Portrait : IRecordAccessor, IRecordNumberAccessor, OcCommon.Inventories.IIdentifiable {
    public Int32 Id { get; set; }
    public String Name { get; set; }
    /// <summary>
    /// Holds the array passed in, not a copy, so edits to the caller's array show through here. It
    /// is null when unset.
    /// </summary>
    public FacialType[] FacialTypes { get; set; }
    public Portrait(
      int id = default(int),
      string name = null,
      FacialType[] facialTypes = null
    ) {
      this.Id = id;
      this.Name = name;
      this.FacialTypes = facialTypes;
    }
    #region Serialization
    static Portrait() {
      TypeRepository.Register(
        typeof(Portrait),
        new ComplexTypeInfo(
          type: typeof(Portrait),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(int),
              name: "id",
              index: 0,
              isRequired: true),
            new RecordFieldInfo(
              type: typeof(string),
              name: "name",
              index: 1,
              isRequired: false),
            new RecordFieldInfo(
              type: typeof(FacialType[]),
              name: "facial_types",
              index: 2,
              isRequired: false),
          },
          id: -1326550597,
          factory: () => new Portrait(),
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Id;
        case 1: return this.Name;
        case 2: return this.FacialTypes;
      }
      return default(Object);
    }
    /// <summary>
    /// Only index 0, Id, is numeric; the name and facial types return default(Number).
    /// </summary>
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
        case 0: return this.Id;
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Id = (Int32)value; return;
        case 1: this.Name = (String)value; return;
        // A null value leaves FacialTypes null, and the cast throws InvalidCastException for any
        // object that is not a FacialType[].
        case 2: this.FacialTypes = (FacialType[])value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
        case 0: this.Id = (Int32)value; return;
      }
    }
    #endregion Serialization
    #region IIdentifiable
    OcCommon.Inventories.Identity OcCommon.Inventories.IIdentifiable.Id => this.Id.ToIdentity();
    #endregion IIdentifiable
  }
}
