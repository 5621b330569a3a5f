// Stand-in for the outside library GeneratedCommon (type aliases, repository dependency and the
// ActionDisposable struct), written from what this project calls. Not the library itself.
using System;
using System.Collections.Generic;
using System.Threading;

namespace GeneratedCommon
{
    /// <summary>A value type that wraps one underlying value.</summary>
    public interface ITypeAlias
    {
        object Value { get; }
    }

    public interface ITypeAlias<T> : ITypeAlias
    {
        new T Value { get; }
    }

    /// <summary>A record that resolves links through a repository handed to it.</summary>
    public interface IDependent<TRepository>
    {
        void SetRepository(TRepository repository);
    }
}

namespace GeneratedCommon.Dependency
{
    public static class DependentExtensions
    {
        /// <summary>
        /// Hands the repository to the object when it depends on one; a null or other object is
        /// left alone.
        /// </summary>
        public static void SetRepository<TRepository>(this object obj, TRepository repository)
        {
            if (obj is IDependent<TRepository> dependent) dependent.SetRepository(repository);
        }

        /// <summary>Hands the repository to each element of the sequence.</summary>
        public static void SetRepository<TElement, TRepository>(this IEnumerable<TElement> items, TRepository repository)
        {
            if (items == null) return;
            foreach (var item in items) SetRepository((object)item, repository);
        }
    }
}

namespace GeneratedCommon.Common
{
    /// <summary>
    /// Wraps one action; Dispose runs it once, however many copies of the struct are disposed.
    /// </summary>
    public struct ActionDisposable : IDisposable
    {
        private sealed class Cell
        {
            public Action Action;
        }

        private readonly Cell _cell;

        public ActionDisposable(Action action)
        {
            _cell = action == null ? null : new Cell { Action = action };
        }

        public bool IsNull => _cell == null;

        public void Dispose()
        {
            if (_cell != null) Interlocked.Exchange(ref _cell.Action, null)?.Invoke();
        }
    }
}

namespace GeneratedCommon.Collections { }
namespace GeneratedCommon.Repository { }
