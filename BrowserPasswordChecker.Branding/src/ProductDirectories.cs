/*
 * Resolves the product data folder from the registry and builds subfolder paths beneath it; each
 * subfolder getter reads the registry again through GetDataDir.
 */
namespace BrowserPasswordChecker.Branding
{
    using Microsoft.Win32;
    public class ProductDirectories : IProductDirectories
    {
        private static ProductDirectories instance;
        private readonly string regKeyPathx86 = @"\SOFTWARE\QuadaVia\Browser Password Inspector";
        private readonly string regKeyPathx64 = @"\SOFTWARE\WOW6432Node\QuadaVia\Browser Password Inspector";

        private ProductDirectories()
        {
        }

        public static ProductDirectories Instance { get { return instance ?? (instance = new ProductDirectories()); } }

        public string GetDataDir()
        {
            // The WOW6432Node key is read only when the first key is absent and GetValue returns
            // null; if the first key exists without DataDir, the empty default comes back and
            // there is no fallback.
            var dataDir = Registry.GetValue(Registry.LocalMachine + regKeyPathx86, "DataDir", string.Empty) ?? Registry.GetValue(Registry.LocalMachine + regKeyPathx64, "DataDir", string.Empty);

            return dataDir?.ToString();
        }

        public string GetDebugLogsDir()
        {
            var ddir = GetDataDir();

            // An empty data folder gives an empty result rather than a bare subfolder; for example
            // "C:\Data" becomes "C:\Data\DebugLogs\" with a trailing separator.
            return !string.IsNullOrEmpty(ddir) ? ddir + @"\DebugLogs\" : string.Empty;
        }

        public string GetDictionariesDir()
        {
            var ddir = GetDataDir();

            return !string.IsNullOrEmpty(ddir) ? ddir + @"\Dictionaries\" : string.Empty;
        }

        public string GetGeneralDir()
        {
            var ddir = GetDataDir();

            return !string.IsNullOrEmpty(ddir) ? ddir + @"\General\" : string.Empty;
        }
    }
}
