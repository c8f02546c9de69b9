/*
 * Exposes read-only, application-scoped settings that name the dealer export files, each read
 * through the ApplicationSettingsBase indexer with a file name as its default.
 */
using System.Configuration;

namespace ALVIMEX.Framework.Properties
{
    /// <summary>
    /// File names of the dealer system exports; the Cross names follow a yyyyMMddHHmmss_ prefix.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that several threads can use it. Default is created
        /// once and shared by the process.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Each property reads its value by its own name, so renaming a property also renames its
        /// configuration key. Application-scoped settings have no setter.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("de_psd_fz.csv.gz")]
        public string ImportCrossFileNameFzCsvGz => (string)this[nameof(ImportCrossFileNameFzCsvGz)];

        [ApplicationScopedSetting, DefaultSettingValue("de_psd_fz.csv")]
        public string ImportCrossFileNameFzCsv => (string)this[nameof(ImportCrossFileNameFzCsv)];

        [ApplicationScopedSetting, DefaultSettingValue("de_psd_ad.csv.gz")]
        public string ImportCrossFileNameAdCsvGz => (string)this[nameof(ImportCrossFileNameAdCsvGz)];

        [ApplicationScopedSetting, DefaultSettingValue("de_psd_ad.csv")]
        public string ImportCrossFileNameAdCsv => (string)this[nameof(ImportCrossFileNameAdCsv)];

        /// <summary>
        /// The Vaudis Classic names have no timestamp prefix, and ImportTests writes the files
        /// under exactly these names.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("W01AD.TXT")]
        public string ImportVaudisClassicAd => (string)this[nameof(ImportVaudisClassicAd)];

        [ApplicationScopedSetting, DefaultSettingValue("W01FZ.TXT")]
        public string ImportVaudisClassicFz => (string)this[nameof(ImportVaudisClassicFz)];
    }
}
