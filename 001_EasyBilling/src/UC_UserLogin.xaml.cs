/*
 * Runs the login screen in two modes. Account login checks name and password lengths and sends an
 * MD5 hash of the password. Scan login shows a QR code and polls the server until the code is
 * used. Two flags and two timers track the QR flow: IsReqQRcode blocks duplicate requests,
 * IsShowQRcode marks a live code, a three-minute timer expires the code, and a two-second timer
 * drives one status poll at a time. Both successful login paths in DispMsg show the main panel and
 * pass the reply to UC_Main.update_login_statue.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using EasyBilling.Controls;
using DradeLor;
using EasyBilling.Bean;
using System.Timers;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing.Printing;

namespace EasyBilling
{
    /// <summary>
    /// UC_UserLogin.xaml 的交互逻辑
    /// </summary>
    public partial class UC_UserLogin : UserControl
    {
        private Timer QrCodeTimer;
        private Timer userStatueTimer;
        /// <summary>
        /// IsShowQRcode becomes true only once a code image is shown, and ShowPlaceholder clears
        /// it. IsReqQRcode stays true from a QR request until either QR reply arrives.
        /// </summary>
        private bool IsShowQRcode = false;
        private bool IsReqQRcode = false;

        private Storyboard AccontToScan;
        private Storyboard ScanToAccont;

        private string usc_sessionId;

        public UC_UserLogin()
        {
            this.InitializeComponent();

            AccontToScan = (Storyboard)base.FindResource("AccontToScan");
            ScanToAccont = (Storyboard)base.FindResource("ScanToAccont");

            // 3 * 60 * 1000 ms is 180,000 ms, so a shown code is swapped for the placeholder after
            // three minutes.
            QrCodeTimer = new Timer(3 * 60 * 1000);
            QrCodeTimer.Elapsed += QRCode_Elapsed;

            // Fires 2,000 ms after each Start. Its handler stops it, so each Start produces one
            // status request.
            userStatueTimer = new Timer(2 * 1000);
            userStatueTimer.Elapsed += userStatu_Elapsed;

            // Asks at startup for a saved login. The UCMSG_DBPWD_RESP reply fills the fields only
            // when isexist is true.
            readdbpwd readpwdbean = new readdbpwd();
            readpwdbean.msg = (uint)UCMsg.READ_DBPWD;
            readpwdbean.isexist = false;
            string strreq = JSON.stringify(readpwdbean);
            EBEvent evt = new EBEvent();
            evt.raiseEvent((uint)UCMsg.READ_DBPWD, strreq);
        }

        private void QRCode_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                ShowPlaceholder();
                CommonFunc.showErrormsg("扫码登录失败，请重新获取二维码！");
            }));           
        }

        private void userStatu_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first makes each poll a one-shot. UCMSG_USERBUSY_RESP restarts the timer,
            // so the next request goes out only after the previous reply has arrived.
            userStatueTimer.Stop();
            userStaturequest userStatuReq = new userStaturequest();

            userStatuReq.msg = (uint)UCMsg.USER_STATUS_REQ;
            userStatuReq.sessionId = usc_sessionId;

            string strreq = JSON.stringify(userStatuReq);

            EBEvent evt = new EBEvent();
            evt.raiseEvent((uint)UCMsg.USER_STATUS_REQ, strreq);
        }

        private void BtnReGetQR_Click(object sender, RoutedEventArgs e)
        {
            ReGetQRcode.Visibility = Visibility.Hidden;

            // A request is sent only when none is already pending. The button stays hidden until a
            // reply shows it again.
            if (false == IsReqQRcode)
            {
                CommonFunc.getQRcode();
                IsReqQRcode = true;
            }
        }

        private void ClearEdit()
        {
            username.Text = "";
            password.Password = "";
            username.Focus();
        }

        private void BtnLogin_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in order and stop at the first failure. Every failure after this
            // empty check also clears both fields through ClearEdit. Example: a 3-character name
            // gives the too-short message; a 21-character name gives the too-long one.
            if (username.Text.Length == 0 || password.Password == null || password.Password.Length == 0)
            {
                CommonFunc.showErrormsg("账号或密码不能为空！");
                username.Focus();
                return;
            }


            if (username.Text.Length < 4)
            {
                CommonFunc.showErrormsg("账号过短（最短为4个字符）！");
                ClearEdit();
                return;
            }

            if (username.Text.Length > 20)
            {
                CommonFunc.showErrormsg("账号过长（最长为16个字符）！");
                ClearEdit();
                return;
            }

            if (password.Password.Length < 6)
            {
                CommonFunc.showErrormsg("密码过短（最短为6个字符）！");
                ClearEdit();
                return;
            }

            if (password.Password.Length > 16)
            {
                CommonFunc.showErrormsg("密码过长（最长为16个字符）！");
                ClearEdit();
                return;
            }

            // Each byte is written as two lowercase hex digits, so the 16-byte MD5 hash becomes a
            // 32-character string. That string is sent as pwd instead of the typed password.
            MD5 md5 = MD5.Create();
            byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(password.Password));
            string szMd5Password = "";
            for (int i = 0; i < s.Length; i++)
            {
                szMd5Password += s[i].ToString("x2");
            }

            userloginrequest Userrequest = new userloginrequest();

            Userrequest.msg = (uint)UCMsg.USER_LOGIN;
            Userrequest.username = username.Text;
            Userrequest.pwd = szMd5Password;

            string strreq = JSON.stringify(Userrequest);
            EBEvent evt = new EBEvent();
            evt.raiseEvent((uint)UCMsg.USER_LOGIN, strreq);
        }

        private void BtnFindPWD_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Hidden;

            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.UC_FindPwd.Visibility = Visibility.Visible;
            (mainWindow.UC_FindPwd).ClearEdit();
            CommonFunc.hideErrormsg();
        }

        private void scanlogin_Checked(object sender, RoutedEventArgs e)
        {
            this.BeginStoryboard(AccontToScan);

            checkLoginGrid();
        }

        private void accountlogin_Checked(object sender, RoutedEventArgs e)
        {
            this.BeginStoryboard(ScanToAccont);

            checkLoginGrid();
        }

        void checkLoginGrid()
        {
            CommonFunc.hideErrormsg();
            // The QR request goes out only when no code is shown and none is pending, so switching
            // tabs back and forth does not send repeat requests.
            if (true == scanlogin.IsChecked)
            {
                ScanLogin.Visibility = Visibility.Visible;
                AccountLogin.Visibility = Visibility.Hidden;

                if (false == IsShowQRcode && false == IsReqQRcode)
                {
                    CommonFunc.getQRcode();
                    IsReqQRcode = true;
                }
            }
            else
            {
                ScanLogin.Visibility = Visibility.Hidden;
                AccountLogin.Visibility = Visibility.Visible;
            }
        }

        private void ShowPlaceholder()
        {
            // Stops polling and expiry, loads the fixed placeholder image, and offers the button
            // to request a new code.
            userStatueTimer.Stop();
            QrCodeTimer.Stop();

            LoginImage.Source = CommonFunc.getBmpImage("pack://application:,,,/EasyBilling;component/Resource/QRcodePic.png", true);
            ReGetQRcode.Visibility = Visibility.Visible;
            IsShowQRcode = false;
        }

        public void DispMsg(UInt32 msg, string Param)
        {
            switch ((BWMsg)msg)
            {
                case BWMsg.UCMSG_COMMHTTP_RESP:
                    CommonFunc.showErrormsg(Param);
                    break;
                case BWMsg.UCMSG_USERLOGIN_RESP:
                    // With RememberPWD checked, the username and the password as typed (not the
                    // MD5 string) are sent for storage once the login reply arrives.
                    if (true == RememberPWD.IsChecked)
                    {
                        rememberpwd rememberpwdbean = new rememberpwd();
                        rememberpwdbean.msg = (uint)UCMsg.REMEMBER_USERPWD;
                        rememberpwdbean.username = username.Text;
                        rememberpwdbean.pwd = password.Password;
                        string strreq = JSON.stringify(rememberpwdbean);
                        EBEvent evt = new EBEvent();
                        evt.raiseEvent((uint)UCMsg.REMEMBER_USERPWD, strreq);
                    }

                    MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
                    mainWindow.UserLoginWnd.Visibility = Visibility.Hidden;
                    mainWindow.UC_FindPwd.Visibility = Visibility.Hidden;
                    mainWindow.UC_ModifyPwd.Visibility = Visibility.Hidden;

                    mainWindow.UC_Main.Visibility = Visibility.Visible;
                    (mainWindow.UC_Main).update_login_statue(Param);

                    CommonFunc.hideErrormsg();
                    break;
                case BWMsg.UCMSG_QRCODE_RESP:
                    // This reply shows Param as a message and brings back the re-get button.
                    // Clearing IsReqQRcode allows a new request.
                    IsReqQRcode = false;
                    ReGetQRcode.Visibility = Visibility.Visible;
                    CommonFunc.showErrormsg(Param);
                    break;
                case BWMsg.UCMSG_QRCODE_START_RESP:
                    IsReqQRcode = false;

                    // ShowPlaceholder stops both timers and clears IsShowQRcode, so it must run
                    // before the flag is set to true here.
                    ShowPlaceholder();
                    IsShowQRcode = true;

                    string strpath = Directory.GetCurrentDirectory() + "\\BWDownload\\QRCode.png";
                    // The previous image at the fixed BWDownload\QRCode.png path is released
                    // through CommonFunc.closeimagestream before File.Delete. A new code is then
                    // generated from the reply's url into its filename.
                    if (File.Exists(strpath))
                    {
                        CommonFunc.closeimagestream();
                        File.Delete(strpath);
                    }

                    QrCodeTimer.Start();
                    
                    downfilerequest downloadParam = JSON.parse<downfilerequest>(Param);

                    CommonFunc.GenerateQRcode(downloadParam.url, downloadParam.filename);
                    // The session id is kept for userStatu_Elapsed. Polling starts only after the
                    // new image is on screen.
                    usc_sessionId = downloadParam.sessionId;

                    LoginImage.Source = CommonFunc.getBmpImage(downloadParam.filename);
                    ReGetQRcode.Visibility = Visibility.Hidden;

                    CommonFunc.hideErrormsg();
                    userStatueTimer.Start();
                    break;
                case BWMsg.UCMSG_USERBUSY_RESP:
                    userStatubeanResp userstatusbean = JSON.parse<userStatubeanResp>(Param);
                    // Status code 3 ends polling and shows the server's message. Any other code
                    // restarts the two-second timer for another poll.
                    const uint CODE_CMBINNING = 3;
                    if (CODE_CMBINNING == userstatusbean.code)
                    {
                        CommonFunc.showErrormsg(userstatusbean.msg);
                    }
                    else
                        userStatueTimer.Start();
                    break;
                case BWMsg.UCMSG_USERSTATUS_RESP:
                    QrCodeTimer.Stop();
                    userStatueTimer.Stop();

                    // mainWindow was declared in the USERLOGIN_RESP section. All sections of one
                    // switch share a scope, so this case assigns it rather than declaring it
                    // again.
                    mainWindow = (MainWindow)Application.Current.MainWindow;
                    mainWindow.UserLoginWnd.Visibility = Visibility.Hidden;
                    mainWindow.UC_FindPwd.Visibility = Visibility.Hidden;
                    mainWindow.UC_ModifyPwd.Visibility = Visibility.Hidden;

                    mainWindow.UC_Main.Visibility = Visibility.Visible;
                    (mainWindow.UC_Main).update_login_statue(Param);

                    CommonFunc.hideErrormsg();
                    break;
                case BWMsg.UCMSG_DBPWD_RESP:
                    readdbpwd readpwdbean = JSON.parse<readdbpwd>(Param);
                    if (true == readpwdbean.isexist)
                    {
                        username.Text = readpwdbean.username;
                        password.Password = readpwdbean.pwd;
                    }
                    break;
                default:
                    break;
            }
        }

    }
}
