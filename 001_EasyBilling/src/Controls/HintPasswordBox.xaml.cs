/*
 * Wraps a PasswordBox in a user control and forwards the password text and focus to that inner
 * box, keeping no copy of its own.
 */
using System.Windows.Controls;

namespace EasyBilling.Controls
{
	/// <summary>
	/// HintPasswordBox.xaml 的交互逻辑（PasswordBox 是 sealed，所以包在用户控件里）
	/// </summary>
    public partial class HintPasswordBox : UserControl
	{
		public HintPasswordBox()
		{
			this.InitializeComponent();
        }

        public string Password
        {
            get { return passwordBox.Password; }
            set { passwordBox.Password = value; }
        }

        /// <summary>
        /// 焦点交给里面的 PasswordBox
        /// </summary>
        public new bool Focus()
        {
            // Hides UIElement.Focus instead of overriding it. A caller that holds this control as
            // a UIElement or Control still focuses the outer control, not the inner box.
            return passwordBox.Focus();
        }
	}
}
