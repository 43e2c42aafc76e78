namespace BrowserPasswordChecker.SummaryReport
{
    using System;
    using System.Collections.Generic;

    using BrowserPasswordChecker.SummaryReport.Models;
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The scan summary report, bound to the list of one SummaryReportModel; its chart shows the
    /// accounts using weak passwords against the rest.
    /// </summary>
    public class ScanSummaryReport : XtraReport
    {
        public ScanSummaryReport()
        {
            this.WeakPasswordChart.Series.Add(new Series());
            this.BeforePrint += this.OnBeforePrint;
        }

        public XRChart WeakPasswordChart { get; } = new XRChart();

        private void OnBeforePrint(object sender, EventArgs e)
        {
            var model = ((IList<SummaryReportModel>)this.DataSource)[0];
            var weak = model.AccountsUsingWeakPasswords.Count;

            ReportUtils.FillPieChart(this.WeakPasswordChart, new List<Tuple<string, int, string>>
            {
                Tuple.Create("Weak passwords", weak, InternalSettings.IDS_ChartWeakPassword_WeakPasswordColor),
                Tuple.Create("Strong passwords", model.AccountsCount - weak, InternalSettings.IDS_ChartWeakPassword_StrongPasswordColor)
            });
        }
    }
}
