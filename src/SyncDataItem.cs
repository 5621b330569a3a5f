namespace BrateVo.DotRike
{
    /// <summary>
    /// A whole value for one SyncRepository entry: the holder's value, or the inventory's items.
    /// </summary>
    public class SyncDataItem
    {
        public string PropertyName { get; }
        public object Item { get; }

        public SyncDataItem(string propertyName, object item)
        {
            this.PropertyName = propertyName;
            this.Item = item;
        }
    }
}
