using System.Windows.Controls;

namespace BrowserPasswordCheckerDll.Controls
{
    /// <summary>
    /// Interaction logic for ScanTargetControl.xaml
    /// </summary>
    public partial class ScanTargetControl : UserControl
    {
        public ScanTargetControl()
        {
            InitializeComponent();
        }
    }
}
