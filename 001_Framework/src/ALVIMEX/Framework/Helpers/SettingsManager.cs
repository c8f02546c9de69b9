using System;
using System.Collections.Generic;
using System.IO;
using ALVIMEX.Framework.Entities;
using Newtonsoft.Json;

namespace ALVIMEX.Framework.Helpers
{
    public static class SettingsManager
    {
        public static LocalizationSettings LocalizationSettings { get; set; } = new LocalizationSettings();
        public static List<ExternalCustomer> ExternalCustomers { get; set; } = new List<ExternalCustomer>();

        /// <summary>
        /// Reads every Localization_*.json beside the program and returns their languages. The file
        /// whose LANGUAGE equals the given language becomes LocalizationSettings; strings it does
        /// not name keep their defaults.
        /// </summary>
        public static List<string> LoadLocalizationSettings(string language = null)
        {
            var languages = new List<string>();
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Localization_*.json"))
            {
                var localizationSettings = JsonConvert.DeserializeObject<LocalizationSettings>(File.ReadAllText(file));
                languages.Add(localizationSettings.LANGUAGE);
                if (localizationSettings.LANGUAGE == language)
                {
                    LocalizationSettings = localizationSettings;
                }
            }
            return languages;
        }
    }
}
