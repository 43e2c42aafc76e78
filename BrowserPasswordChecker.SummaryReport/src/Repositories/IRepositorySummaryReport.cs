namespace BrowserPasswordChecker.SummaryReport.Repositories
{
    using System.Collections.Generic;

    using BrowserPasswordChecker.SummaryReport.Models;

    public interface IRepositorySummaryReport
    {
        /// <summary>
        /// Returned as an indexable list; the example reads entry 0 of the report's data source.
        /// </summary>
        IList<SummaryReportModel> GetDataSource();
    }
}
