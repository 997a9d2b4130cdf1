/*
 * Shows the about window with the application version read from the main window. The window can be
 * dragged by its background. Closing it also clears the main window's reference to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EasyBilling
{
	/// <summary>
	/// AboutUsWindow.xaml 的交互逻辑
	/// </summary>
	public partial class AboutUsWindow : Window
	{
		public AboutUsWindow()
		{
			this.InitializeComponent();
			// The cast assumes the application's main window is a MainWindow. The text is "V "
			// followed by APP_VERSION.
			aboutVersion.Content = "V " + ((MainWindow)System.Windows.Application.Current.MainWindow).APP_VERSION;
		}

		private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// DragMove throws InvalidOperationException unless the left button is down, so the
			// call is guarded.
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				DragMove();
			}
		}

		private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            // The window is already closed at this point, so the main window's aboutUs field would
            // otherwise keep pointing at a dead window.
            mainWnd.aboutUs = null;
        }
	}
}
