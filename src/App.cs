using System.Windows;

namespace Starter
{
    public partial class App
        : System.Windows.Application
    {
        public App()
        {
            // The app ends only when its last open window closes.
            this.ShutdownMode = System.Windows.ShutdownMode.OnLastWindowClose;
        }
    }
}
