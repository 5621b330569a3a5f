/*
 * Holds the client settings (volumes, language, handedness, input, sign-in and notification flags)
 * and exposes them by numeric field index for the record serializer. The static constructor
 * registers a field table with TypeRepository. The four accessor methods map the same indices 0 to
 * 9 to properties. Because of this, the table and every switch must be kept in step when a setting
 * is added or reordered.
 */
using GeneratedCommon;
using GeneratedCommon.Reflection;
using GeneratedCommon.Serialization;

namespace BrateVo.DotRike
{
    /// <summary>
    /// Implements both an object-based and a Number-based accessor, and each index refers to the
    /// same property in both.
    /// </summary>
    public class ClientConfig : IRecordAccessor, IRecordNumberAccessor
    {
        /// <summary> BGM音量 (0～100) </summary>
        public double BgmVolume { get; set; } = 0;
        /// <summary> SE音量(0～100) </summary>
        public double SeVolume { get; set; } = 0;
        /// <summary> キャラクター音声音量 (0～100) </summary>
        public double VoiceVolume { get; set; } = 0;
        /// <summary> オートダッシュのデフォルト（内部用） </summary>
        internal bool? DefaultIsAutoDashInternal { get; set; } = null;
        /// <summary> オートダッシュするかどうか </summary>
        public bool DefaultIsAutoDash { get => DefaultIsAutoDashInternal ?? false; set => DefaultIsAutoDashInternal = value; }
        /// <summary> ゲーム内言語設定 </summary>
        public LanguageCode LanguageCode { get; set; } = LanguageCode.Undefined;
        /// <summary> 左利きかどうか </summary>
        public bool IsLeftHanded { get; set; } = false;
        /// <summary> ゲームパッド使用かどうか（内部用） </summary>
        internal bool? IsUseGamePadInternal { get; set; } = null;
        /// <summary> ゲーム内入力方式ゲームパットを使用するかどうか </summary>
        public bool IsUseGamePad { get => IsUseGamePadInternal ?? false; set => IsUseGamePadInternal = value; }
        /// <summary> サインイン済かどうか </summary>
        public bool IsSignin { get; set; } = false;
        /// <summary> プッシュ通知を有効にするかどうか </summary>
        public bool UsePushNotifications { get; set; } = false;
        /// <summary> ダッシュ操作無効にするかどうか </summary>
        public bool IsDashModeDisabled { get; set; } = false;

        /// <summary>
        /// Every parameter is optional, so the registered factory's new ClientConfig() gives zero
        /// volumes, the Undefined language, false flags and null for both nullable internals.
        /// </summary>
        public ClientConfig(
            double bgmVolume = 0,
            double seVolume = 0,
            double voiceVolume = 0,
            LanguageCode languageCode = LanguageCode.Undefined,
            bool isLeftHanded = false,
            bool isSignin = false,
            bool usePushNotifications = false,
            bool isDashModeDisabled = false,
            bool? defaultIsAutoDashInternal = null,
            bool? isUseGamePadInternal = null)
        {
            this.BgmVolume = bgmVolume;
            this.SeVolume = seVolume;
            this.VoiceVolume = voiceVolume;
            this.LanguageCode = languageCode;
            this.IsLeftHanded = isLeftHanded;
            this.IsSignin = isSignin;
            this.UsePushNotifications = usePushNotifications;
            this.IsDashModeDisabled = isDashModeDisabled;
            // Stores the nullable value as given, so null stays an unset state that
            // DefaultIsAutoDash reads as false, while an explicit false is kept distinct and
            // survives serialization.
            this.DefaultIsAutoDashInternal = defaultIsAutoDashInternal;
            this.IsUseGamePadInternal = isUseGamePadInternal;
        }

        /// <summary>
        /// Runs once before the type is first used, so the field table is registered before any
        /// ClientConfig is created.
        /// </summary>
        static ClientConfig()
        {
            // The position passed to each RecordFieldInfo is the index that Get, Set, GetNumber
            // and SetNumber switch on. The two nullable internals are numbered 8 and 9, after all
            // other fields, not in declaration order.
            TypeRepository.Register(typeof(ClientConfig),
                new ComplexTypeInfo(typeof(ClientConfig),
                    new[]
                    {
                        new RecordFieldInfo(typeof(double), "bgm_volume", 0,
                            true),
                        new RecordFieldInfo(typeof(double), "se_volume", 1,
                            true),
                        new RecordFieldInfo(typeof(double), "voice_volume", 2,
                            true),
                        new RecordFieldInfo(typeof(LanguageCode), "language_code", 3,
                            true),
                        new RecordFieldInfo(typeof(bool), "is_left_handed", 4,
                            true),
                        new RecordFieldInfo(typeof(bool), "is_signin", 5,
                            true),
                        new RecordFieldInfo(typeof(bool), "use_push_notifications", 6,
                            true),
                        new RecordFieldInfo(typeof(bool), "is_dash_mode_disabled", 7,
                            true),
                        new RecordFieldInfo(typeof(bool?), "default_is_auto_dash_internal", 8,
                            true),
                        new RecordFieldInfo(typeof(bool?), "is_use_game_pad_internal", 9,
                            true),
                    },
                    -931769223,
                    () => new ClientConfig(),
                    null));
        }
        /// <summary>
        /// Returns the current value boxed. An index outside 0 to 9 gives null, and so does index 8
        /// or 9 while that setting is unset.
        /// </summary>
        object IRecordAccessor.Get(int index)
        {
            switch (index) {
                case 0: return BgmVolume;
                case 1: return SeVolume;
                case 2: return VoiceVolume;
                case 3: return LanguageCode;
                case 4: return IsLeftHanded;
                case 5: return IsSignin;
                case 6: return UsePushNotifications;
                case 7: return IsDashModeDisabled;
                case 8: return DefaultIsAutoDashInternal;
                case 9: return IsUseGamePadInternal;
                default: return null;
            }
        }
        /// <summary>
        /// Builds each Number from the property through its implicit conversions. The enum goes
        /// through its int value so it round-trips with SetNumber. Unknown indices give
        /// default(Number).
        /// </summary>
        Number IRecordNumberAccessor.GetNumber(int index)
        {
            switch (index) {
                case 0: return BgmVolume;
                case 1: return SeVolume;
                case 2: return VoiceVolume;
                case 3: return (int)LanguageCode;
                case 4: return IsLeftHanded;
                case 5: return IsSignin;
                case 6: return UsePushNotifications;
                case 7: return IsDashModeDisabled;
                case 8: return DefaultIsAutoDashInternal;
                case 9: return IsUseGamePadInternal;
                default: return default(Number);
            }
        }
        /// <summary>
        /// Unboxes with direct casts, so value must box exactly the property's type. For example, a
        /// boxed int at index 0 or a null at indices 0 to 7 throws. Unknown indices are ignored.
        /// </summary>
        void IRecordAccessor.Set(int index, object value)
        {
            switch (index) {
                case 0: BgmVolume = (double)value; break;
                case 1: SeVolume = (double)value; break;
                case 2: VoiceVolume = (double)value; break;
                case 3: LanguageCode = (LanguageCode)value; break;
                case 4: IsLeftHanded = (bool)value; break;
                case 5: IsSignin = (bool)value; break;
                case 6: UsePushNotifications = (bool)value; break;
                case 7: IsDashModeDisabled = (bool)value; break;
                case 8: DefaultIsAutoDashInternal = (bool?)value; break;
                case 9: IsUseGamePadInternal = (bool?)value; break;
            }
        }
        void IRecordNumberAccessor.SetNumber(int index, Number value)
        {
            switch (index) {
                case 0: BgmVolume = (double)value; break;
                case 1: SeVolume = (double)value; break;
                case 2: VoiceVolume = (double)value; break;
                // Converts through int to mirror GetNumber; an integer with no matching
                // LanguageCode member is still stored.
                case 3: LanguageCode = (LanguageCode)(int)value; break;
                case 4: IsLeftHanded = (bool)value; break;
                case 5: IsSignin = (bool)value; break;
                case 6: UsePushNotifications = (bool)value; break;
                case 7: IsDashModeDisabled = (bool)value; break;
                case 8: DefaultIsAutoDashInternal = (bool?)value; break;
                case 9: IsUseGamePadInternal = (bool?)value; break;
            }
        }
    }
}
