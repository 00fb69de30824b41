// Stand-in for LiveCharts 0.9 (WinForms/WPF), which no package source here serves: only the
// members that generalNotices calls. The chart draws each series as a plain line over its values,
// with the axis titles and the series titles as a legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LiveCharts.Definitions.Series;

namespace LiveCharts.Definitions.Series
{
    public interface ISeriesView
    {
        string Title { get; set; }
        IChartValues Values { get; set; }
    }
}

namespace LiveCharts
{
    public enum LegendLocation { None, Top, Bottom, Left, Right }

    public interface IChartValues : System.Collections.IEnumerable { }

    public class ChartValues<T> : List<T>, IChartValues
    {
        public ChartValues(IEnumerable<T> values) : base(values) { }
    }

    public class SeriesCollection : List<ISeriesView> { }
}

namespace LiveCharts.Wpf
{
    public static class DefaultGeometries
    {
        public static readonly string Triangle = "Triangle";
    }

    public class LineSeries : ISeriesView
    {
        public string Title { get; set; }
        public IChartValues Values { get; set; }
        public string PointGeometry { get; set; }
        public double PointGeometrySize { get; set; }
        public bool DataLabels { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public IList<string> Labels { get; set; }
        public Func<double, string> LabelFormatter { get; set; }
    }
}

namespace LiveCharts.WinForms
{
    public class CartesianChart : Control
    {
        public SeriesCollection Series { get; set; } = new SeriesCollection();
        public List<LiveCharts.Wpf.Axis> AxisX { get; } = new List<LiveCharts.Wpf.Axis>();
        public List<LiveCharts.Wpf.Axis> AxisY { get; } = new List<LiveCharts.Wpf.Axis>();
        public LegendLocation LegendLocation { get; set; }

        /// <summary>
        /// Paints a fixed sketch: the y scale always runs from zero to the largest value, so a
        /// one-point or all-zero series draws no line, and Labels, LabelFormatter, LegendLocation,
        /// PointGeometry and DataLabels are kept but never drawn, whereas LiveCharts fits both axes
        /// to the data and shows labels, point markers and the legend where they are set.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<List<double>> lines = Series.Select(s => (s.Values ?? new ChartValues<double>(new double[0])).Cast<object>().Select(Convert.ToDouble).ToList()).ToList();
            double max = lines.SelectMany(l => l).DefaultIfEmpty(0).Max();
            Rectangle area = new Rectangle(40, 10, Math.Max(1, Width - 180), Math.Max(1, Height - 40));
            e.Graphics.DrawRectangle(Pens.Gray, area);
            Color[] colors = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Purple, Color.Goldenrod };
            for (int s = 0; s < lines.Count; s++)
            {
                List<double> v = lines[s];
                if (v.Count > 1 && max > 0)
                {
                    PointF[] points = v.Select((y, x) => new PointF(area.Left + area.Width * x / (float)(v.Count - 1), area.Bottom - (float)(area.Height * y / max))).ToArray();
                    e.Graphics.DrawLines(new Pen(colors[s % colors.Length], 2), points);
                }
                e.Graphics.DrawString(Series[s].Title ?? "", Font, new SolidBrush(colors[s % colors.Length]), area.Right + 10, area.Top + 16 * s);
            }
            e.Graphics.DrawString(string.Join(" ", AxisX.Select(a => a.Title)), Font, Brushes.Black, area.Left, area.Bottom + 8);
            e.Graphics.DrawString(string.Join(" ", AxisY.Select(a => a.Title)), Font, Brushes.Black, 0, 0);
        }
    }
}
