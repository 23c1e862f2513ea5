// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Windows.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CMP.Core.Windows.Helpers
{
    /// <summary>
    /// Settings kept as Name=value lines in one file of the data folder.
    /// </summary>
    public static class AppSettingsHelper
    {
        private static readonly object sync = new object();

        private static string FilePath => Path.Combine(StartupHelper.DataFolder, "settings.ini");

        public static T Get<T>(SettingOption option, T defaultValue)
        {
            string value;
            return Read().TryGetValue(option.ToString(), out value) ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void Set<T>(SettingOption option, T value)
        {
            lock (sync)
            {
                var settings = Read();
                settings[option.ToString()] = Convert.ToString(value, CultureInfo.InvariantCulture);
                Directory.CreateDirectory(StartupHelper.DataFolder);
                File.WriteAllLines(FilePath, settings.Select(x => x.Key + "=" + x.Value));
            }
        }

        private static Dictionary<string, string> Read()
        {
            lock (sync)
            {
                if (!File.Exists(FilePath))
                    return new Dictionary<string, string>();

                return File.ReadAllLines(FilePath).Select(line => line.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1]);
            }
        }
    }
}
