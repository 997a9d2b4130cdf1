/*
 * Validates and submits a password change for the user held in UC_Main.strUser. BtnModify_Click
 * checks the fields, hashes the old and new passwords as lowercase MD5 hex, and raises a
 * BM_CHANGEPWD request. MainWindow routes the ES_CHANGEPWD_DONE and ES_CHANGEPWD_ERROR results to
 * DispMsg, which shows the outcome in the banner and clears the fields.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;
using EasyBilling.Bean;

namespace EasyBilling
{
    /// <summary>
    /// UC_ModifyPwd.xaml 的交互逻辑
    /// </summary>
    public partial class UC_ModifyPwd : UserControl
    {
        public UC_ModifyPwd()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the password boxes exist before they are cleared.
            ClearEdit();
        }

        //返回主界面
        private void BtnReturn_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Hidden;
            ((MainWindow)App.Current.MainWindow).UC_Main.Visibility = Visibility.Visible;
            CommonFunc.hideErrormsg();
        }

        //清除录入信息
        public void ClearEdit()
        {
            oldPwd.Password = "";
            newPwd.Password = "";
            repeatPwd.Password = "";
            oldPwd.Focus();
        }

        //修改密码
        private void BtnModify_Click(object sender, RoutedEventArgs e)
        {
            // With no logged-in user in UC_Main, the click is ignored and no message is shown.
            if (((MainWindow)App.Current.MainWindow).UC_Main.strUser.Length == 0)
            {
                return;
            }
            if (newPwd.Password == null || oldPwd.Password == null || repeatPwd.Password == null)
            {
                CommonFunc.showErrormsg("密码不能为空！", "");
                return;
            }

            // New-password checks come before the old-password check. Any failure clears all three
            // boxes; for example, a 5-character new password fails here even if the old one is
            // empty.
            if (newPwd.Password.Length < 6)
            {
                CommonFunc.showErrormsg("密码过短（最短为6个字符）！", "");
                ClearEdit();
                return;
            }
            if (newPwd.Password.Length > 16)
            {
                CommonFunc.showErrormsg("密码过长（最长为16个字符）！", "");
                ClearEdit();
                return;
            }
            if (newPwd.Password.Length == 0)
            {
                CommonFunc.showErrormsg("新密码不能为空！", "");
                ClearEdit();
                return;
            }
            if (newPwd.Password != repeatPwd.Password)
            {
                //两次输入密码不一致
                CommonFunc.showErrormsg("两次输入的密码不一致！", "");
                ClearEdit();
                return;
            }

            if (oldPwd.Password.Length == 0)
            {
                CommonFunc.showErrormsg("原始密码不能为空！", "");
                ClearEdit();
                return;
            }


            // One MD5 instance hashes both passwords, because ComputeHash can be called again.
            // Each result is 32 lowercase hex characters.
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(oldPwd.Password));
            string data = "";
            for (int i = 0; i < hash.Length; i++)
            {
                data += hash[i].ToString("x2");
            }

            byte[] hash2 = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(newPwd.Password));
            string data2 = "";
            for (int i = 0; i < hash2.Length; i++)
            {
                data2 += hash2[i].ToString("x2");
            }
            
            pwdmodifyrequest mybean = new pwdmodifyrequest();
            mybean.msg = (uint)DradeLor.BWMsg.BM_CHANGEPWD;
            // The username comes from UC_Main, not from this view.
            mybean.username = ((MainWindow)App.Current.MainWindow).UC_Main.strUser;
            mybean.oldpwd = data;
            mybean.newpwd = data2;
            String msg = JSON.stringify(mybean);
            DradeLor.EBEvent myevent = new DradeLor.EBEvent();
            myevent.raiseEvent(mybean.msg, msg);
        }

        //消息处理函数
        public void DispMsg(uint msg,string Param)
        {
             switch (msg)
             {
                // Success is reported through the same banner used for errors.
                case (uint)DradeLor.BWMsg.ES_CHANGEPWD_DONE:
                     {
                         CommonFunc.showErrormsg("密码修改成功，请登录", "");
                         ClearEdit();
                     }
                     break;
                 // The payload string is shown as the error text exactly as received.
                 case (uint)DradeLor.BWMsg.ES_CHANGEPWD_ERROR:
                     {
                         CommonFunc.showErrormsg(Param, "");
                         ClearEdit();
                     }
                     break;
                default:
                    break;
            }
        }
    }
}
