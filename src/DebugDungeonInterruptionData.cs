/*
 * Wraps a DungeonInterruptionData together with a DebugInfo and registers both as object fields at
 * indices 0 and 1. Neither field is numeric, so GetNumber always returns the default Number and
 * SetNumber does nothing. SetRepository stores the master repository and forwards it to Data, so
 * the wrapped data receives the repository whenever the wrapper does.
 */
using GeneratedCommon;
using GeneratedCommon.Dependency;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class DebugDungeonInterruptionData
    {
        public DebugInfo DebugInfo { get; set; }
        public DungeonInterruptionData Data { get; set; }
        public DebugDungeonInterruptionData(DebugInfo debugInfo = default(DebugInfo), DungeonInterruptionData data = default(DungeonInterruptionData))
        {
            DebugInfo = debugInfo;
            Data = data;
        }

    }

    #region IRecordAccessor implementation
    partial class DebugDungeonInterruptionData: IRecordAccessor, IRecordNumberAccessor {
        static DebugDungeonInterruptionData() {
            TypeRepository.Register(typeof(DebugDungeonInterruptionData), new ComplexTypeInfo(typeof(DebugDungeonInterruptionData), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(DebugInfo), "debug_info", 0, false),
                new RecordFieldInfo(typeof(DungeonInterruptionData), "data", 1, false),
            }, -773953931, () => new DebugDungeonInterruptionData()));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return DebugInfo;
                case 1: return Data;
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                // Every index, including 0 and 1, lands here.
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                case 0: DebugInfo = (DebugInfo)value; break;
                case 1: Data = (DungeonInterruptionData)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            switch (index) {
            }
        }
    }
    #endregion

    #region IRepositoryDependent implementation
    partial class DebugDungeonInterruptionData: IDependent<MasterRepository> {
        protected MasterRepository _masters;
        private MasterRepository MasterRepository => _masters;
        void IDependent<MasterRepository>.SetRepository(MasterRepository repository) {
            _masters = repository;
            // DebugInfo is not forwarded. Data gets the repository only when it is not null, so a
            // Data assigned after this call lacks it until SetRepository runs again.
            if (Data != null) Data.SetRepository(repository);
        }
    }
    #endregion
}
