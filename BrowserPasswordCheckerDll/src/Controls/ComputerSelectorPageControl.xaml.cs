using System.Windows;
using System.Windows.Controls;

namespace BrowserPasswordCheckerDll.Controls
{
    /// <summary>
    /// Interaction logic for ComputerSelectorPageControl.xaml
    /// </summary>
    public partial class ComputerSelectorPageControl : UserControl
    {
        /// <summary>
        /// Wraps the computer browser with back and start-test buttons; the buttons carry no
        /// handlers here.
        /// </summary>
        public ComputerSelectorPageControl()
        {
            // Must run first so the named elements from the XAML exist before any use.
            InitializeComponent();
        }
    }
}
