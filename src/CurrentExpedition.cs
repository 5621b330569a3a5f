/*
 * Tracks one running expedition: the character sent, the expedition master entry it uses, and its
 * start time, with timings computed from that master entry. Fields are exposed by index for the
 * serializer, as registered in the static constructor. SetRepository must run before
 * ExpeditionMaster, EndTime or RemainingTime is read, because all three resolve the master entry
 * through the stored repository.
 */
using System;
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Serialization;
using GeneratedCommon.Reflection;

namespace BrateVo.DotRike {
	public class CurrentExpedition : IRecordAccessor, IRecordNumberAccessor, IDependent<MasterRepository> {
		protected MasterRepository _masters;
		/// <summary>
		/// Recomputed on every read against the local clock, with DateTime.Now converting
		/// implicitly to DateTimeOffset. The result goes negative once the end has passed: with a
		/// 10:00 start and a 90-minute expedition, a read at 11:00 gives 30 minutes and one at
		/// 12:00 gives minus 30.
		/// </summary>
		public TimeSpan RemainingTime {
			get {
				return this.EndTime - DateTime.Now;
			}
		}

		public DateTimeOffset EndTime {
			get {
				// The TimeSpan arguments are hours, minutes and seconds, so 90 minutes normalizes
				// to 1:30:00.
				return this.StartDateTime + new TimeSpan(0, this.ExpeditionMaster.Minutes, 0);
			}
		}

		public ExpeditionCharacter Character {
			get;
			set;
		}

		public int ExpeditionMasterId {
			get;
			set;
		}

		public DateTimeOffset StartDateTime {
			get;
			set;
		}

		public CurrentExpedition(
			ExpeditionCharacter character = null,
			int expeditionMasterId = 0,
			DateTimeOffset startDateTime = default(DateTimeOffset)
		) {
			this.Character = character;
			this.ExpeditionMasterId = expeditionMasterId;
			this.StartDateTime = startDateTime;
		}

		static CurrentExpedition() {
			TypeRepository.Register(
				typeof(CurrentExpedition),
				new ComplexTypeInfo(
					typeof(CurrentExpedition),
					new RecordFieldInfo[] {
						new RecordFieldInfo(typeof(ExpeditionCharacter), "character", 0, false),
						new RecordFieldInfo(typeof(int), "expedition_master_id", 1, true),
						new RecordFieldInfo(typeof(DateTimeOffset), "start_date_time", 2, false)
					},
					hash32: -1856365362,
					creator: () => new CurrentExpedition(),
					dynamicAccessor: null
				)
			);
		}

		#region IRecordAccessor
		object IRecordAccessor.Get(int index) {
			switch (index) {
				case 0:
					return this.Character;
				case 1:
					return this.ExpeditionMasterId;
				case 2:
					return this.StartDateTime;
			}

			return null;
		}

		/// <summary>
		/// Only the master id at index 1 is numeric; the character and the start time return
		/// default(Number).
		/// </summary>
		Number IRecordNumberAccessor.GetNumber(int index) {
			switch (index) {
				case 1:
					return this.ExpeditionMasterId;
			}

			return default(Number);
		}

		void IRecordAccessor.Set(int index, object value) {
			switch (index) {
				case 0:
					this.Character = (ExpeditionCharacter)value;
					break;
				case 1:
					this.ExpeditionMasterId = (int)value;
					break;
				case 2:
					this.StartDateTime = (DateTimeOffset)value;
					break;
			}
		}

		void IRecordNumberAccessor.SetNumber(int index, Number value) {
			switch (index) {
				case 1:
					this.ExpeditionMasterId = (int)value;
					break;
			}
		}
		#endregion

		private MasterRepository MasterRepository {
			get {
				return this._masters;
			}
		}

		/// <summary>
		/// Stores the repository and forwards it to the character present now; a character assigned
		/// later does not receive it.
		/// </summary>
		void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
			this._masters = repository;

			if (this.Character != null) {
				this.Character.SetRepository(repository);
			}
		}

		/// <summary>
		/// Looked up again on every access rather than cached, so a changed ExpeditionMasterId
		/// takes effect at once in EndTime and RemainingTime.
		/// </summary>
		public ExpeditionMaster ExpeditionMaster {
			get {
				return this.MasterRepository.GetExpedition(this.ExpeditionMasterId);
			}
		}

	}

}
