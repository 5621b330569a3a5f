/*
 * Pairs a client platform with an item id and registers that two-field layout with TypeRepository,
 * marking the platform required and the item id optional. The accessor switches read and write
 * both fields by registered index. The platform also moves as a number through its integer value.
 */
using System;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using BrateVo.Bcl.Types;

namespace BrateVo.DotRike {
  public class PlatformId : IRecordAccessor, IRecordNumberAccessor {
    public ClientPlatformType Platform { get; set; }
    public string ItemId { get; set; }
    public PlatformId(
      ClientPlatformType platform = default(ClientPlatformType),
      string itemId = null
    ) {
      this.Platform = platform;
      this.ItemId = itemId;
    }
    #region Serialization
    static PlatformId() {
      TypeRepository.Register(
        typeof(PlatformId),
        new ComplexTypeInfo(
          type: typeof(PlatformId),
          fields: new [] {
            new RecordFieldInfo(
              type: typeof(ClientPlatformType),
              name: "platform",
              index: 0,
              isRequired: true),
            new RecordFieldInfo(
              type: typeof(string),
              name: "item_id",
              index: 1,
              isRequired: false),
          },
          id: -658388748,
          factory: () => new PlatformId(),
          accessorFactory: null));
    }
    Object IRecordAccessor.Get(Int32 index) {
      switch (index) {
        case 0: return this.Platform;
        case 1: return this.ItemId;
      }
      return default(Object);
    }
    Number IRecordNumberAccessor.GetNumber(Int32 index) {
      switch (index) {
        // The enum goes out as its int value, so a Platform whose underlying value is 2 yields
        // Number 2. ItemId has no numeric form and falls through to default(Number).
        case 0: return (int)this.Platform;
      }
      return default(Number);
    }
    void IRecordAccessor.Set(Int32 index, Object value) {
      switch (index) {
        case 0: this.Platform = (ClientPlatformType)value; return;
        case 1: this.ItemId = (String)value; return;
      }
    }
    void IRecordNumberAccessor.SetNumber(Int32 index, Number value) {
      switch (index) {
        // Converts the Number to int and then to the enum with no range check, so an int that
        // matches no named ClientPlatformType is still stored as is.
        case 0: this.Platform = (ClientPlatformType)(int)value; return;
      }
    }
    #endregion Serialization
  }
}
