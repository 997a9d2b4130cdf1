/*
 * Runs the WPF App through the Visual Basic single-instance application model. The first launch
 * creates and runs the App. Later launches are routed to the running instance, which brings its
 * main window back into view instead of starting a second copy.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System.Windows;

namespace EasyBilling
{
    public sealed class SingleInstanceApplicationWrapper : WindowsFormsApplicationBase
    {
        private App app;

		public SingleInstanceApplicationWrapper()
        {
            IsSingleInstance = true;
        }
        /// <summary>
        /// app.Run blocks until the WPF application exits. Returning false then tells the base
        /// class not to start its own Windows Forms message loop.
        /// </summary>
        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs e)
        {
			app = new App();
           
            app.Run();
            return false;
        }
        /// <summary>
        /// A hidden window is made visible and nothing else is done. Otherwise a minimized window
        /// is restored to normal and shown.
        /// </summary>
        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs e)
        {
            if (app.MainWindow.Visibility == Visibility.Hidden)
            {
                app.MainWindow.Visibility = Visibility.Visible;
                return;
            }

            if (app.MainWindow.WindowState == WindowState.Minimized)
                app.MainWindow.WindowState = WindowState.Normal;

            app.MainWindow.Show();
        }
    }
}
