/*
 * Builds a scan summary report for each Execute call by taking a data source from the injected
 * repository, binding it to a new ScanSummaryReport and generating its document before returning
 * it.
 */
using BrowserPasswordChecker.SummaryReport.Repositories;
using DevExpress.XtraReports.UI;

namespace BrowserPasswordChecker.SummaryReport
{
    public class SummaryReportGenerator
    {
        private readonly IRepositorySummaryReport repository; 

        public SummaryReportGenerator(IRepositorySummaryReport repository)
        {
            this.repository = repository;
        }

        public XtraReport Execute()
        {
            // apenas responsavel passa um dataSource
            // Report rows come straight from whatever the repository returns.
            var scanSummaryReport = new ScanSummaryReport
            {
                DataSource = repository.GetDataSource()
            };
            
            // Generating the document here means callers receive a report whose pages are already
            // built, ready for preview or export.
            scanSummaryReport.CreateDocument();

            return scanSummaryReport;
        }
    }
}
