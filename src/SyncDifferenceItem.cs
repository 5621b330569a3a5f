using OcCommon.Inventories;

namespace BrateVo.DotRike
{
    /// <summary>
    /// One change from the server: the name of the SyncRepository entry and the difference to
    /// apply to it.
    /// </summary>
    public class SyncDifferenceItem
    {
        public string PropertyName { get; }
        public InventoryItemChangedArg Difference { get; }

        public SyncDifferenceItem(string propertyName, InventoryItemChangedArg difference)
        {
            this.PropertyName = propertyName;
            this.Difference = difference;
        }
    }
}
