namespace BrowserPasswordChecker.Tests
{
    using System;
    using BrowserPasswordChecker.Branding;
    using Microsoft.Win32;
    using Xunit;

    public class BrandingTests : IDisposable
    {
        /// <summary>
        /// The key is under HKEY_LOCAL_MACHINE, so writing it needs administrator rights.
        /// </summary>
        private const string KeyPath = @"SOFTWARE\QuadaVia\Browser Password Inspector";

        public BrandingTests()
        {
            // xUnit builds a new instance for each test, so every test starts with no key; false
            // means an absent key is not an error.
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
        }

        private static void WriteKey(string name, string value)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// Instance is shared between tests, so these pass in any order only if the values are read
        /// from the registry at each call.
        /// </summary>
        [Fact]
        public void ProductDetailsReadsItsRegistryKey()
        {
            WriteKey("Publisher", "Test Publisher");
            WriteKey("Product", "Test Product");
            WriteKey("Version", "1.2.3");

            Assert.Equal("Test Publisher", ProductDetails.Instance.GetPublisher());
            Assert.Equal("Test Product", ProductDetails.Instance.GetProductName());
            Assert.Equal("1.2.3", ProductDetails.Instance.GetProductVersion());
        }

        [Fact]
        public void ProductDirectoriesDeriveFromDataDir()
        {
            WriteKey("DataDir", @"C:\Data");

            Assert.Equal(@"C:\Data", ProductDirectories.Instance.GetDataDir());
            // Each folder is DataDir plus its name and a trailing backslash.
            Assert.Equal(@"C:\Data\DebugLogs\", ProductDirectories.Instance.GetDebugLogsDir());
            Assert.Equal(@"C:\Data\Dictionaries\", ProductDirectories.Instance.GetDictionariesDir());
            Assert.Equal(@"C:\Data\General\", ProductDirectories.Instance.GetGeneralDir());
        }

        [Fact]
        public void AbsentKeyGivesDefaultsAndEmptyFolders()
        {
            // With no key the publisher and product fall back to fixed names, and the derived
            // folders are empty rather than a bare "\DebugLogs\".
            Assert.Equal("QuadaVia", ProductDetails.Instance.GetPublisher());
            Assert.Equal("Browser Password Inspector", ProductDetails.Instance.GetProductName());
            Assert.True(string.IsNullOrEmpty(ProductDetails.Instance.GetProductVersion()));
            Assert.True(string.IsNullOrEmpty(ProductDirectories.Instance.GetDataDir()));
            Assert.Equal(string.Empty, ProductDirectories.Instance.GetDebugLogsDir());
            Assert.Equal(string.Empty, ProductDirectories.Instance.GetDictionariesDir());
            Assert.Equal(string.Empty, ProductDirectories.Instance.GetGeneralDir());
        }
    }
}
