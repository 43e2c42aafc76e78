using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BrowserPasswordCheckerDll.Services
{
    public interface ICustomMessageBoxService
    {
        /// <summary>
        /// Returns a Windows Forms result, so callers compare against that enum rather than the WPF
        /// one.
        /// </summary>
        System.Windows.Forms.DialogResult Show();
    }
}
