namespace BrowserPasswordChecker.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using BrowserPasswordChecker.Models;
    using BrowserPasswordChecker.SummaryReport;
    using BrowserPasswordChecker.SummaryReport.Models;
    using BrowserPasswordChecker.SummaryReport.Repositories;
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;
    using Xunit;

    public class SummaryReportTests
    {
        /// <summary>
        /// Account i is weak when i % 3 is 0, has i passwords on i % 3 computers, and has its
        /// oldest password i days before 2020-01-01; site i gets (i, sites - i).
        /// </summary>
        private static ScanResults Scan(int accounts, int sites = 0)
        {
            return new ScanResults
            {
                ScanEndTime = new DateTime(2026, 12, 1),
                DomainName = "corp.test",
                AccountsCount = accounts,
                Accounts = Enumerable.Range(0, accounts).Select(i => new AccountInfo
                {
                    TotalNumberOfWeakPasswordsSavedByBrowsers = i % 3 == 0 ? 1 : 0,
                    TotalNumberOfPasswordsSavedByBrowsers = i,
                    ComputersHavingPasswordsSavedByBrowsers = Enumerable.Range(0, i % 3).Select(c => "PC" + c).ToList(),
                    OldestPasswordSavedByBrowser = Tuple.Create(new DateTime(2020, 1, 1).AddDays(-i), "site" + i)
                }).ToList(),
                SitesUsersLogOnTo = Enumerable.Range(0, sites).ToDictionary(i => "site" + i, i => Tuple.Create(i, sites - i))
            };
        }

        [Fact]
        public void ExecuteGivesTheReportOfTheScanWithItsChart()
        {
            // Accounts 0, 3, 6 and 9 are weak, giving 4 weak and 6 strong, as the legend expects.
            var scan = Scan(10);

            var report = new SummaryReportGenerator(new RepositorySummaryReport(scan)).Execute();

            var summary = Assert.IsType<ScanSummaryReport>(report);
            var model = Assert.Single((IList<SummaryReportModel>)summary.DataSource);
            Assert.Same(scan, model.ScanResults);
            var points = summary.WeakPasswordChart.Series[0].Points;
            Assert.Equal(new[] { ColorTranslator.FromHtml("#E74C3C"), ColorTranslator.FromHtml("#27AE60") }, points.Select(p => p.Color));
            // Legend items read "name : value".
            Assert.Equal(new[] { "Weak passwords : 4", "Strong passwords : 6" }, summary.WeakPasswordChart.Legend.CustomItems.Select(i => i.Text));
        }

        [Fact]
        public void AccountListsFollowTheirThresholds()
        {
            var model = new SummaryReportModel(Scan(22));

            // Of accounts 0 to 21, only 21 qualifies, so 20 passwords is still below the
            // threshold.
            Assert.Equal(new[] { 21 }, model.AccountsWithManyWebPasswords.Select(a => a.TotalNumberOfPasswordsSavedByBrowsers));
            Assert.All(model.AccountsStoringWebPasswordsOnMultipleComputers, a => Assert.Equal(2, a.ComputersHavingPasswordsSavedByBrowsers.Count));
            // Accounts with i % 3 == 2 below 22 are 2, 5, 8, 11, 14, 17 and 20, which makes 7; one
            // computer does not count.
            Assert.Equal(7, model.AccountsStoringWebPasswordsOnMultipleComputers.Count);
        }

        [Fact]
        public void OldestAndTopListsKeepTheFirst20InOrder()
        {
            // 25 accounts and sites make every list longer than the 20 kept.
            var model = new SummaryReportModel(Scan(25, 25));

            // The highest i has the oldest date, so the list runs 24 down to 5.
            Assert.Equal(Enumerable.Range(5, 20).Reverse(), model.AccountsWithOldestWebPasswords.Select(a => a.TotalNumberOfPasswordsSavedByBrowsers));
            // Sorted by the tuple's first value, descending; by its second value in the line
            // below.
            Assert.Equal(Enumerable.Range(5, 20).Reverse().Select(i => "site" + i), model.TopSitesUsersLogOnMost.Select(kv => kv.Key));
            Assert.Equal(Enumerable.Range(0, 20).Select(i => "site" + i), model.TopSitesUsersLogMostFrequently.Select(kv => kv.Key));
        }

        [Fact]
        public void ModelWithoutScanResultsGivesNullListsAndZeroCounts()
        {
            // A null scan gives MinValue, zero counts and null lists rather than throwing.
            var model = new SummaryReportModel(null);

            Assert.Equal(DateTime.MinValue, model.ScanDateTime);
            Assert.Equal(0, model.AccountsCount + model.WeaknessesCount);
            Assert.Null(model.AccountsUsingWeakPasswords);
            Assert.Null(model.AccountsWithOldestWebPasswords);
            Assert.Null(model.TopSitesUsersLogOnMost);
        }

        [Fact]
        public void RefillingAChartLeavesOnlyTheNewPoints()
        {
            var chart = new XRChart();
            // The points are read from Series[0] below, so the chart is given one series.
            chart.Series.Add(new Series());
            ReportUtils.FillPieChart(chart, new List<Tuple<string, int, string>> { Tuple.Create("a", 1, "#000000"), Tuple.Create("b", 2, "#000000") });

            ReportUtils.FillPieChart(chart, new List<Tuple<string, int, string>> { Tuple.Create("c", 3, "#FF0000") });

            // The second fill replaces both the points and the legend; it does not append.
            Assert.Equal(ColorTranslator.FromHtml("#FF0000"), Assert.Single(chart.Series[0].Points).Color);
            Assert.Equal("c : 3", Assert.Single(chart.Legend.CustomItems).Text);
        }
    }
}
