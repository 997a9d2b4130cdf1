/*
 * Handles clicks in the main menu popup. Each handler first closes the popup, then either raises a
 * request on the event channel or changes which panel the main window shows. The update item asks
 * for a version check, the help item asks for a help file to be opened, and the password item
 * brings up the change-password panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EasyBilling.Controls;
using DradeLor;
using EasyBilling.Bean;

namespace EasyBilling
{
    /// <summary>
    /// UC_MainMenuSet.xaml 的交互逻辑
    /// </summary>
    public partial class UC_MainMenuSet : UserControl
    {
        public UC_MainMenuSet()
        {
            this.InitializeComponent();
        }

        private void MenuUpdate_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.mainPopButton.IsOpen = false;

            // The username is left empty; only the running APP_VERSION is filled in.
            userrelativebean userupdate = new userrelativebean();
            userupdate.msg = (uint)BWMsg.UCMSG_UPDATE_REQ;
            userupdate.username = "";
            userupdate.currversion = mainWindow.APP_VERSION;
            string strreq = JSON.stringify(userupdate);

            EBEvent evt = new EBEvent();
            evt.raiseEvent((uint)BWMsg.UCMSG_UPDATE_REQ, strreq);
        }

        private void MenuHelp_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.mainPopButton.IsOpen = false;

            shellopen openfileparam = new shellopen();
            openfileparam.msg = (uint)UCMsg.FILE_OPENDEAL;
            openfileparam.path = "帮助文档.chm";
            string strreq = JSON.stringify(openfileparam);

            EBEvent evt = new EBEvent();
            evt.raiseEvent((uint)UCMsg.FILE_OPENDEAL, strreq);
        }

        private void MenuAboutUs_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.mainPopButton.IsOpen = false;

            mainWindow.ShowAboutUsWindow();
        }

        private void MenuModifyPwd_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.mainPopButton.IsOpen = false;

            // The other three panels are hidden before the password panel is shown, so only one
            // panel is visible at a time. ClearEdit then empties that panel's fields, and any
            // earlier error message is removed.
            mainWindow.UC_FindPwd.Visibility = Visibility.Hidden;
            mainWindow.UserLoginWnd.Visibility = Visibility.Hidden;
            mainWindow.UC_Main.Visibility = Visibility.Hidden;

            mainWindow.UC_ModifyPwd.Visibility = Visibility.Visible;

            (mainWindow.UC_ModifyPwd).ClearEdit();
            CommonFunc.hideErrormsg();
        }
    }
}
