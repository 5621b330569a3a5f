/*
 * Carries client version, build number, device name and OS version strings plus a MasterVersion.
 * They are registered with TypeRepository as five object fields at indices 0 to 4, with a factory
 * for an empty instance. Get and Set reach each field by index. The number accessors handle no
 * index, since every field is flagged false. This class takes no part in repository wiring and
 * holds no master reference.
 */
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    public partial class DebugInfo
    {
        public string ClientVersion { get; set; }
        public string BuildNumber { get; set; }
        public string DeviceName { get; set; }
        public string OsVersion { get; set; }
        public MasterVersion MasterVersion { get; set; }
        /// <summary>
        /// Every parameter defaults to null.
        /// </summary>
        public DebugInfo(string clientVersion = default(string), string buildNumber = default(string), string deviceName = default(string), string osVersion = default(string), MasterVersion masterVersion = default(MasterVersion))
        {
            ClientVersion = clientVersion;
            BuildNumber = buildNumber;
            DeviceName = deviceName;
            OsVersion = osVersion;
            MasterVersion = masterVersion;
        }

    }

    #region IRecordAccessor implementation
    partial class DebugInfo: IRecordAccessor, IRecordNumberAccessor {
        static DebugInfo() {
            TypeRepository.Register(typeof(DebugInfo), new ComplexTypeInfo(typeof(DebugInfo), new RecordFieldInfo[] {
                new RecordFieldInfo(typeof(string), "client_version", 0, false),
                new RecordFieldInfo(typeof(string), "build_number", 1, false),
                new RecordFieldInfo(typeof(string), "device_name", 2, false),
                new RecordFieldInfo(typeof(string), "os_version", 3, false),
                new RecordFieldInfo(typeof(MasterVersion), "master_version", 4, false),
            }, 1347915850, () => new DebugInfo()));
        }
        object IRecordAccessor.Get(int index) {
            switch (index) {
                case 0: return ClientVersion;
                case 1: return BuildNumber;
                case 2: return DeviceName;
                case 3: return OsVersion;
                case 4: return MasterVersion;
                default: return null;
            }
        }
        Number IRecordNumberAccessor.GetNumber(int index) {
            switch (index) {
                default: return default;
            }
        }
        void IRecordAccessor.Set(int index, object value) {
            switch (index) {
                case 0: ClientVersion = (string)value; break;
                case 1: BuildNumber = (string)value; break;
                case 2: DeviceName = (string)value; break;
                case 3: OsVersion = (string)value; break;
                // A null cast is allowed for these reference types, so Set can clear a field. A
                // value of another type throws InvalidCastException.
                case 4: MasterVersion = (MasterVersion)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value) {
            // The switch is empty, so numeric writes are ignored for every index.
            switch (index) {
            }
        }
    }
    #endregion

}
