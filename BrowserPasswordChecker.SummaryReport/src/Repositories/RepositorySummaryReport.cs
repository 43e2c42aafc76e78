namespace BrowserPasswordChecker.SummaryReport.Repositories
{
    using System.Collections.Generic;

    using BrowserPasswordChecker.Models;
    using BrowserPasswordChecker.SummaryReport.Models;

    public class RepositorySummaryReport : IRepositorySummaryReport
    {
        private readonly ScanResults scanResults;

        public RepositorySummaryReport(ScanResults scanResults)
        {
            this.scanResults = scanResults;
        }

        public IList<SummaryReportModel> GetDataSource()
        {
            // The report binds to a list, so the single model is wrapped in a one-item list; every
            // band reads the same scan.
            return new List<SummaryReportModel>
            {
                new SummaryReportModel(this.scanResults)
            };
        }
    }
}
