/*
 * Reads publisher, product name and version from one key under HKEY_LOCAL_MACHINE, and uses
 * built-in names when the publisher or product name is absent or empty.
 */
namespace BrowserPasswordChecker.Branding
{
    using System;
    using Microsoft.Win32;
    public class ProductDetails : IProductDetails
    {
        public const string RegKeyPath = @"\SOFTWARE\QuadaVia\Browser Password Inspector";
        private static ProductDetails instance;
        private ProductDetails()
        {
        }

        public static ProductDetails Instance { get { return instance ?? (instance = new ProductDetails()); } }

        public string GetPublisher()
        {
            // Appending to Registry.LocalMachine gives a full "HKEY_LOCAL_MACHINE\SOFTWARE\..."
            // key name; GetValue returns null when the key is missing and the empty default when
            // only the value is.
            var value = Registry.GetValue(Registry.LocalMachine + RegKeyPath, "Publisher", string.Empty)?.ToString();

            return string.IsNullOrEmpty(value) ? "QuadaVia" : value;
        }

        public string GetProductName()
        {
            var value = Registry.GetValue(Registry.LocalMachine + RegKeyPath, "Product", string.Empty)?.ToString();

            return string.IsNullOrEmpty(value) ? "Browser Password Inspector" : value;
        }

        public string GetProductVersion()
        {
            var value = Registry.GetValue(Registry.LocalMachine + RegKeyPath, "Version", string.Empty)?.ToString();

            // There is no built-in fallback here, so callers can get null or an empty string.
            return value;
        }

        public string ProductName => GetProductName();

        public string Publisher => GetPublisher();
    }
}
