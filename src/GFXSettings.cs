/*
 * Keeps the product key as a per-user setting that starts empty. Other code reads, writes and
 * saves it through Default, which is one shared, synchronized instance.
 */
using System.Configuration;

namespace GFXMark
{
    /// <summary>
    /// The application settings, saved per user.
    /// </summary>
    internal sealed class GFXSettings : ApplicationSettingsBase
    {
        private static GFXSettings defaultInstance = (GFXSettings)Synchronized(new GFXSettings());

        public static GFXSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The indexer stores the value under the name ProductKey. That name must match the
        /// property for the setting to load and save.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProductKey
        {
            get { return (string)this["ProductKey"]; }
            set { this["ProductKey"] = value; }
        }
    }
}
