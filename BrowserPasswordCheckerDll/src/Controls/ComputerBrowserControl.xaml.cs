using System.Windows.Controls;

namespace BrowserPasswordCheckerDll.Controls
{
    /// <summary>
    /// Interaction logic for ComputerBrowserControl.xaml
    /// </summary>
    public partial class ComputerBrowserControl : UserControl
    {
        public ComputerBrowserControl()
        {
            // Loads the elements declared in the XAML; named elements are null before this runs.
            InitializeComponent();
        }
    }
}
