/*
 * Stores the add-in's per-user settings through ApplicationSettingsBase. Each property reads and
 * writes the base indexer under its own name, so renaming a property changes its stored key and
 * the setting falls back to its default.
 */
namespace TTOutlookAddin.Properties
{
    /// <summary>The add-in's user settings: the toolbar's saved position and what to do when Outlook opens.</summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// A single shared instance, wrapped by Synchronized so that reads and writes through it
        /// from different threads are serialized.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The defaults are strings that the settings base converts to each property's type, and
        /// each getter casts the stored value directly, so the declared type must match.
        /// </summary>
        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("0")]
        public int Top { get => (int)this[nameof(Top)]; set => this[nameof(Top)] = value; }

        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("0")]
        public int Left { get => (int)this[nameof(Left)]; set => this[nameof(Left)] = value; }

        /// <summary>An MsoBarPosition; 1 is the top.</summary>
        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("1")]
        public int Position { get => (int)this[nameof(Position)]; set => this[nameof(Position)] = value; }

        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("0")]
        public int RowIndex { get => (int)this[nameof(RowIndex)]; set => this[nameof(RowIndex)] = value; }

        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("True")]
        public bool Visible { get => (bool)this[nameof(Visible)]; set => this[nameof(Visible)] = value; }

        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("False")]
        public bool PositionWasSaved { get => (bool)this[nameof(PositionWasSaved)]; set => this[nameof(PositionWasSaved)] = value; }

        /// <summary>
        /// Like the other flags, this is read and written as a bool; OnOutlookOpen below is a uint,
        /// which Startup compares with 1.
        /// </summary>
        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("True")]
        public bool FirstTime { get => (bool)this[nameof(FirstTime)]; set => this[nameof(FirstTime)] = value; }

        /// <summary>0: do nothing when Outlook opens; 1: connect.</summary>
        [global::System.Configuration.UserScopedSetting, global::System.Configuration.DefaultSettingValue("0")]
        public uint OnOutlookOpen { get => (uint)this[nameof(OnOutlookOpen)]; set => this[nameof(OnOutlookOpen)] = value; }
    }
}
