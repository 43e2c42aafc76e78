// Stand-in for DevExpress XtraReports, which no package registry serves: only the members that the
// project calls. It renders nothing; CreateDocument raises BeforePrint once and does nothing more.
namespace DevExpress.XtraReports.UI
{
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraCharts;

    public class XtraReport
    {
        public event EventHandler BeforePrint;

        public object DataSource { get; set; }

        public void CreateDocument()
        {
            BeforePrint?.Invoke(this, EventArgs.Empty);
        }
    }

    public class XRChart
    {
        public List<Series> Series { get; } = new List<Series>();

        public Legend Legend { get; } = new Legend();
    }
}
