using System.Windows;
using System.Windows.Controls;

namespace EasyBilling
{
	/// <summary>
	/// UC_UserRegist.xaml 的交互逻辑
	/// </summary>
	public partial class UC_UserRegist : UserControl
	{
		public UC_UserRegist()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Returning from registration hides this control and makes the main window's login control
		/// visible again.
		/// </summary>
		private void ButtonReturn_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Hidden;
            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            mainWnd.UserLoginWnd.Visibility = Visibility.Visible;
        }
	}
}
