/*
 * Drives the password-recovery view, which moves between an account-entry panel, a QR-code scan
 * panel and a new-password panel. BtnNext_Click validates the account, keeps it in strusername and
 * raises a BM_FORGET_PWD request for a QR code. When the download result comes back through
 * DispMsg, the view renders the code, keeps the session id, starts a 60-second expiry timer and
 * starts 2-second status polling. Each poll stops the status timer before raising one request, and
 * only a status reply with return code 2 starts it again, so at most one poll is outstanding.
 * BtnCommit_Click sends the MD5-hashed new password for the stored account.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.IO;
using System.Security.Cryptography;
using EasyBilling.Bean;

namespace EasyBilling
{
    /// <summary>
    /// UC_FindPwd.xaml 的交互逻辑
    /// </summary>
    public partial class UC_FindPwd : UserControl
    {
        //找回密码请求类型
        private const uint BW_UI_FORGET_PWD_GETQRCODE = 1;
        private const uint BW_UI_FORGET_PWD_STATUS = 2;
        private const uint BW_UI_FORGET_PWD_MODIFYPWD = 3;
        //二维码下载结果
        private const uint BW_UI_FORGET_PWD_DOWNLOAD_QRCODE_DONE = 1;
        private const uint BW_UI_FORGET_PWD_DOWNLOAD_QRCODE_ERROR = 2;
        private const uint BW_UI_FORGET_PWD_DOWNLOAD_QRCODE_OTHERDONE = 3;

        /// <summary>
        /// Interval 1000*60 = 60000 ms. When it fires, a QR code shown at t = 0 is discarded at
        /// about t = 60 s.
        /// </summary>
        System.Timers.Timer QrCodeTimer;                //定时获取二维码
        /// <summary>
        /// Interval 1000*2 = 2000 ms. The timer is restarted only after a reply, so the gap between
        /// polls is 2 s plus the round trip.
        /// </summary>
        System.Timers.Timer userStatueTimer;            //定时获取用户状态
        private string strusername = "";                //用户名
        /// <summary>
        /// Filled from a successful QR download and sent with each status poll. The commit request
        /// sends an empty session id instead.
        /// </summary>
        private string find_sessionId = "";             //找回密码——获取二维码--的Id
        public UC_FindPwd()
        {
            InitializeComponent();

            //初始化定时器
            QrCodeTimer = new System.Timers.Timer(1000*60);
            // System.Timers.Timer raises Elapsed on a thread-pool thread. That is why
            // QRCode_Elapsed marshals its UI work through Dispatcher.Invoke.
            QrCodeTimer.Elapsed += new System.Timers.ElapsedEventHandler(QRCode_Elapsed);

            userStatueTimer = new System.Timers.Timer(1000*2);
            userStatueTimer.Elapsed += new System.Timers.ElapsedEventHandler(userStatu_Elapsed);
        }

        //二维码定时器
        private void QRCode_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Expiry returns the view to account entry. ShowPlaceholder stops both timers,
            // including this one, which would otherwise fire again every 60 s, and clearing
            // strusername drops the account tied to the expired code.
            this.Dispatcher.Invoke(new Action(() =>
            {
                ShowPlaceholder();
                InputAccount.Visibility = System.Windows.Visibility.Visible; 
                weixinScan.Visibility = System.Windows.Visibility.Hidden;
                CommonFunc.hideErrormsg();
                strusername = "";
            }));
        }
        //定是查看用户状态
        private void userStatu_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //如果定时器开启就关闭
            userStatueTimer.Stop();

            findpwdbean mybean = new findpwdbean();
            mybean.msg = (uint)DradeLor.BWMsg.BM_FORGET_PWD;
            mybean.type = BW_UI_FORGET_PWD_STATUS;
            mybean.username = strusername;
            mybean.pwd = "";
            mybean.sessionId = find_sessionId;
            String msg = JSON.stringify(mybean);
            DradeLor.EBEvent myevent = new DradeLor.EBEvent();
            myevent.raiseEvent(mybean.msg, msg);

        }

        //显示二维码占位图
        private void ShowPlaceholder()
        {
            // Stops any running timers and resets the image to the bundled placeholder. It runs
            // both on expiry and before a new code is shown, so stale timers never outlive the
            // current QR code.
            if(userStatueTimer.Enabled)
            {
                userStatueTimer.Stop();
            }
            if (QrCodeTimer.Enabled)
            {
                QrCodeTimer.Stop();
            }
            ScanImage.Source = CommonFunc.getBmpImage("pack://application:,,,/Resource/QRcodePic.png",true); 
        }

        //退出找回密码，返回登录界面
        private void ButtonReturn_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Hidden;
            ((MainWindow)App.Current.MainWindow).UserLoginWnd.Visibility = Visibility.Visible;
            CommonFunc.hideErrormsg();           
        }

        //邮箱输入完毕
        private void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            // The length checks run in order: empty, then fewer than 4 characters, then more than
            // 20. For example, "abc" fails the second check. Every failure clears the box and
            // refocuses it.
            if (account.Text.Length == 0)
            {
                CommonFunc.showErrormsg("账号不能为空！", "");
                account.Text = "";
                account.Focus();
                return;
            }
            if (account.Text.Length < 4)
            {
                CommonFunc.showErrormsg("账号过短（最短为4个字符）！", "");
                account.Text = "";
                account.Focus();
                return;
            }
            if (account.Text.Length > 20)
            {
                CommonFunc.showErrormsg("账号过长（最长为16个字符）！", "");
                account.Text = "";
                account.Focus();
                return;
            }
            // The account is saved before the request is raised; the status polls and the final
            // commit read it from here.
            strusername = account.Text;
            findpwdbean mybean = new findpwdbean();
            mybean.msg = (uint)DradeLor.BWMsg.BM_FORGET_PWD;
            mybean.type = BW_UI_FORGET_PWD_GETQRCODE;
            mybean.username = account.Text;
            mybean.pwd = "";
            mybean.sessionId = "";
            String msg = JSON.stringify(mybean);
            DradeLor.EBEvent myevent = new DradeLor.EBEvent();
            myevent.raiseEvent(mybean.msg, msg);
        }

        //退回到输入邮箱
        private void BtnReturnToTop_Click(object sender, RoutedEventArgs e)
        {
            InputAccount.Visibility = System.Windows.Visibility.Visible; 
            weixinScan.Visibility = System.Windows.Visibility.Hidden;
            CommonFunc.hideErrormsg();
        }
        //跳到修改密码窗口
        private void BtnNextToChagePwd_Click(object sender, RoutedEventArgs e)
        {
            getQRcodeinfoTonext();
        }
        //从二维码获取到了用户名
        private void getQRcodeinfoTonext()
        {
            changePwd.Visibility = System.Windows.Visibility.Visible; 
            weixinScan.Visibility = System.Windows.Visibility.Hidden; 
            CommonFunc.hideErrormsg();
            account.Text = "";
        }
        private void BtnCommit_Click(object sender, RoutedEventArgs e)
        {
            string newpwd = "";
            string repPwd = "";

            // Null passwords are treated as empty, so they fail the 6-to-16 length check below
            // instead of throwing.
            if(newPwd.Password != null)
            {
                newpwd = newPwd.Password;
            }

            if (repeatPwd.Password != null)
            {
                repPwd = repeatPwd.Password;
            }

            if(newpwd.Length < 6 || newpwd.Length > 16)
            {
                CommonFunc.showErrormsg("密码最短为6个字符（最长为16个字符）,请重新输入！", "");
                newPwd.Password = "";
                newPwd.Focus();
                return;
            }

            if (newpwd.CompareTo(repPwd) != 0)
            {
                //两次输入密码不对
                CommonFunc.showErrormsg("两次输入密码不一致,请重新输入！", "");
                newPwd.Password = "";
                repeatPwd.Password = "";
                newPwd.Focus();
                return;
            }

            // MD5 produces 16 bytes, and each one is written as two lowercase hex digits ("x2"
            // pads, so 0x0A becomes "0a"). The result is always 32 characters.
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(newpwd));
            string data = "";
            for (int i = 0; i < hash.Length; i++)
            {
                data += hash[i].ToString("x2");
            }

            findpwdbean mybean = new findpwdbean();
            mybean.msg = (uint)DradeLor.BWMsg.BM_FORGET_PWD;
            mybean.type = BW_UI_FORGET_PWD_MODIFYPWD;
            // Uses the account saved by BtnNext_Click. A QR timeout or ClearEdit empties it.
            mybean.username = strusername;
            mybean.pwd = data;
            mybean.sessionId = "";
            String msg = JSON.stringify(mybean);
            DradeLor.EBEvent myevent = new DradeLor.EBEvent();
            myevent.raiseEvent(mybean.msg, msg);
            // Both password boxes are cleared as soon as the request is raised, before any reply
            // arrives.
            newPwd.Password = "";
            repeatPwd.Password = "";
        }

        //返回到找回密码主界面
        private void BtnToTop_Click(object sender, RoutedEventArgs e)
        {
            InputAccount.Visibility = System.Windows.Visibility.Visible; 
            changePwd.Visibility = System.Windows.Visibility.Hidden; 
            CommonFunc.hideErrormsg();
        }

        //清除录入信息
        public void ClearEdit()
        {
            account.Text = "";
            strusername = "";
            account.Focus();
        }

        //消息处理函数
        public void DispMsg(uint msg, string Param)
        {
            switch (msg)
            {
                // This reply's payload is a findpwdreponse, and its type field says which request
                // it answers: QR request, status poll or password change.
                case (uint)DradeLor.BWMsg.BW_FORGET_PWD_GETQRCODE:
                    {
                        findpwdreponse mybean = JSON.parse<findpwdreponse>(Param);
                        switch(mybean.type)
                        {
                            case BW_UI_FORGET_PWD_GETQRCODE:
                                {
                                    CommonFunc.showErrormsg(mybean.strerror, "");
                                    account.Text = "";
                                    account.Focus();
                                }
                                break;
                            case BW_UI_FORGET_PWD_STATUS:
                                {
                                    // Return code 1 does nothing, and because the status timer was
                                    // stopped in userStatu_Elapsed, polling ends there. Code 2
                                    // schedules the next poll 2 s later. Code 3 shows the error
                                    // and also leaves polling stopped.
                                    switch (mybean.returncode)
                                    {
                                        case 1:
                                            {

                                            }
                                            break;
                                        case 2:
                                            {
                                                userStatueTimer.Start();
                                            }
                                            break;
                                        case 3:
                                            {
                                                CommonFunc.showErrormsg(mybean.strerror, "");
                                            }
                                            break;
                                    }
                                }
                                break;
                            case BW_UI_FORGET_PWD_MODIFYPWD:
                                {
                                    CommonFunc.showErrormsg(mybean.strerror, "");                                    
                                }
                                break;
                        }
                    }
                    break;
                // This reply's payload is a downfilerequest, and its msg field carries the QR
                // download result: done, error or other.
                case (uint)DradeLor.BWMsg.BM_FORGET_PWD:
                    {
                        downfilerequest mybean = JSON.parse<downfilerequest>(Param);
                        switch(mybean.msg)
                        {
                            case BW_UI_FORGET_PWD_DOWNLOAD_QRCODE_DONE:
                                {
                                    weixinScan.Visibility = System.Windows.Visibility.Visible;
                                    InputAccount.Visibility = System.Windows.Visibility.Hidden;
                                    CommonFunc.hideErrormsg();

                                    // ShowPlaceholder stops the timers left over from any earlier
                                    // code before new ones start.
                                    ShowPlaceholder();
                                    //防止发生文件访问冲突
                                    String curFilePath = System.IO.Directory.GetCurrentDirectory();//获取当前可执行文件目录
                                    String D_File = curFilePath + "\\BWDownload\\pwdQRCode.png";
                                    if (System.IO.File.Exists(D_File))
                                    {
                                        CommonFunc.closeimagestream();
                                        System.IO.File.Delete(D_File);
                                    }

                                    // The order matters: the session id is stored before status
                                    // polling starts, so the first poll already carries it.
                                    find_sessionId = mybean.sessionId;//拿到本次有效的sessionId
                                    QrCodeTimer.Start();
                                    
                                    CommonFunc.GenerateQRcode(mybean.url, mybean.filename);

                                    ScanImage.Source = CommonFunc.getBmpImage(mybean.filename,false);

                                    userStatueTimer.Start();
                                }
                                break;
                            case BW_UI_FORGET_PWD_DOWNLOAD_QRCODE_ERROR:
                                {
                                    ShowPlaceholder();
                                    getQRcodeinfoTonext();                                    
                                }
                                break;
                            // Resets all three panels to account entry and hides every other view
                            // except the login window, so the next visit starts clean.
                            case BW_UI_FORGET_PWD_DOWNLOAD_QRCODE_OTHERDONE:
                                {
                                    InputAccount.Visibility = System.Windows.Visibility.Visible;
                                    weixinScan.Visibility = System.Windows.Visibility.Hidden;
                                    changePwd.Visibility = System.Windows.Visibility.Hidden;
                                    ((MainWindow)App.Current.MainWindow).UserLoginWnd.Visibility = Visibility.Visible;
                                    //复位再进来
                                    ((MainWindow)App.Current.MainWindow).UC_FindPwd.Visibility = Visibility.Hidden;
                                    ((MainWindow)App.Current.MainWindow).UC_ModifyPwd.Visibility = Visibility.Hidden;
                                    ((MainWindow)App.Current.MainWindow).UC_Main.Visibility = Visibility.Hidden;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
