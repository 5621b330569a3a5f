using System;
using GeneratedCommon.Common;

namespace BrateVo.DotRike
{
    /// <summary>
    /// The notifications of one applied change; disposing it tells the entry's subscribers.
    /// </summary>
    public class SyncNotification : IDisposable
    {
        private readonly ActionDisposable[] _changes;
        public string PropertyName { get; }

        public SyncNotification(string propertyName, ActionDisposable[] changes)
        {
            this.PropertyName = propertyName;
            this._changes = changes;
        }

        public void Dispose()
        {
            foreach (var change in _changes) change.Dispose();
        }
    }
}
