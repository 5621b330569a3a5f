// Stand-in for the outside library OcCommon's inventories (identities, the item holder, the
// dictionary inventory and their notifying views), written from what this project calls. Not the
// library itself.
using System;
using System.Collections.Generic;
using System.Linq;
using GeneratedCommon.Common;

namespace OcCommon.Inventories
{
    /// <summary>The key of an inventory item; two identities of the same number are equal.</summary>
    public readonly struct Identity : IEquatable<Identity>
    {
        public int Value { get; }

        public Identity(int value)
        {
            Value = value;
        }

        public bool Equals(Identity other) => Value == other.Value;
        public override bool Equals(object obj) => obj is Identity other && Equals(other);
        public override int GetHashCode() => Value;
    }

    public interface IIdentifiable
    {
        Identity Id { get; }
    }

    public static class IdentityExtensions
    {
        public static Identity ToIdentity(this int value) => new Identity(value);
    }

    /// <summary>One change told to subscribers: the value that is now held.</summary>
    public sealed class InventoryItemChangedArg
    {
        public object Value { get; }

        private InventoryItemChangedArg(object value)
        {
            Value = value;
        }

        /// <summary>A holder's new value, or an inventory item added or replaced by its Id.</summary>
        public static InventoryItemChangedArg Update(object value) => new InventoryItemChangedArg(value);
    }

    /// <summary>A view that tells its subscribers of each change when its notification is disposed.</summary>
    public interface INotifyItemChanged<T>
    {
        event Action<InventoryItemChangedArg> ItemChanged;
    }

    public interface INotifyItemChangedItem<T> : INotifyItemChanged<T>
    {
        T Item { get; }
    }

    public interface INotifyItemChangedInventory<T> : INotifyItemChanged<T>
    {
        IEnumerable<T> Items { get; }
    }

    /// <summary>
    /// Changes the contents at once and returns the notifications undisposed: nothing changed, no
    /// notification.
    /// </summary>
    public interface IChangeable<T>
    {
        /// <summary>Applies a difference, an InventoryItemChangedArg.</summary>
        ActionDisposable[] Change(object change);

        /// <summary>Replaces the contents; a null disposable where there is nothing to tell.</summary>
        ActionDisposable Reset(object value, bool notify);
    }

    public abstract class ChangeableBase<T> : INotifyItemChanged<T>, IChangeable<T>
    {
        private readonly object _gate;

        protected ChangeableBase(bool isThreadSafe)
        {
            _gate = isThreadSafe ? new object() : null;
        }

        public event Action<InventoryItemChangedArg> ItemChanged;

        public ActionDisposable[] Change(object change) => Tell((InventoryItemChangedArg)change);

        public ActionDisposable Reset(object value, bool notify)
        {
            var changes = Tell(value);
            return notify && changes.Length != 0 ? changes[0] : default;
        }

        private ActionDisposable[] Tell(object change)
        {
            var told = Locked(() => Apply(change));
            if (told == null) return new ActionDisposable[0];
            return new[] { new ActionDisposable(() => ItemChanged?.Invoke(told)) };
        }

        protected TResult Locked<TResult>(Func<TResult> action)
        {
            if (_gate == null) return action();
            lock (_gate) return action();
        }

        /// <summary>
        /// Makes the change, a difference or a whole value from Reset, and gives what to tell, or
        /// null where nothing changed.
        /// </summary>
        protected abstract InventoryItemChangedArg Apply(object change);
    }

    /// <summary>Holds one value.</summary>
    public class ItemHolder<T> : ChangeableBase<T>, INotifyItemChangedItem<T>
    {
        private T _item;

        public ItemHolder(bool isThreadSafe = false) : base(isThreadSafe)
        {
        }

        public T Item => Locked(() => _item);

        protected override InventoryItemChangedArg Apply(object change)
        {
            var value = (T)(change is InventoryItemChangedArg arg ? arg.Value : change);
            if (EqualityComparer<T>.Default.Equals(_item, value)) return null;
            _item = value;
            return InventoryItemChangedArg.Update(value);
        }
    }

    /// <summary>Holds items keyed by their Identity.</summary>
    public class DictionaryInventory<T> : ChangeableBase<T>, INotifyItemChangedInventory<T> where T : IIdentifiable
    {
        private readonly Dictionary<Identity, T> _items = new Dictionary<Identity, T>();

        public DictionaryInventory(bool isThreadSafe = false) : base(isThreadSafe)
        {
        }

        public IEnumerable<T> Items => Locked(() => _items.Values.ToArray());

        public T GetItem(Identity id) => Locked(() => _items.TryGetValue(id, out var item) ? item : default(T));

        /// <summary>
        /// An InventoryItemChangedArg adds its item or replaces the one of the same Id; a whole value
        /// from Reset (a sequence, or null for none) replaces the contents and is told as the new
        /// items.
        /// </summary>
        protected override InventoryItemChangedArg Apply(object change)
        {
            if (change is InventoryItemChangedArg arg)
            {
                var item = (T)arg.Value;
                if (_items.TryGetValue(item.Id, out var old) && EqualityComparer<T>.Default.Equals(old, item)) return null;
                _items[item.Id] = item;
                return arg;
            }
            var items = ((IEnumerable<T>)change ?? Enumerable.Empty<T>()).ToArray();
            if (items.Length == _items.Count && items.All(x => _items.TryGetValue(x.Id, out var old) && EqualityComparer<T>.Default.Equals(old, x))) return null;
            _items.Clear();
            foreach (var x in items) _items[x.Id] = x;
            return InventoryItemChangedArg.Update(items);
        }
    }
}
