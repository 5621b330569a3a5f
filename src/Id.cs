/*
 * Wraps an int as its own Id type that compares and hashes only by the wrapped value, and exposes
 * that value through the alias and inventory identity interfaces.
 */
using GeneratedCommon;
using System;

namespace BrateVo.DotRike
{
    public struct Id : ITypeAlias<int>, IEquatable<Id>, OcCommon.Inventories.IIdentifiable
    {
        private readonly int _value;
        public int Value => _value;
        object ITypeAlias.Value => _value;

        public Id(int value)
        {
            _value = value;
        }

        /// <summary>
        /// Both conversions are explicit, so int and Id never convert implicitly.
        /// </summary>
        public static explicit operator int(Id x) => x._value;
        public static explicit operator Id(int x) => new Id(x);

        public static bool operator ==(Id x, Id y) => x._value == y._value;
        public static bool operator !=(Id x, Id y) => x._value != y._value;

        public bool Equals(Id other) => _value == other._value;
        /// <summary>
        /// Any object that is not an Id, including a boxed int holding the same number, compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) => obj is Id other ? _value == other._value : false;
        public override int GetHashCode() => _value.GetHashCode();

        /// <summary>
        /// Builds a new Identity from Value on each access.
        /// </summary>
        OcCommon.Inventories.Identity OcCommon.Inventories.IIdentifiable.Id => new OcCommon.Inventories.Identity(this.Value);
    }
}
