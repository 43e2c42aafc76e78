/*
 * Fills a report pie chart from caption, value and HTML color tuples: FillPieChart clears the
 * first series' points and the custom legend items, then calls AddPiePoint for each tuple.
 */
namespace BrowserPasswordChecker.SummaryReport {
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;

    public static class ReportUtils {
        public static void FillPieChart(XRChart chart, List<Tuple<string, int, string>> points)
        {
            chart.Series[0].Points.Clear();
            chart.Legend.CustomItems.Clear();

            foreach (var point in points)
            {
                AddPiePoint(chart, point.Item1, point.Item2, point.Item3);
            }
        }

        public static void AddPiePoint(XRChart chart, string caption, int value, string color)
        {
            chart.Series[0].Points.Add(new SeriesPoint(caption, value.ToString()));
            // The point just added is the last one, so it receives the color, parsed by
            // ColorTranslator.FromHtml.
            chart.Series[0].Points[chart.Series[0].Points.Count - 1].Color = System.Drawing.ColorTranslator.FromHtml(color);
            // The legend text pairs caption and value, so "Weak" with 12 reads "Weak : 12".
            chart.Legend.CustomItems.Add(new CustomLegendItem { Text = string.Format("{0} : {1}", caption, value), MarkerColor = System.Drawing.ColorTranslator.FromHtml(color) });
        }
    }
}
