/*
 * Reads the CurrentVersion string value from the AS key under HKLM and keeps it for the
 * VersionManager lookups that depend on it.
 */
using Microsoft.Win32;

namespace MigrationCore
{
    public static class Utilities
    {
        public static string CurrentVersion { get; private set; }

        public static bool SetCurrentVersionContent()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(VersionManager.RegistryPath))
                CurrentVersion = key?.GetValue("CurrentVersion") as string;
            return CurrentVersion != null;
        }
    }
}
