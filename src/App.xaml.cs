using MigrationCore;
using System.Globalization;
using System.IO;
using System.Windows;

namespace Starter
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Raised before the StartupUri window loads; each failed check kills the process at once,
        /// so later checks never run and no window appears.
        /// </summary>
        private void App_Startup(object sender, StartupEventArgs e)
        {
            // Set first, so the culture is in place before any window is created.
            LocalizeUI();

            if (!Utilities.SetCurrentVersionContent())
                System.Diagnostics.Process.GetCurrentProcess().Kill();

            if (!VersionManager.DetectCurrentVersionKeys())
                System.Diagnostics.Process.GetCurrentProcess().Kill();

            // Other launches skip these two checks.
            if (VersionManager.IsStartedFromAS())
            {
                // Check if there are any supported versions installed
                if (new VersionManager().GetAvailableVersions().Count == 0)
                    System.Diagnostics.Process.GetCurrentProcess().Kill();

                // File layout has changed in such way that the migration log folder
                // can't be moved anymore since the installer may be included in
                // a migration package and then an infinite loop switch-relaunch will occur
                // therefore, check if log folder exists and kill process if it does
                if (Directory.Exists(VersionManager.GetMigrationLogPath(false)))
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }

        private void LocalizeUI()
        {
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(VersionManager.GetCurrentUILanguage());
        }
    }
}
