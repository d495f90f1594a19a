/*
 * Answers startup and migration questions from the HKLM AS registry key, the command line and the
 * application data folder. Most methods build on Utilities.CurrentVersion, so
 * SetCurrentVersionContent has to run first.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace MigrationCore
{
    public class VersionManager
    {
        public const string RegistryPath = @"SOFTWARE\AS";

        public static bool DetectCurrentVersionKeys()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryPath + @"\" + Utilities.CurrentVersion))
                return key != null;
        }

        public static bool IsStartedFromAS()
        {
            return Environment.GetCommandLineArgs().Contains("/AS");
        }

        public List<string> GetAvailableVersions()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryPath))
                return key.GetSubKeyNames().Where(v => new Version(v) < new Version(Utilities.CurrentVersion)).ToList();
        }

        public static string GetMigrationLogPath(bool create)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AS", Utilities.CurrentVersion, "MigrationLog");
            if (create)
                Directory.CreateDirectory(path);
            return path;
        }

        public static string GetCurrentUILanguage()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryPath))
                return key?.GetValue("Language") as string ?? CultureInfo.InstalledUICulture.Name;
        }
    }
}
