namespace BrowserPasswordChecker.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The results of one scan, as the summary report reads them.
    /// </summary>
    public class ScanResults
    {
        public DateTime ScanEndTime { get; set; }

        public string DomainName { get; set; }

        public int AccountsCount { get; set; }

        public int VulnerabilitiesCount { get; set; }

        public List<AccountInfo> Accounts { get; set; }

        /// <summary>
        /// Site name to a pair of counts: the report ranks sites by each item in turn.
        /// </summary>
        public Dictionary<string, Tuple<int, int>> SitesUsersLogOnTo { get; set; }
    }
}
