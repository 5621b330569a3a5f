/*
 * Describes a dungeon reward as an optional floor number, an optional gift master id and an array
 * of per-character gifts, all reachable by index for a generic record layer. The static
 * constructor registers fields 0 to 2. Get, Set, GetNumber and SetNumber all follow that
 * numbering, and only the two nullable ints count as numbers. SetRepository must run before
 * GiftMaster is read, because that property resolves the id through the stored repository each
 * time it is read.
 */
#pragma warning disable 1591

namespace BrateVo.DotRike
{
    using GeneratedCommon;
    using GeneratedCommon.Dependency;
    using GeneratedCommon.Reflection;
    using GeneratedCommon.Serialization;
    using BrateVo.Bcl.Runtime;
    using BrateVo.Drama;
    public partial class DungeonReward : IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository>
    {
        protected MasterRepository _masters;
        public int? FloorNumber { get; set; }
        public int? GiftMasterId { get; set; }
        public GiftForEachCharacter[] GiftForEachCharacters { get; set; }
        /// <summary>
        /// Every parameter defaults to null, which lets the registered factory create an empty
        /// reward.
        /// </summary>
        public DungeonReward(int? floorNumber = default(int?), int? giftMasterId = default(int?), GiftForEachCharacter[] giftForEachCharacters = default(GiftForEachCharacter[]))
        {
            this.FloorNumber = floorNumber;
            this.GiftMasterId = giftMasterId;
            this.GiftForEachCharacters = giftForEachCharacters;
        }
        static DungeonReward()
        {
            TypeRepository.Register(typeof(DungeonReward), new ComplexTypeInfo(typeof(DungeonReward), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(int?), "floor_number", 0, true), 
                new RecordFieldInfo(typeof(int?), "gift_master_id", 1, true), 
                new RecordFieldInfo(typeof(GiftForEachCharacter[]), "gift_for_each_characters", 2, false), 
            }, 1801992084, () => new DungeonReward(), null));
        }
        #region IRecordAccessor implementations

        object IRecordAccessor.Get(int index)
        {
            switch(index)
            {
            case 0:
                // A FloorNumber with no value boxes to null, so a null here can mean an unset
                // floor as well as an unknown index.
                return this.FloorNumber;
            case 1:
                return this.GiftMasterId;
            case 2:
                return this.GiftForEachCharacters;
            default:
                return null;
            }
        }

        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch(index)
            {
            case 0:
                // GiftForEachCharacters at index 2 is not numeric and falls to the default result.
                return this.FloorNumber;
            case 1:
                return this.GiftMasterId;
            default:
                return default(Number);
            }
        }

        void IRecordAccessor.Set(int index, object value)
        {
            switch(index)
            {
            case 0:
                // Casting a null object to int? succeeds and clears the value, while a boxed value
                // of another type throws.
                this.FloorNumber = (int?)value;
                break;
            case 1:
                this.GiftMasterId = (int?)value;
                break;
            case 2:
                this.GiftForEachCharacters = (GiftForEachCharacter[])value;
                break;
            }
        }

        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch(index)
            {
            case 0:
                this.FloorNumber = (int?)value;
                break;
            case 1:
                this.GiftMasterId = (int?)value;
                break;
            }
        }

        #endregion
        MasterRepository MasterRepository => this._masters;
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
        {
            this._masters = repository;
            // The call goes through a SetRepository extension on the array and runs only when the
            // array exists.
            if (this.GiftForEachCharacters != null)
            {
                this.GiftForEachCharacters.SetRepository(repository);
            }
        }
        /// <summary>
        /// Nothing is cached, so each read queries the repository again and passes GiftMasterId
        /// even when it has no value.
        /// </summary>
        public GiftMaster GiftMaster => MasterRepository.GetGift(this.GiftMasterId);
    }
}
#pragma warning restore 1591
