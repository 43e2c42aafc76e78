namespace BrowserPasswordChecker.SummaryReport.Models
{
    /// <summary>
    /// One slice of the weakness-type distribution chart.
    /// </summary>
    public class DistributionChartByWeaknessTypeModel
    {
        public string Caption { get; set; }

        public string Color { get; set; }

        public int Value { get; set; }
    }
}
