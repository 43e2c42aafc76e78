using System.Windows.Controls;

namespace BrowserPasswordCheckerDll.Controls
{
    /// <summary>
    /// Interaction logic for WelcomePageControl.xaml
    /// </summary>
    public partial class WelcomePageControl : UserControl
    {
        public WelcomePageControl()
        {
            // Builds the article link, start button and scan target control declared in the XAML.
            InitializeComponent();
        }
    }
}
