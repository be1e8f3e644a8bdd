/*
 * Static helpers that read and write appSettings entries in the running executable's config file.
 * Reads use the cached ConfigurationManager.AppSettings section. SetValue and DeleteKey open the
 * file, change it, save it and then refresh that section.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace PDF.Configurations
{
    public class AppSettingsManager
    {
        public static string GetValue(string key)
        {
            // Returns null when the key is absent.
            return ConfigurationManager.AppSettings[key];
        }

        public static void SetValue(string key, string value)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);


            if (configuration.AppSettings.Settings[key] != null)
            {
                // Update the value of an existing key
                configuration.AppSettings.Settings[key].Value = value;
            }
            else
            {
                // Add a new key-value pair
                configuration.AppSettings.Settings.Add(key, value);
            }

            // Modified mode writes only the changed entries. Without RefreshSection, the cached
            // section would keep returning the old value to GetValue and KeyExists.
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public static void DeleteKey(string key)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);


            if (configuration.AppSettings.Settings[key] != null)
            {
                // Delete an existing key
                configuration.AppSettings.Settings.Remove(key);

                configuration.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            else
            {
                // Unlike SetValue, a missing key here is an error rather than an add.
                throw new Exception($"Key '{key}' does not exist.");
            }
        }

        public static bool KeyExists(string key)
        {
            return ConfigurationManager.AppSettings[key] != null;
        }
    }
}
