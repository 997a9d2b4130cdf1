/*
 * Dialog for typing a QR code number by hand. On OK it rejects empty input; otherwise it sends the
 * number as a JSON InputCode message through a new EBEvent and closes.
 */
using System.Windows;
using DradeLor;
using EasyBilling.Bean;

namespace EasyBilling
{
    /// <summary>
    /// InputQRCodeNumber.xaml 的交互逻辑：扫不了的二维码，手动输入编号
    /// </summary>
    public partial class InputQRCodeNumber : Window
    {
        public InputQRCodeNumber()
        {
            InitializeComponent();
            codeNumber.Focus();
        }

        //提交二维码编号
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // Only zero-length text is refused. A value made only of spaces passes as it is.
            if (codeNumber.Text.Length == 0)
            {
                CommonFunc.showErrormsg("二维码编号不能为空！");
                codeNumber.Focus();
                return;
            }

            inputcode mybean = new inputcode();
            mybean.msg = (uint)MessageCode.InputCode;
            mybean.code = codeNumber.Text;
            string strreq = JSON.stringify(mybean);
            EBEvent evt = new EBEvent();
            // The window closes as soon as raiseEvent returns, so it does not wait for any answer.
            evt.raiseEvent(mybean.msg, strreq);
            Close();
        }
    }
}
