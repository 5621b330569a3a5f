// Stand-in for the outside library GeneratedCommon's serializer runtime (record accessors, Number,
// field and type infos, TypeRepository), written from what this project calls. Not the library
// itself.
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace GeneratedCommon.Serialization
{
    /// <summary>Reads and writes a record's fields by their registered index.</summary>
    public interface IRecordAccessor
    {
        object Get(int index);
        void Set(int index, object value);
    }

    /// <summary>Reads and writes a record's numeric fields by their registered index.</summary>
    public interface IRecordNumberAccessor
    {
        Number GetNumber(int index);
        void SetNumber(int index, Number value);
    }

    /// <summary>
    /// A number value, or none: a null int? or bool? becomes none and comes back as null. An int
    /// or a bool is held exactly in the double.
    /// </summary>
    public readonly struct Number
    {
        private readonly double? _value;

        private Number(double value)
        {
            _value = value;
        }

        public bool IsNull => !_value.HasValue;

        public static implicit operator Number(int x) => new Number(x);
        public static implicit operator Number(double x) => new Number(x);
        public static implicit operator Number(bool x) => new Number(x ? 1 : 0);
        public static implicit operator Number(int? x) => x.HasValue ? (Number)x.Value : default;
        public static implicit operator Number(bool? x) => x.HasValue ? (Number)x.Value : default;

        public static explicit operator int(Number x) => (int)x._value.GetValueOrDefault();
        public static explicit operator double(Number x) => x._value.GetValueOrDefault();
        public static explicit operator bool(Number x) => x._value.GetValueOrDefault() != 0;
        public static explicit operator int?(Number x) => x.IsNull ? default(int?) : (int)x;
        public static explicit operator bool?(Number x) => x.IsNull ? default(bool?) : (bool)x;
    }
}

namespace GeneratedCommon.Reflection
{
    /// <summary>One field of a record layout: its type, stored name, index and flag.</summary>
    public sealed class RecordFieldInfo
    {
        public Type Type { get; }
        public string Name { get; }
        public int Index { get; }
        public bool IsRequired { get; }

        public RecordFieldInfo(Type type, string name, int index, bool isRequired)
        {
            Type = type;
            Name = name;
            Index = index;
            IsRequired = isRequired;
        }
    }

    /// <summary>What every registered layout keeps: the type, its fields and its id.</summary>
    public abstract class RecordTypeInfo
    {
        public Type Type { get; }
        public RecordFieldInfo[] Fields { get; }
        public int Id { get; }
        public Func<object, object> AccessorFactory { get; }

        protected RecordTypeInfo(Type type, RecordFieldInfo[] fields, int id, Func<object, object> accessorFactory)
        {
            Type = type;
            Fields = fields;
            Id = id;
            AccessorFactory = accessorFactory;
        }
    }

    /// <summary>A record built by its factory and then filled field by field.</summary>
    public class ComplexTypeInfo : RecordTypeInfo
    {
        public Func<object> Factory { get; }

        public ComplexTypeInfo(Type type, RecordFieldInfo[] fields, int id, Func<object> factory, Func<object, object> accessorFactory = null)
            : base(type, fields, id, accessorFactory)
        {
            Factory = factory;
        }

        public ComplexTypeInfo(Type type, RecordFieldInfo[] fields, int hash32, Func<object> creator, Delegate dynamicAccessor)
            : this(type, fields, hash32, creator, dynamicAccessor as Func<object, object>)
        {
        }
    }

    /// <summary>The base of a tagged family: its shared fields and its child types.</summary>
    public class MergedBaseTypeInfo : RecordTypeInfo
    {
        public Type[] Children { get; }

        public MergedBaseTypeInfo(Type type, RecordFieldInfo[] fields, int id, Type[] children, Func<object, object> accessorFactory = null)
            : base(type, fields, id, accessorFactory)
        {
            Children = children;
        }
    }

    /// <summary>One child of a tagged family, read back by its tag.</summary>
    public class MergedChildTypeInfo : ComplexTypeInfo
    {
        public int? Discriminator { get; }

        public MergedChildTypeInfo(Type type, RecordFieldInfo[] fields, int id, Func<object> factory, int? discriminator, Func<object, object> accessorFactory = null)
            : base(type, fields, id, factory, accessorFactory)
        {
            Discriminator = discriminator;
        }
    }

    /// <summary>The layouts registered by the records' static constructors, by type.</summary>
    public static class TypeRepository
    {
        private static readonly ConcurrentDictionary<Type, RecordTypeInfo> _infos = new ConcurrentDictionary<Type, RecordTypeInfo>();

        public static void Register(Type type, RecordTypeInfo info)
        {
            _infos[type] = info;
        }

        /// <summary>
        /// Gives the layout registered for the type, running its static constructor first so that
        /// a type not touched yet has registered; null for a type that registers nothing.
        /// </summary>
        public static RecordTypeInfo Get(Type type)
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            return _infos.TryGetValue(type, out var info) ? info : null;
        }
    }
}
