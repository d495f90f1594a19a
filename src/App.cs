/*
 * Makes the WPF application shut down once its last window closes.
 */
using System.Windows;

namespace Starter
{
    public partial class App
        : Application
    {
        public App()
        {
            ShutdownMode = ShutdownMode.OnLastWindowClose;
        }
    }
}
