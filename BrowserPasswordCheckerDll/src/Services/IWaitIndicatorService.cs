using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BrowserPasswordCheckerDll.Services
{
    /// <summary>
    /// Shows or hides a busy indicator during long operations.
    /// </summary>
    public interface IWaitIndicatorService
    {
        void Show();
        void Show(string title, string message);
        void Hide();
    }
}
