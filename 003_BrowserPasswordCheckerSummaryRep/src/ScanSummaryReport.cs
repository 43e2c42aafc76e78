namespace BrowserPasswordChecker.SummaryReport
{
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The scan summary report, bound to the list of one SummaryReportModel.
    /// </summary>
    public class ScanSummaryReport : XtraReport
    {
    }
}
