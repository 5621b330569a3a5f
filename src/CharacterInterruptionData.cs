/*
 * Holds a character's position, facing, hit points and status values, and exposes them by field
 * index to a record layer. New picks a concrete subclass from a type value. The static constructor
 * registers the field layout and both subclasses with TypeRepository. The explicit accessors read
 * and write fields by the same indices registered there. The number accessors cover only indices 0
 * to 3, the fields flagged true, while StatusData at index 4 goes only through Get and Set.
 */
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;
using System;

namespace BrateVo.DotRike
{
    public abstract partial class CharacterInterruptionData
    {
        /// <summary>
        /// Returns the enum's zero value at this level; it is virtual so a subclass can report its
        /// own type value.
        /// </summary>
        public virtual CharacterInterruptionDataType Discriminator => default(CharacterInterruptionDataType);
        public int Loc { get; set; }
        public Dir Dir { get; set; }
        public int Hp { get; set; }
        public int MaxHp { get; set; }
        public int[] StatusData { get; set; }
        public CharacterInterruptionData(int loc = default(int), Dir dir = default(Dir), int hp = default(int), int maxHp = default(int), int[] statusData = default(int[]))
        {
            Loc = loc;
            Dir = dir;
            Hp = hp;
            MaxHp = maxHp;
            StatusData = statusData;
        }

        public static CharacterInterruptionData New(CharacterInterruptionDataType disc)
        {
            // Only EnemyInterruptionData maps to the enemy subclass. PlayerInterruptionData and
            // any other value, including an undefined integer cast to the enum, fall through to
            // the player subclass, so this never returns null.
            switch (disc) {
                case CharacterInterruptionDataType.EnemyInterruptionData:
                    return new EnemyInterruptionData();
                case CharacterInterruptionDataType.PlayerInterruptionData:
                default:
                    return new PlayerInterruptionData();
            }
        }
    }

    #region IRecordAccessor implementation
    partial class CharacterInterruptionData: IRecordAccessor, IRecordNumberAccessor {
        static CharacterInterruptionData() {
            // Runs once, before the class is first used, so the layout is in TypeRepository before
            // any instance is read or written. The indices here must stay in step with every
            // switch below.
            TypeRepository.Register(typeof(CharacterInterruptionData), new MergedBaseTypeInfo(typeof(CharacterInterruptionData), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int), "loc", 0, true),
                new RecordFieldInfo(typeof(Dir), "dir", 1, true),
                new RecordFieldInfo(typeof(int), "hp", 2, true),
                new RecordFieldInfo(typeof(int), "max_hp", 3, true),
                new RecordFieldInfo(typeof(int[]), "status_data", 4, false),
            }, 1045694934, new Type[] { typeof(PlayerInterruptionData), typeof(EnemyInterruptionData), }));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return Loc;
                case 1: return Dir;
                case 2: return Hp;
                case 3: return MaxHp;
                case 4: return StatusData;
                // An unknown index yields null rather than throwing.
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                case 0: return Loc;
                case 1: return (int)Dir;
                case 2: return Hp;
                case 3: return MaxHp;
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                // Each cast unboxes the value, so a boxed value of another type, such as a long
                // for Loc, throws InvalidCastException.
                case 0: Loc = (int)value; break;
                case 1: Dir = (Dir)value; break;
                case 2: Hp = (int)value; break;
                case 3: MaxHp = (int)value; break;
                case 4: StatusData = (int[])value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
                case 0: Loc = (int)value; break;
                // Converts through int first, so any integer becomes a Dir even if it names no
                // defined member: 99 is stored as (Dir)99.
                case 1: Dir = (Dir)(int)value; break;
                case 2: Hp = (int)value; break;
                case 3: MaxHp = (int)value; break;
            }
        }
    }
    #endregion

    #region IRepositoryDependent implementation
    partial class CharacterInterruptionData: IDependent<MasterRepository> {
        protected MasterRepository _masters;
        protected MasterRepository MasterRepository => _masters;
        /// <summary>
        /// Until this runs, _masters is null, so code reading MasterRepository sees null.
        /// </summary>
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
        }
    }
    #endregion
}
