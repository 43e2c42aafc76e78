// Stand-in for DevExpress XtraCharts, which no package registry serves: only the members that the
// project calls. It draws nothing: points keep only their colour, legend items their text and marker.
namespace DevExpress.XtraCharts
{
    using System.Collections.Generic;
    using System.Drawing;

    public class Series
    {
        public List<SeriesPoint> Points { get; } = new List<SeriesPoint>();
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, string value)
        {
        }

        public Color Color { get; set; }
    }

    public class Legend
    {
        public List<CustomLegendItem> CustomItems { get; } = new List<CustomLegendItem>();
    }

    public class CustomLegendItem
    {
        public string Text { get; set; }

        public Color MarkerColor { get; set; }
    }
}
