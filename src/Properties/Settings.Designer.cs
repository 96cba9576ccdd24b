namespace MirLibraryManipulator.Properties
{
    using System.Configuration;

    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // The alpha of every shadow pixel that Shadow > Create makes.
        [UserScopedSetting]
        [DefaultSettingValue("128")]
        public byte ShadowOpacity
        {
            get { return (byte)this["ShadowOpacity"]; }
            set { this["ShadowOpacity"] = value; }
        }
    }
}
