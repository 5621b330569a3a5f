/*
 * Holds one character's master record and exposes its sixteen fields by position, so a generic
 * serializer can read and write them. The static constructor registers the field layout with
 * TypeRepository. The Get/Set and GetNumber/SetNumber switches must use the same indices as that
 * table. After loading, SetRepository must be called with the MasterRepository. It stores the
 * repository for HeadgearItemMasters and passes it on to the nested Actor and UnlockCondition.
 */
using System.Collections.Generic;
using System.Linq;
using GeneratedCommon;
using GeneratedCommon.Dependency;
using OcCommon.Inventories;
using GeneratedCommon.Serialization;
using GeneratedCommon.Reflection;

namespace BrateVo.DotRike {
	public class CharacterMaster : IRecordAccessor, IRecordNumberAccessor, IIdentifiable, IDependent<MasterRepository> {
		/// <summary>
		/// Set only by SetRepository and null until then, so anything that reads it through the
		/// MasterRepository property fails before that call.
		/// </summary>
		protected MasterRepository _masters;
		/// <summary>
		/// Returns the condition typed as the paid variant only when its discriminator says Paid. A
		/// missing condition or any other type yields null, so callers must check for null rather
		/// than expect a cast error.
		/// </summary>
		public UnlockConditionPaid GetUnlockConditionPaid() {
			if (this.UnlockCondition != null && this.UnlockCondition.Discriminator == UnlockConditionType.Paid) {
				return (UnlockConditionPaid)this.UnlockCondition;
			} else {
				return null;
			}
		}

		public int Id {
			get;
			set;
		}

		public int Order {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public string Description {
			get;
			set;
		}

		public int ImageId {
			get;
			set;
		}

		public DramaActorDisplay Actor {
			get;
			set;
		}

		public string UnlockMessage {
			get;
			set;
		}

		public UnlockCondition UnlockCondition {
			get;
			set;
		}

		public int InitialHp {
			get;
			set;
		}

		public int Power {
			get;
			set;
		}

		public int ItemMaxCount {
			get;
			set;
		}

		public int CrystalMaxCount {
			get;
			set;
		}

		public Ability[] Abilities {
			get;
			set;
		}

		public CharacterSkillEntry[] SkillEntries {
			get;
			set;
		}

		public int[] HeadgearItemIds {
			get;
			set;
		}
		public string Memo {
			get;
			set;
		}

		/// <summary>
		/// Every parameter is optional, so the registered creator can build an empty instance whose
		/// fields the serializer then fills through Set.
		/// </summary>
		public CharacterMaster(
			int id = 0,
			int order = 0,
			string name = null,
			string description = null,
			int imageId = 0,
			DramaActorDisplay actor = null,
			string unlockMessage = null,
			UnlockCondition unlockCondition = null,
			int initialHp = 0,
			int power = 0,
			int itemMaxCount = 0,
			int crystalMaxCount = 0,
			Ability[] abilities = null,
			CharacterSkillEntry[] skillEntries = null,
			int[] headgearItemIds = null,
			string memo = null
		) {
			this.Id = id;
			this.Order = order;
			this.Name = name;
			this.Description = description;
			this.ImageId = imageId;
			this.Actor = actor;
			this.UnlockMessage = unlockMessage;
			this.UnlockCondition = unlockCondition;
			this.InitialHp = initialHp;
			this.Power = power;
			this.ItemMaxCount = itemMaxCount;
			this.CrystalMaxCount = crystalMaxCount;
			this.Abilities = abilities;
			this.SkillEntries = skillEntries;
			this.HeadgearItemIds = headgearItemIds;
			this.Memo = memo;
		}

		static CharacterMaster() {
			// Each entry gives the field's type, its serialized name and its index, and the index
			// must match the case labels in Get, Set and the number accessors. The last flag is
			// true exactly for the int fields, the same set that GetNumber and SetNumber handle.
			TypeRepository.Register(
				typeof(CharacterMaster),
				new ComplexTypeInfo(
					typeof(CharacterMaster),
					new RecordFieldInfo[] {
						new RecordFieldInfo(typeof(int), "id", 0, true),
						new RecordFieldInfo(typeof(int), "order", 1, true),
						new RecordFieldInfo(typeof(string), "name", 2, false),
						new RecordFieldInfo(typeof(string), "description", 3, false),
						new RecordFieldInfo(typeof(int), "image_id", 4, true),
						new RecordFieldInfo(typeof(DramaActorDisplay), "actor", 5, false),
						new RecordFieldInfo(typeof(string), "unlock_message", 6, false),
						new RecordFieldInfo(typeof(UnlockCondition), "unlock_condition", 7, false),
						new RecordFieldInfo(typeof(int), "initial_hp", 8, true),
						new RecordFieldInfo(typeof(int), "power", 9, true),
						new RecordFieldInfo(typeof(int), "item_max_count", 10, true),
						new RecordFieldInfo(typeof(int), "crystal_max_count", 11, true),
						new RecordFieldInfo(typeof(Ability[]), "abilities", 12, false),
						new RecordFieldInfo(typeof(CharacterSkillEntry[]), "skill_entries", 13, false),
						new RecordFieldInfo(typeof(int[]), "headgear_item_ids", 14, false),
						new RecordFieldInfo(typeof(string), "memo", 15, false)
					},
					hash32: -280242484,
					creator: () => new CharacterMaster(),
					dynamicAccessor: null
				)
			);
		}

		#region IRecordAccessor
		/// <summary>
		/// Value-type fields come back boxed, and an index outside 0 to 15 returns null instead of
		/// throwing.
		/// </summary>
		object IRecordAccessor.Get(int index) {
			switch (index) {
				case 0:
					return this.Id;
				case 1:
					return this.Order;
				case 2:
					return this.Name;
				case 3:
					return this.Description;
				case 4:
					return this.ImageId;
				case 5:
					return this.Actor;
				case 6:
					return this.UnlockMessage;
				case 7:
					return this.UnlockCondition;
				case 8:
					return this.InitialHp;
				case 9:
					return this.Power;
				case 10:
					return this.ItemMaxCount;
				case 11:
					return this.CrystalMaxCount;
				case 12:
					return this.Abilities;
				case 13:
					return this.SkillEntries;
				case 14:
					return this.HeadgearItemIds;
				case 15:
					return this.Memo;
			}

			return null;
		}

		/// <summary>
		/// Covers only the int fields 0, 1, 4, 8, 9, 10 and 11. Strings, arrays and nested objects
		/// fall through to default(Number).
		/// </summary>
		Number IRecordNumberAccessor.GetNumber(int index) {
			switch (index) {
				case 0:
					return this.Id;
				case 1:
					return this.Order;
				case 4:
					return this.ImageId;
				case 8:
					return this.InitialHp;
				case 9:
					return this.Power;
				case 10:
					return this.ItemMaxCount;
				case 11:
					return this.CrystalMaxCount;
			}

			return default(Number);
		}

		/// <summary>
		/// Each cast must match the registered type: a boxed long at index 0 throws
		/// InvalidCastException, and null at an int index throws on unboxing. Indices outside 0 to
		/// 15 are ignored.
		/// </summary>
		void IRecordAccessor.Set(int index, object value) {
			switch (index) {
				case 0:
					this.Id = (int)value;
					break;
				case 1:
					this.Order = (int)value;
					break;
				case 2:
					this.Name = (string)value;
					break;
				case 3:
					this.Description = (string)value;
					break;
				case 4:
					this.ImageId = (int)value;
					break;
				case 5:
					this.Actor = (DramaActorDisplay)value;
					break;
				case 6:
					this.UnlockMessage = (string)value;
					break;
				case 7:
					this.UnlockCondition = (UnlockCondition)value;
					break;
				case 8:
					this.InitialHp = (int)value;
					break;
				case 9:
					this.Power = (int)value;
					break;
				case 10:
					this.ItemMaxCount = (int)value;
					break;
				case 11:
					this.CrystalMaxCount = (int)value;
					break;
				case 12:
					this.Abilities = (Ability[])value;
					break;
				case 13:
					this.SkillEntries = (CharacterSkillEntry[])value;
					break;
				case 14:
					this.HeadgearItemIds = (int[])value;
					break;
				case 15:
					this.Memo = (string)value;
					break;
			}
		}

		/// <summary>
		/// Narrows the Number to int for the same seven fields that GetNumber reads, and ignores
		/// every other index.
		/// </summary>
		void IRecordNumberAccessor.SetNumber(int index, Number value) {
			switch (index) {
				case 0:
					this.Id = (int)value;
					break;
				case 1:
					this.Order = (int)value;
					break;
				case 4:
					this.ImageId = (int)value;
					break;
				case 8:
					this.InitialHp = (int)value;
					break;
				case 9:
					this.Power = (int)value;
					break;
				case 10:
					this.ItemMaxCount = (int)value;
					break;
				case 11:
					this.CrystalMaxCount = (int)value;
					break;
			}
		}
		#endregion

		/// <summary>
		/// Derives the identity from the integer Id on every read, so changing Id also changes the
		/// identity.
		/// </summary>
		Identity IIdentifiable.Id {
			get {
				return this.Id.ToIdentity();
			}
		}

		private MasterRepository MasterRepository {
			get {
				return this._masters;
			}
		}

		/// <summary>
		/// Only the Actor and UnlockCondition present at this moment receive the repository.
		/// Objects assigned to those properties later do not get it unless this is called again.
		/// </summary>
		void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
			this._masters = repository;

			if (this.Actor != null) {
				this.Actor.SetRepository(repository);
			}
			if (this.UnlockCondition != null) {
				this.UnlockCondition.SetRepository(repository);
			}
		}

		/// <summary>
		/// Select is lazy, so each enumeration looks up the items again through the repository at
		/// that time. HeadgearItemIds must not be null, and SetRepository must have run before
		/// enumeration. The ids map one to one and in order, so [3, 7] yields GetItem(3) and then
		/// GetItem(7).
		/// </summary>
		public IEnumerable<ItemMaster> HeadgearItemMasters {
			get {
				return this.HeadgearItemIds.Select(x => this.MasterRepository.GetItem(x));
			}
		}

	}

}
