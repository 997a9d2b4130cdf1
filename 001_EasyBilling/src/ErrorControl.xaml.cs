/*
 * An error panel inside the main window that shows a message text. Hiding it always goes through
 * MainWindow.ShowErrorWindow(false), either from its button or from hideErrorMsg.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyBilling
{
	/// <summary>
	/// ErrorControl.xaml 的交互逻辑
	/// </summary>
	public partial class ErrorControl : UserControl
	{
		/// <summary>
		/// Sets only the message text; the panel's visibility is not changed here.
		/// </summary>
		public void showErrorMsg(string msg, string param)
		{
			textMsg.Text = msg;
		}

		public void hideErrorMsg()
		{
			// Only a visible panel asks the main window to hide it, so repeated hide calls do
			// nothing.
			if (this.Visibility == Visibility.Visible)
			{
                MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;      
                mainWnd.ShowErrorWindow(false);
			}
		}

		public ErrorControl()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// The button hides the panel no matter what its current visibility is.
        /// </summary>
        private void btn_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            mainWnd.ShowErrorWindow(false);
        }
	}
}
