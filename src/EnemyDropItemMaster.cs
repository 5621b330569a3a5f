/*
 * Describes a drop entry that links an enemy id to an item id with a probability, plus a memo. The
 * static constructor registers five fields, and the explicit accessors map indexes 0 to 4 onto the
 * properties; every field except the memo is numeric. After SetRepository stores the repository,
 * EnemyMaster and ItemMaster resolve the two ids through it on every access.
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
	using OcCommon.Inventories;
	
	public partial class EnemyDropItemMaster : IRecordAccessor, IRecordNumberAccessor, IIdentifiable, IDependent<MasterRepository>
	{
		protected MasterRepository _masters;
		public int Id { get; set; }
		public int EnemyId { get; set; }
		public int ItemId { get; set; }
		/// <summary>
		/// Held as a plain int, and this class does no range check on it.
		/// </summary>
		public int Probability { get; set; }
		public string Memo { get; set; }
		
		
		/// <summary>
		/// With all defaults, the entry has ids of 0, a probability of 0 and a null memo.
		/// </summary>
		public EnemyDropItemMaster(int id = 0, int enemyId = 0, int itemId = 0, int probability = 0, string memo = default(string))
		{
			this.Id = id;
			this.EnemyId = enemyId;
			this.ItemId = itemId;
			this.Probability = probability;
			this.Memo = memo;
		}
		static EnemyDropItemMaster()
		{
			TypeRepository.Register(typeof(EnemyDropItemMaster), new ComplexTypeInfo(typeof(EnemyDropItemMaster), new RecordFieldInfo[] {
					new RecordFieldInfo(typeof(int), "id", 0, true), 
					new RecordFieldInfo(typeof(int), "enemy_id", 1, true), 
					new RecordFieldInfo(typeof(int), "item_id", 2, true), 
					new RecordFieldInfo(typeof(int), "probability", 3, true), 
					new RecordFieldInfo(typeof(string), "memo", 4, false), 
				}, -1613761320, () => new EnemyDropItemMaster(), null));
		}
		#region IRecordAccessor implementations
		
		object IRecordAccessor.Get(int index)
		{
			switch(index)
			{
				case 0:
					return this.Id;
				case 1:
					return this.EnemyId;
				case 2:
					return this.ItemId;
				case 3:
					return this.Probability;
				case 4:
					return this.Memo;
				default:
					// An index outside 0 to 4 returns null, which cannot be told apart from a null
					// Memo.
					return null;
			}
		}
		Number IRecordNumberAccessor.GetNumber(int index)
		{
			switch(index)
			{
				case 0:
					return this.Id;
				case 1:
					return this.EnemyId;
				case 2:
					return this.ItemId;
				case 3:
					return this.Probability;
				default:
					// Memo at index 4 is text, so it gets the same default result as unknown
					// indexes.
					return default(Number);
			}
		}
		
		void IRecordAccessor.Set(int index, object value)
		{
			switch(index)
			{
				case 0:
					// A null value fails to unbox here; only the Memo case at index 4 accepts
					// null.
					this.Id = (int)value;
					break;
				case 1:
					this.EnemyId = (int)value;
					break;
				case 2:
					this.ItemId = (int)value;
					break;
				case 3:
					this.Probability = (int)value;
					break;
				case 4:
					this.Memo = (string)value;
					break;
			}
		}
		void IRecordNumberAccessor.SetNumber(int index, Number value)
		{
			switch(index)
			{
				case 0:
					this.Id = (int)value;
					break;
				case 1:
					this.EnemyId = (int)value;
					break;
				case 2:
					this.ItemId = (int)value;
					break;
				case 3:
					this.Probability = (int)value;
					break;
			}
		}
		
		#endregion
		/// <summary>
		/// Derives the Identity from Id on every read.
		/// </summary>
		Identity IIdentifiable.Id => this.Id.ToIdentity();
		MasterRepository MasterRepository => this._masters;
		void IDependent<MasterRepository>.SetRepository(MasterRepository repository)
		{
			// There are no nested records here, so the repository is only stored.
			this._masters = repository;
		}
		/// <summary>
		/// Needs SetRepository to have run first, since it reads the stored repository; each access
		/// does a fresh lookup, and the same holds for ItemMaster below.
		/// </summary>
		public EnemyMaster EnemyMaster => MasterRepository.GetEnemy(this.EnemyId);
		public ItemMaster ItemMaster => MasterRepository.GetItem(this.ItemId);
	}
}

#pragma warning restore 1591
