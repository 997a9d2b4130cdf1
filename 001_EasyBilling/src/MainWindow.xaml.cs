/*
 * Hosts the application window and routes incoming messages to its views. The constructor loads
 * the show and hide storyboards for the error banner, wraps CallWinProc in a SynchronousUIDelegate
 * for UIManager, and starts the DradeLor.EBEvent thread pool. CallWinProc sorts each message by
 * its BWMsg id and posts it to the DispMsg of the login, password-change, password-recovery or
 * main view through that view's Dispatcher. Banner messages come back to this window's DispMsg,
 * where showErrormsg shows the banner for non-empty text and hides it for empty text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Net.NetworkInformation;
using EasyBilling.Bean;
using EasyBilling.Controls;
using DradeLor;

namespace EasyBilling
{
    /// <summary>
    /// Shared signature for every DispMsg target: message id first, payload second, in the same
    /// order as the array CallWinProc builds.
    /// </summary>
    public delegate void YSMsgHandler(uint msg ,string Param);
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public string APP_VERSION = "1.0.1";                                //string
        public string APP_FLAG = "YOUR_APP_ID";                             //string

        //依赖于UI的委托
        private SynchronousUIDelegate GetUISynDelegate;

        //UI管理类
        private UIManager uiManager = null;

        private Storyboard ShowError;
        private Storyboard HideError;

        public AboutUsWindow aboutUs;

        /// <summary>
        /// Set only by a BW_SET_OSVERSION message. Until one arrives it stays empty, so
        /// ButtonSet_Click takes the -52 branch.
        /// </summary>
        private string osVersion = "";

        public MainWindow()
        {
            InitializeComponent();

            // These lookups come after InitializeComponent because the storyboards are defined in
            // the XAML loaded there. FindResource throws if a key is missing.
            ShowError = (Storyboard)FindResource("ShowError");
            HideError = (Storyboard)FindResource("HideError");
            
            HideError.Completed += HideError_Completed;

            GetUISynDelegate = new SynchronousUIDelegate(this.CallWinProc);

            uiManager = new UIManager(GetUISynDelegate);
            
            DradeLor.EBEvent.createThreadPool();
        }

        //显示关于我们
        public void ShowAboutUsWindow()
        {
            // Creates and shows the About window only while aboutUs is null. Once the field holds
            // a window, later calls do nothing.
            if (aboutUs == null)
            {
                aboutUs = new AboutUsWindow();
                aboutUs.Owner = this;
                aboutUs.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                aboutUs.ShowInTaskbar = false;
                aboutUs.Show();
            }
        }

        /// <summary>
        /// The banner is hidden only after the fade-out storyboard finishes, so the animation runs
        /// on a visible element.
        /// </summary>
        private void HideError_Completed(object sender, EventArgs e)
        {
            ErrorWindow.Visibility = System.Windows.Visibility.Hidden;
        }

        //点击设置按钮
        private void ButtonSet_Click(object sender, RoutedEventArgs e)
        {
            // Matches the exact strings stored by CallWinProc. "6-2" or "6-3" gives +52; anything
            // else, including the initial empty string, gives -52.
            if (osVersion.CompareTo("6-2") == 0 || osVersion.CompareTo("6-3") == 0)
            {
                mainPopButton.HorizontalOffset = 52;
                popButton.HorizontalOffset = 52;
            }
            else
            {
                mainPopButton.HorizontalOffset = -52;
                popButton.HorizontalOffset = -52;
            }
            if (((MainWindow)App.Current.MainWindow).UC_Main.Visibility == System.Windows.Visibility.Visible)
            {
                mainPopButton.IsOpen = true;
            } else
            {
                popButton.IsOpen = true;
            }
        }

        //最小化按钮点击
        private void ButtonMini_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        //关闭按钮点击
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        //回调消息处理函数
        private void CallWinProc(uint msg,string Param)
        {
            // The two-element array is unpacked by Dispatcher.BeginInvoke into the (msg, Param)
            // arguments of a YSMsgHandler call.
            object[] paramArray = new object[2];
            paramArray[0] = msg;
            paramArray[1] = Param;
             switch(msg)
             {
                 case (uint)BWMsg.BW_TESTDLL_INPUTERROR:
                 {
                     testloginbean mybean = JSON.parse<testloginbean>(Param);
                     MessageBox.Show(mybean.username);
                 }
                 break;
                     //登陆消息
                 case (uint)BWMsg.BW_NET_ERROR:
                 case (uint)BWMsg.BW_LOGIN_DONE:
                 case (uint)BWMsg.BW_CONNECT_DONE:
                 case (uint)BWMsg.BW_INPUTERROR:
                 case (uint)BWMsg.BW_LOGIN_NOPASS:
                 case (uint)BWMsg.BW_FLOW_REMAIND:
                 case (uint)BWMsg.BW_CHECK_PHONE_OR_EMAIL:
                     {
                         UserLoginWnd.Dispatcher.BeginInvoke(new YSMsgHandler(UserLoginWnd.DispMsg), paramArray);
                     }
                     break;
                     //修改密码消息
                 case (uint)BWMsg.ES_CHANGEPWD_ERROR:
                 case (uint)BWMsg.ES_CHANGEPWD_DONE:
                     {
                         UC_ModifyPwd.Dispatcher.BeginInvoke(new YSMsgHandler(UC_ModifyPwd.DispMsg), paramArray);
                     }
                     break;
                     //找回密码
                 case (uint)BWMsg.BW_FORGET_PWD_GETQRCODE:
                 case (uint)BWMsg.BM_FORGET_PWD:
                     {
                         UC_FindPwd.Dispatcher.BeginInvoke(new YSMsgHandler(UC_FindPwd.DispMsg), paramArray);
                     }
                     break;
                     //主界面
                 case (uint)BWMsg.BM_QUIT:
                 case (uint)BWMsg.BM_GET_DOING_INFO:
                 case (uint)BWMsg.BM_GET_DOING_INFO_END:
                     {
                         UC_Main.Dispatcher.BeginInvoke(new YSMsgHandler(UC_Main.DispMsg), paramArray);
                     }
                     break;     
                 // Stored directly, with no dispatcher hop. ButtonSet_Click reads it later.
                 case (uint)BWMsg.BW_SET_OSVERSION:
                     {
                         osVersion = Param;
                     }
                     break;
                 case (uint)BWMsg.BW_DISP_NOTICERRORMSG:
                     {
                         this.Dispatcher.BeginInvoke(new YSMsgHandler(DispMsg), paramArray);
                     }
                     break;
                 default:
                     break;

             }
        }

        //消息处理函数
        public void DispMsg(uint msg,string Param)
        {
            switch (msg)
            {
                case (uint)BWMsg.BW_DISP_NOTICERRORMSG:
                    {
                        showErrormsg(Param, "");
                    }
                    break;
                default:
                    break;
            }        
        }

        /// <summary>
        /// The text is always passed to ErrorWindow first. After that, empty text hides the banner
        /// only if it is visible, and non-empty text shows it only if it is hidden. So two errors
        /// in a row replace the text but play ShowError just once.
        /// </summary>
        public void showErrormsg(string msg,string param)
        {
            ErrorWindow.showErrorMsg(msg,param);
            if(msg.Length == 0)
            {
                if(ErrorWindow.Visibility == Visibility.Visible)
                {
                    ShowErrorWindow(false);
                }
            }
            else
            {
                if (ErrorWindow.Visibility == Visibility.Hidden)
                {
                    ShowErrorWindow(true);
                }
            }
        }

        /// <summary>
        /// Showing sets Visible before starting the storyboard so the animation can be seen. Hiding
        /// leaves visibility alone until HideError_Completed runs.
        /// </summary>
        public void ShowErrorWindow(bool isShow)
        {
            if (isShow)
            {
                ErrorWindow.Visibility = System.Windows.Visibility.Visible;
                BeginStoryboard(ShowError);
            }
            else
            {
                BeginStoryboard(HideError);
            }
        }
    }
}
