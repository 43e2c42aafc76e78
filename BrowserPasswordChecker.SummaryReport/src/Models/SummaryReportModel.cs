namespace BrowserPasswordChecker.SummaryReport.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using BrowserPasswordChecker.Models;

    public class SummaryReportModel
    {
        private const int ManyPasswordsThreshold = 20;
        private const int TopValue = 20;

        public SummaryReportModel(ScanResults scanResults)
        {
            this.ScanResults = scanResults;
        }

        public ScanResults ScanResults { get; private set; }

        public DateTime ScanDateTime => this.ScanResults?.ScanEndTime ?? DateTime.MinValue;

        public string DomainName => this.ScanResults?.DomainName;

        public int AccountsCount => this.ScanResults?.AccountsCount ?? 0;

        public int WeaknessesCount => this.ScanResults?.VulnerabilitiesCount ?? 0;

        /// <summary>
        /// These lists are null when no scan results are set, while the counts above fall back to
        /// zero.
        /// </summary>
        public List<AccountInfo> VulnerableAccounts => this.ScanResults?.Accounts.FindAll(p => p.WinPasswordMatchesBrowserPassword);

        public List<AccountInfo> AccountsUsingWeakPasswords => this.ScanResults?.Accounts.FindAll(p => p.TotalNumberOfWeakPasswordsSavedByBrowsers > 0);

        public List<AccountInfo> AccountsReusingPasswords => this.ScanResults?.Accounts.FindAll(p => p.NumberOfNonUniquePasswordsSavedByBrowsers > 0);

        /// <summary>
        /// Counts above the threshold only: an account with exactly 20 saved passwords is not
        /// listed.
        /// </summary>
        public List<AccountInfo> AccountsWithManyWebPasswords => this.ScanResults?.Accounts.FindAll(p => p.TotalNumberOfPasswordsSavedByBrowsers > ManyPasswordsThreshold);

        public List<AccountInfo> AccountsStoringWebPasswordsOnMultipleComputers =>
            this.ScanResults?.Accounts.FindAll(p => p.ComputersHavingPasswordsSavedByBrowsers != null && p.ComputersHavingPasswordsSavedByBrowsers.Count > 1);

        /// <summary>
        /// Ascends by Item1 of each account's oldest saved password, so the earliest come first; at
        /// most 20 accounts.
        /// </summary>
        public List<AccountInfo> AccountsWithOldestWebPasswords => this.ScanResults?.Accounts.OrderBy(a => a.OldestPasswordSavedByBrowser.Item1).Take(TopValue).ToList();

        /// <summary>
        /// Ranks sites by Item1 of their value pair and keeps at most 20; the next list ranks the
        /// same sites by Item2.
        /// </summary>
        public List<KeyValuePair<string, Tuple<int, int>>> TopSitesUsersLogOnMost =>
            this.ScanResults?.SitesUsersLogOnTo.OrderByDescending(kv => kv.Value.Item1).Take(TopValue).ToList();

        public List<KeyValuePair<string, Tuple<int, int>>> TopSitesUsersLogMostFrequently =>
            this.ScanResults?.SitesUsersLogOnTo.OrderByDescending(kv => kv.Value.Item2).Take(TopValue).ToList();
    }
}
