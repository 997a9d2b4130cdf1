/*
 * Drives the main screen after login: a three-page carousel, two tabs that swap panels with
 * animations, and handlers for replies from the event channel. update_login_statue records the
 * logged-in user and publishes it as a registry parameter. On its first call only, it also asks
 * for the user's account details and starts a six-hour timer that repeats that request. DispMsg
 * applies the replies: account and version data, an update download when a newer version exists,
 * and the device on/off indicator.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Drawing.Printing;
using EasyBilling.Controls;
using DradeLor;
using EasyBilling.Bean;
using System.Timers;

namespace EasyBilling
{
    /// <summary>
    /// UC_Main.xaml 的交互逻辑
    /// </summary>
    public partial class UC_Main : UserControl
    {
        private Storyboard APPToDevice;
        private Storyboard DeviceToAPP;

        public UC_Main()
        {
            this.InitializeComponent();

            APPToDevice = (Storyboard)base.FindResource("APPToDevice");
            DeviceToAPP = (Storyboard)base.FindResource("DeviceToAPP");

            // AddFirst in reverse order leaves the list as AppPage1, AppPage2, AppPage3, so Next
            // moves right and Previous moves left.
            AppPages.AddFirst(AppPage3);
            AppPages.AddFirst(AppPage2);
            AppPages.AddFirst(AppPage1);
            ShowPage = AppPage1;

            // 1000 * 3600 * 6 ms is 21,600,000 ms, which is six hours. Nothing starts this timer
            // until update_login_statue runs for the first time.
            statuQueryTimer = new Timer(1000 * 3600 * 6);
            statuQueryTimer.Elapsed += timer_Elapsed;
        }

        public void update_login_statue(string Param)
        {
            userloginreponse UserLoginReponse = JSON.parse<userloginreponse>(Param);
            strUser = UserLoginReponse.username;
            strcurdate = UserLoginReponse.curdate;

            setparam setParam = new setparam();
            setParam.msg = (uint)UCMsg.SET_REGPARAM;
            setParam.tag = "LOGINUSER";
            setParam.value = strUser;


            string strPara = JSON.stringify(setParam);
            EBEvent evt = new EBEvent();
            evt.raiseEvent((uint)UCMsg.SET_REGPARAM, strPara);

            // bTimeup is only ever set in this class, never cleared, so later logins just update
            // strUser. The running timer reads strUser each time it fires, so it always queries
            // the latest user.
            if(false == bTimeup)
            {
                bTimeup = true;
                CommonFunc.getUserRelative(strUser);
                statuQueryTimer.Start();
            }
        }

        private LinkedList<Grid> AppPages = new LinkedList<Grid>();
        private Grid ShowPage;

        private void BtnRight_Click(object sender, RoutedEventArgs e)
        {
            // Find locates the node of the visible page. Only AppPage3 has no Next, so the else
            // branch wraps to AppPage1. Example: on AppPage2, Next is AppPage3, which becomes
            // visible and becomes ShowPage.
            LinkedListNode<Grid> nextPage = AppPages.Find(ShowPage);
            if (nextPage.Next != null)
            {
                nextPage.Next.Value.Visibility = Visibility.Visible;
                ShowPage.Visibility = Visibility.Hidden;
                ShowPage = nextPage.Next.Value;
            }
            else
            {
                AppPage1.Visibility = Visibility.Visible;
                AppPage3.Visibility = Visibility.Hidden;
                ShowPage = AppPage1;
            }
        }

        private void BtnLeft_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of BtnRight_Click: on AppPage1, Previous is null, so the view wraps round to
            // AppPage3.
            LinkedListNode<Grid> nextPage = AppPages.Find(ShowPage);
            if (nextPage.Previous != null)
            {
                nextPage.Previous.Value.Visibility = Visibility.Visible;
                ShowPage.Visibility = Visibility.Hidden;
                ShowPage = nextPage.Previous.Value;
            }
            else
            {
                AppPage3.Visibility = Visibility.Visible;
                AppPage1.Visibility = Visibility.Hidden;
                ShowPage = AppPage3;
            }
        }


        private void APPScan_Checked(object sender, RoutedEventArgs e)
        {
            this.BeginStoryboard(DeviceToAPP);

            checkMainGrid();
        }

        private void DeviceScan_Checked(object sender, RoutedEventArgs e)
        {
            this.BeginStoryboard(APPToDevice);

            checkMainGrid();
        }

        void checkMainGrid()
        {
            // IsChecked is a nullable bool, so both false and null select the device panel.
            if (true == APPScan.IsChecked)
            {
                APPMain.Visibility = Visibility.Visible;
                DeviceMain.Visibility = Visibility.Hidden;
            }
            else
            {
                APPMain.Visibility = Visibility.Hidden;
                DeviceMain.Visibility = Visibility.Visible;
            }
        }

        private Timer statuQueryTimer;
        public string strUser;
        public string strValiddate;
        public string strcurdate;
        public string strlatestversion;
        public string strdownurl;
        public string strpackname;
        public Int32 packsize;
        private bool outofDate = true;
        private bool bTimeup = false;

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            //getUserRelative 读主窗口，要在界面线程上
            this.Dispatcher.Invoke(new Action(() => CommonFunc.getUserRelative(strUser)));
        }

        public void DispMsg(UInt32 msg, string Param)
        {
            switch ((BWMsg)msg)
            {
                case BWMsg.UCMSG_COMMHTTP_RESP:
                    CommonFunc.showErrormsg(Param);
                    break;
                case BWMsg.UCMSG_UPDATE_RESP:
                    relativereponse Reponse = JSON.parse<relativereponse>(Param);

                    // Account fields are copied only while strUser is non-empty. The version
                    // comparison below runs either way.
                    if (strUser != null && strUser.Length > 0)
                    {
                        strValiddate = Reponse.validdate;
                        strcurdate = Reponse.curdate;
                        strlatestversion = Reponse.latestversion;
                        strdownurl = Reponse.downurl;
                        strpackname = Reponse.packname;
                        packsize = Reponse.packsize;
                    }

                    MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
                    // The download starts when CommonFunc.IsVersionHigher returns true for the
                    // running APP_VERSION against the reply's latestversion. The package is saved
                    // as BWDownload\SETUP.zip under the current directory.
                    if (CommonFunc.IsVersionHigher(mainWindow.APP_VERSION, Reponse.latestversion))
                    {
                        string strPath = Environment.CurrentDirectory.ToString() + "\\BWDownload\\SETUP.zip";

                        downfilerequest downloadParam = new downfilerequest();
                        downloadParam.msg = (uint)UCMsg.APP_DOWNLOAD;
                        downloadParam.url = Reponse.downurl;
                        downloadParam.filename = strPath;

                        string strParam = JSON.stringify(downloadParam);
                        EBEvent evt = new EBEvent();
                        evt.raiseEvent((uint)UCMsg.APP_DOWNLOAD, strParam);

                        CommonFunc.showErrormsg("检测到新版本，开始下载更新包，更新包将再下次启动时生效！");
                    }
                    else
                        CommonFunc.showErrormsg("当前已是最新版本！");
                    break;
                // These replies are accepted here but change nothing on this screen.
                case BWMsg.UCMSG_DEVICESTATUS_RESP:
                case BWMsg.UCMSG_BILLSCAN_RESP:
                case BWMsg.UCMSG_GOODSSCAN_RESP:
                    break;
                case BWMsg.UCMSG_DEVICE_RESP:
                        // Param must be an integer string. A value of 1 shows DeviceOn; any other
                        // number, such as "0" or "2", shows DeviceOff.
                        if (1 == Int16.Parse(Param))
                        {
                            DeviceOff.Visibility = Visibility.Hidden;
                            DeviceOn.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            DeviceOff.Visibility = Visibility.Visible;
                            DeviceOn.Visibility = Visibility.Hidden;
                        }
                    break;
                default:
                    break;
            }
        }

        private void btnInputCode_Click(object sender, RoutedEventArgs e)
        {
            // Owner together with CenterOwner centres the dialog on the main window. ShowDialog
            // blocks until the dialog closes.
            InputQRCodeNumber input = new InputQRCodeNumber();
            input.Owner = (MainWindow)Application.Current.MainWindow;
            input.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            input.ShowInTaskbar = false;
            input.ShowDialog();
        }
    }
}
