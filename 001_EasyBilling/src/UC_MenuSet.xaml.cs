/*
 * Handles the settings popup menu. Each item first closes the main window's popButton popup.
 * Update and help send JSON requests through EBEvent, while about opens the about window through
 * the main window.
 */
using DradeLor;
using EasyBilling.Bean;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EasyBilling
{
	/// <summary>
	/// UC_MenuSet.xaml 的交互逻辑
	/// </summary>
	public partial class UC_MenuSet : UserControl
	{
		public UC_MenuSet()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Builds the same relative-info request as CommonFunc.getUserRelative, but with an empty
		/// user name and without setting the flag member.
		/// </summary>
		private void MenuUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            mainWnd.popButton.IsOpen = false;
            
            userrelativebean rebean = new userrelativebean();
            rebean.msg = (uint)SERVICE_DEF.SERVICE_DEF_GET_RELATIVE;
            rebean.username = "";
            rebean.currversion = mainWnd.APP_VERSION;

            string body = JSON.stringify(rebean);
            EBEvent ebevent = new EBEvent();
            ebevent.raiseEvent(rebean.msg, body);
        }

        /// <summary>
        /// Sends a shell-open request with a relative .chm help file path, so the path is resolved
        /// against the current directory of whatever opens it.
        /// </summary>
        private void MenuHelp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            mainWnd.popButton.IsOpen = false;

            shellopen bean = new shellopen();
            bean.msg = (uint)SERVICE_DEF.SERVICE_DEF_SHELL_OPEN;
            bean.path = "帮助文档.chm";

            string body = JSON.stringify(bean);
            EBEvent ebevent = new EBEvent();
            ebevent.raiseEvent(bean.msg, body);
        }

        private void MenuAboutUs_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWnd = (MainWindow)System.Windows.Application.Current.MainWindow;
            mainWnd.popButton.IsOpen = false;

            mainWnd.ShowAboutUsWindow();
        }
	}
}
