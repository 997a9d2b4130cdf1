/*
 * A TextBox that adds a Hint string dependency property so the hint can be set or bound from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyBilling.Controls
{
	/// <summary>
	/// HintTextbox.xaml 的交互逻辑
	/// </summary>
    public partial class HintTextbox : TextBox
	{
		public HintTextbox()
		{
			this.InitializeComponent();
        }

        public string Hint
        {
            get { return (string)GetValue(HintProperty); }
            set { SetValue(HintProperty, value); }
        }

        /// <summary>
        /// Registered as a dependency property so styles and bindings can target it. Its default is
        /// null.
        /// </summary>
        public static readonly DependencyProperty HintProperty =
            DependencyProperty.Register("Hint", typeof(string), typeof(HintTextbox), 
            new PropertyMetadata(null));
	}
}
