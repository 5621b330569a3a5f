/*
 * Checks that the layout each record type registers in TypeRepository matches that type's
 * properties. Record types are the types in the DotRike namespace that implement IRecordAccessor.
 * For each registered field, a sample value written through the property must come back through
 * the index accessor, and the reverse. Required fields must also round-trip through the number
 * accessors, and other fields must report a null number. A theory checks that each child of a
 * family carries a distinct discriminator, that its factory sets it, and that a static New, where
 * present, builds the right child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using BrateVo.DotRike;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using Xunit;

namespace BrateVo.DotRike.Tests
{
    public class RecordLayoutTests
    {
        /// <summary>
        /// Types of the assembly that defines DungeonMaster, used both to find records and to find
        /// concrete subtypes for abstract samples.
        /// </summary>
        private static readonly Type[] AllTypes = typeof(DungeonMaster).Assembly.GetTypes();

        /// <summary>
        /// Abstract bases pass this filter too; the layout test checks them through their children.
        /// </summary>
        private static readonly Type[] RecordTypes = AllTypes
            .Where(t => t.Namespace == "BrateVo.DotRike" && typeof(IRecordAccessor).IsAssignableFrom(t))
            .ToArray();

        /// <summary>
        /// Turns a snake_case field name into a PascalCase property name: "bgm_volume" splits into
        /// "bgm" and "volume" and becomes "BgmVolume". An empty segment would make x[0] throw.
        /// </summary>
        private static string PropertyName(string field) =>
            string.Concat(field.Split('_').Select(x => char.ToUpperInvariant(x[0]) + x.Substring(1)));

        /// <summary>
        /// Non-public properties are searched as well, and a missing property fails the test with
        /// the type and field named.
        /// </summary>
        private static PropertyInfo Property(Type type, string field) =>
            type.GetProperty(PropertyName(field), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new Exception($"{type.Name} has no property for {field}");

        /// <summary>A value of the field's type that differs from its default.</summary>
        private static object Sample(Type type)
        {
            // Nullable fields get a sample of their underlying type, so an int? field receives a
            // boxed 7, which equals what the property returns.
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(int)) return 7;
            if (t == typeof(double)) return 2.5;
            if (t == typeof(bool)) return true;
            if (t == typeof(string)) return "x";
            if (t == typeof(DateTimeOffset)) return new DateTimeOffset(2026, 1, 2, 3, 4, 5, TimeSpan.Zero);
            // Value 1 is used so the enum differs from its zero default, whether or not 1 is a
            // named member.
            if (t.IsEnum) return Enum.ToObject(t, 1);
            // A one-element array is a new reference, so the Equals checks pass only if that same
            // array comes back.
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 1);
            // Abstract field types get an uninitialized instance of the first concrete assignable
            // type; constructors are skipped, and only reference identity is compared.
            var concrete = t.IsAbstract ? AllTypes.First(x => t.IsAssignableFrom(x) && !x.IsAbstract) : t;
            return RuntimeHelpers.GetUninitializedObject(concrete);
        }

        /// <summary>
        /// Builds an empty record through the factory of its registered layout, so each round trip
        /// starts from a fresh instance.
        /// </summary>
        private static object Create(Type type) => ((ComplexTypeInfo)TypeRepository.Get(type)).Factory();

        /// <summary>
        /// Runs three round trips per field, each on new instances: property to Get, Set to
        /// property, and, for required fields, GetNumber to SetNumber.
        /// </summary>
        private static void CheckFields(Type type, IEnumerable<RecordFieldInfo> fields)
        {
            foreach (var field in fields)
            {
                var property = Property(type, field.Name);
                var value = Sample(field.Type);
                var where = $"{type.Name}.{field.Name} at {field.Index}";

                var read = Create(type);
                property.SetValue(read, value);
                // Object.Equals is used because values are boxed; it compares value types and
                // strings by content and other objects by reference.
                Assert.True(Equals(value, ((IRecordAccessor)read).Get(field.Index)), "Get of " + where);

                var written = Create(type);
                ((IRecordAccessor)written).Set(field.Index, value);
                Assert.True(Equals(value, property.GetValue(written)), "Set of " + where);

                // The number is read from the instance filled through the property, so it carries
                // the sample value.
                var number = ((IRecordNumberAccessor)read).GetNumber(field.Index);
                if (field.IsRequired)
                {
                    var copy = Create(type);
                    ((IRecordNumberAccessor)copy).SetNumber(field.Index, number);
                    Assert.True(Equals(value, property.GetValue(copy)), "GetNumber/SetNumber of " + where);
                }
                else
                {
                    Assert.True(number.IsNull, "GetNumber of unflagged " + where);
                }
            }
        }

        [Fact]
        public void EveryRegisteredFieldMovesThroughItsIndex()
        {
            // Stops the loop below from passing vacuously when the namespace filter matches
            // nothing.
            Assert.NotEmpty(RecordTypes);
            foreach (var type in RecordTypes)
            {
                var info = TypeRepository.Get(type);
                Assert.True(info != null, type.Name + " registers no layout");
                Assert.Equal(type, info.Type);
                // An abstract record registers a merged base layout, so its fields are checked on
                // each child, and each child must expose those properties.
                if (type.IsAbstract)
                    foreach (var child in ((MergedBaseTypeInfo)info).Children)
                        CheckFields(child, info.Fields);
                else
                    CheckFields(type, info.Fields);
            }
        }

        /// <summary>
        /// Each row pairs a family base type with the type New must return for an unknown tag, or
        /// null where the family has no public static New.
        /// </summary>
        public static TheoryData<Type, object> Families => new TheoryData<Type, object>
        {
            { typeof(ChargeShopProduct), typeof(ChargeShopProductCharacter) },
            { typeof(CharacterInterruptionData), typeof(PlayerInterruptionData) },
            { typeof(DocumentItem), typeof(DocumentItemText) },
            { typeof(DungeonShopPrice), typeof(DungeonShopPriceMedal) },
            { typeof(Price), typeof(PriceGold) },
            { typeof(ShopMaster), typeof(ShopMasterGold) },
            { typeof(OptionMenu), null },
        };

        [Theory]
        [MemberData(nameof(Families))]
        public void EachChildIsRegisteredWithItsTagAndNewBuildsIt(Type family, object fallback)
        {
            var info = (MergedBaseTypeInfo)TypeRepository.Get(family);
            var enumType = family.GetProperty("Discriminator").PropertyType;
            var create = family.GetMethod("New", BindingFlags.Public | BindingFlags.Static);
            // A fallback is given exactly when New exists, so the data rows and the family's
            // methods must agree.
            Assert.Equal(fallback == null, create == null);
            // Registered children must equal the concrete subtypes in the assembly, so an
            // unregistered subtype fails here.
            Assert.Equal(AllTypes.Count(t => family.IsAssignableFrom(t) && !t.IsAbstract), info.Children.Length);
            foreach (var child in info.Children)
            {
                var childInfo = (MergedChildTypeInfo)TypeRepository.Get(child);
                Assert.NotNull(childInfo.Discriminator);
                // The stored discriminator is turned into the family's enum so it can be compared
                // with the property of a freshly built child.
                var tag = Enum.ToObject(enumType, childInfo.Discriminator.Value);
                Assert.Equal(tag, family.GetProperty("Discriminator").GetValue(childInfo.Factory()));
                if (create != null)
                    Assert.IsType(child, create.Invoke(null, new[] { tag }));
            }
            // Discriminators must differ across children, otherwise one tag would map to several
            // children.
            Assert.Equal(info.Children.Length, info.Children.Select(c => ((MergedChildTypeInfo)TypeRepository.Get(c)).Discriminator).Distinct().Count());
            // Tag 99 must give the fallback type.
            if (create != null)
                Assert.IsType((Type)fallback, create.Invoke(null, new[] { Enum.ToObject(enumType, 99) }));
        }

        [Fact]
        public void ClientConfigKeepsAnUnsetFlagThroughItsLayout()
        {
            // Only the gamepad flag is set here; the default auto-dash flag stays unset.
            var config = new ClientConfig(bgmVolume: 80, seVolume: 30.5, voiceVolume: 10, isUseGamePadInternal: true);
            var info = (ComplexTypeInfo)TypeRepository.Get(typeof(ClientConfig));
            var copy = (ClientConfig)info.Factory();
            // Required fields are copied as numbers and the rest as objects, the same split
            // CheckFields tests.
            foreach (var field in info.Fields)
            {
                if (field.IsRequired)
                    ((IRecordNumberAccessor)copy).SetNumber(field.Index, ((IRecordNumberAccessor)config).GetNumber(field.Index));
                else
                    ((IRecordAccessor)copy).Set(field.Index, ((IRecordAccessor)config).Get(field.Index));
            }
            // The unset flag stays null after the copy, while its public counterpart reads false.
            Assert.Null(copy.DefaultIsAutoDashInternal);
            Assert.False(copy.DefaultIsAutoDash);
            Assert.True(copy.IsUseGamePadInternal);
            Assert.True(copy.IsUseGamePad);
            // Integer arguments come back as doubles, so the volume properties hold doubles.
            Assert.Equal((80.0, 30.5, 10.0), (copy.BgmVolume, copy.SeVolume, copy.VoiceVolume));
        }
    }
}
