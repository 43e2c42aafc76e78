using System.Security;

namespace BrowserPasswordCheckerDll.Services
{
    /// <summary>
    /// Provides password to be validated
    /// </summary>
    public interface IPasswordBoxBehavior
    {
        /// <summary>
        /// Returns secure password value
        /// </summary>
        SecureString Execute();
    }
}
