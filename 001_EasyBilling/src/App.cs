/*
 * Starts the WPF application and, once base startup has run, creates and shows the main window.
 */
using System.Windows;

namespace EasyBilling
{
    /// <summary>
    /// WPF 应用程序，主窗口为 MainWindow
    /// </summary>
    public class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new MainWindow().Show();
        }
    }
}
