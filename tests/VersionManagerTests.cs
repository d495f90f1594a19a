/*
 * Builds a known AS registry layout under HKLM and checks that the startup and version queries
 * read it back as expected.
 */
using Microsoft.Win32;
using MigrationCore;
using System.IO;
using System.Linq;
using Xunit;

public class VersionManagerTests
{
    [Fact]
    public void StartupChecksReadTheRegistry()
    {
        Registry.LocalMachine.DeleteSubKeyTree(VersionManager.RegistryPath, false);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VersionManager.RegistryPath))
        {
            key.SetValue("Language", "de-DE");
            // Returns false at this point because only Language has been written and no
            // CurrentVersion value exists yet.
            Assert.False(Utilities.SetCurrentVersionContent());
            key.SetValue("CurrentVersion", "10.0");
            Assert.True(Utilities.SetCurrentVersionContent());
            // The 10.0 version subkey is only created after this check, so the lookup has to fail
            // here.
            Assert.False(VersionManager.DetectCurrentVersionKeys());
            foreach (string version in new[] { "9.1", "10.0", "10.1", "2.0" })
                key.CreateSubKey(version).Dispose();
        }
        Assert.Equal("de-DE", VersionManager.GetCurrentUILanguage());
        Assert.True(VersionManager.DetectCurrentVersionKeys());
        Assert.False(VersionManager.IsStartedFromAS());
        // Of the four subkeys only 9.1 and 2.0 are below 10.0, and the string ordering then puts
        // 2.0 first.
        Assert.Equal(new[] { "2.0", "9.1" }, new VersionManager().GetAvailableVersions().OrderBy(v => v));
        Assert.EndsWith(Path.Combine("AS", "10.0", "MigrationLog"), VersionManager.GetMigrationLogPath(false));
    }
}
