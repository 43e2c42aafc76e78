namespace BrowserPasswordChecker.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One scanned account and the passwords its browsers saved.
    /// </summary>
    public class AccountInfo
    {
        public bool WinPasswordMatchesBrowserPassword { get; set; }

        public int TotalNumberOfWeakPasswordsSavedByBrowsers { get; set; }

        public int NumberOfNonUniquePasswordsSavedByBrowsers { get; set; }

        public int TotalNumberOfPasswordsSavedByBrowsers { get; set; }

        public List<string> ComputersHavingPasswordsSavedByBrowsers { get; set; }

        /// <summary>
        /// Item1 is the date the oldest password was saved.
        /// </summary>
        public Tuple<DateTime, string> OldestPasswordSavedByBrowser { get; set; }
    }
}
