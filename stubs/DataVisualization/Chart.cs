// Plain stand-in for the Windows Forms chart control: Mono's own System.Windows.Forms.DataVisualization
// is a skeleton and no served package runs on Mono. It holds only the members FormReport calls and
// paints the title, the legend, stacked columns, lines and a pie with its labels.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        StackedColumn,
        Spline,
        Pie
    }

    public enum DateTimeIntervalType
    {
        Days
    }

    public class LabelStyle
    {
        public double Interval { get; set; }
        /// <summary>
        /// The stub ignores IntervalType. The x labels step by Interval on the raw x values. With
        /// OLE date values, which count days, this matches the real chart's Days interval.
        /// </summary>
        public DateTimeIntervalType IntervalType { get; set; }
        public string Format { get; set; }
        public bool IsEndLabelVisible { get; set; } = true;
    }

    public class Grid
    {
        /// <summary>
        /// This stub never reads MajorGrid.Interval and draws grid lines at the x label steps. The
        /// real chart spaces its major grid lines by this interval.
        /// </summary>
        public double Interval { get; set; }
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public string Title { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public double XValue { get; set; }
        public double YValue { get; set; }
        public string Label { get; set; }
        public string LegendText { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        /// <summary>
        /// The stub ignores this name and plots every series in ChartAreas[0]. The real chart draws
        /// each series in the area it names.
        /// </summary>
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// Stored but ignored here. The real chart applies these settings to how the series is
        /// drawn.
        /// </summary>
        public string CustomProperties { get; set; }
        /// <summary>
        /// Ignored by this stub. The real chart writes each point's value next to it when this is
        /// true.
        /// </summary>
        public bool IsValueShownAsLabel { get; set; }
        public Collection<DataPoint> Points { get; } = new Collection<DataPoint>();
    }

    public class TitleCollection : ObservableCollection<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick };

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            NotifyCollectionChangedEventHandler repaint = (s, e) => Invalidate();
            ChartAreas.CollectionChanged += repaint;
            Legends.CollectionChanged += repaint;
            Series.CollectionChanged += repaint;
            Titles.CollectionChanged += repaint;
        }

        public ObservableCollection<ChartArea> ChartAreas { get; } = new ObservableCollection<ChartArea>();
        public ObservableCollection<Legend> Legends { get; } = new ObservableCollection<Legend>();
        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();
        public TitleCollection Titles { get; } = new TitleCollection();

        public void BeginInit() { }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(60, 30, Width - 90, Height - 80);

            using (Font titleFont = new Font(Font.FontFamily, 12f, FontStyle.Bold))
            {
                foreach (Title title in Titles)
                {
                    g.DrawString(title.Text, titleFont, Brushes.Black, (Width - g.MeasureString(title.Text, titleFont).Width) / 2, 5);
                }
            }

            if (Legends.Count > 0)
            {
                plot.Width -= 120;
            }

            // When any series is a pie, this stub draws only the first pie and skips every other
            // series and all axes. The real chart draws each series in its own area.
            Series pie = Series.FirstOrDefault(s => s.ChartType == SeriesChartType.Pie);
            if (pie != null)
            {
                PaintPie(g, pie, plot);
            }
            else if (ChartAreas.Count > 0)
            {
                PaintAxes(g, ChartAreas[0], plot);
            }
        }

        private void PaintLegend(Graphics g, Rectangle plot, string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                using (SolidBrush brush = new SolidBrush(palette[i % palette.Length]))
                {
                    g.FillRectangle(brush, plot.Right + 20, plot.Top + i * 20, 12, 12);
                }
                g.DrawString(names[i], Font, Brushes.Black, plot.Right + 36, plot.Top + i * 20 - 2);
            }
        }

        private void PaintPie(Graphics g, Series pie, Rectangle plot)
        {
            double total = pie.Points.Sum(p => p.YValue);
            int size = Math.Min(plot.Width, plot.Height);
            Rectangle circle = new Rectangle(plot.Left + (plot.Width - size) / 2, plot.Top, size, size);
            float start = -90f;

            for (int i = 0; i < pie.Points.Count && total > 0; i++)
            {
                DataPoint point = pie.Points[i];
                float sweep = (float)(point.YValue / total * 360.0);
                using (SolidBrush brush = new SolidBrush(palette[i % palette.Length]))
                {
                    g.FillPie(brush, circle, start, sweep);
                }
                if (point.Label != null)
                {
                    double middle = (start + sweep / 2) * Math.PI / 180.0;
                    SizeF text = g.MeasureString(point.Label, Font);
                    g.DrawString(point.Label, Font, Brushes.Black,
                        (float)(circle.Left + size / 2 + Math.Cos(middle) * size / 3 - text.Width / 2),
                        (float)(circle.Top + size / 2 + Math.Sin(middle) * size / 3 - text.Height / 2));
                }
                start += sweep;
            }

            if (Legends.Count > 0)
            {
                PaintLegend(g, plot, pie.Points.Select(p => p.LegendText ?? "").ToArray());
            }
        }

        /// <summary>
        /// Stacked columns are piled in the order the series were added. Here maxY is the highest
        /// stack or single point plus 10 percent, and 1 when nothing is above zero.
        /// </summary>
        private void PaintAxes(Graphics g, ChartArea area, Rectangle plot)
        {
            double[] xs = Series.SelectMany(s => s.Points).Select(p => p.XValue).ToArray();
            double minX = double.IsNaN(area.AxisX.Minimum) ? (xs.Length > 0 ? xs.Min() - 1 : 0) : area.AxisX.Minimum;
            double maxX = double.IsNaN(area.AxisX.Maximum) ? (xs.Length > 0 ? xs.Max() + 1 : 1) : area.AxisX.Maximum;
            double maxY = 0;
            foreach (double x in xs.Distinct())
            {
                maxY = Math.Max(maxY, Series.Where(s => s.ChartType == SeriesChartType.StackedColumn).Sum(s => s.Points.Where(p => p.XValue == x).Sum(p => p.YValue)));
                maxY = Math.Max(maxY, Series.SelectMany(s => s.Points).Where(p => p.XValue == x).Select(p => p.YValue).DefaultIfEmpty(0).Max());
            }
            maxY = maxY <= 0 ? 1 : maxY * 1.1;

            Func<double, float> px = x => (float)(plot.Left + (x - minX) / (maxX - minX) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - y / maxY * plot.Height);

            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            for (int i = 0; i <= 4; i++)
            {
                string value = (maxY * i / 4).ToString("0");
                g.DrawString(value, Font, Brushes.Black, plot.Left - g.MeasureString(value, Font).Width - 2, py(maxY * i / 4) - 7);
            }
            double interval = area.AxisX.LabelStyle.Interval > 0 ? area.AxisX.LabelStyle.Interval : 1;
            for (double x = minX; x < maxX || (area.AxisX.LabelStyle.IsEndLabelVisible && x <= maxX); x += interval)
            {
                g.DrawLine(Pens.LightGray, px(x), plot.Top, px(x), plot.Bottom);
                string label = area.AxisX.LabelStyle.Format == null ? x.ToString() : DateTime.FromOADate(x).ToString(area.AxisX.LabelStyle.Format);
                g.DrawString(label, Font, Brushes.Black, px(x) - 15, plot.Bottom + 3);
            }
            if (area.AxisX.Title != null)
            {
                g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + 20);
            }
            if (area.AxisY.Title != null)
            {
                g.DrawString(area.AxisY.Title, Font, Brushes.Black, 2, plot.Top - 20);
            }

            float width = (float)(plot.Width / (maxX - minX) * 0.6);
            for (int i = 0; i < Series.Count; i++)
            {
                Series series = Series[i];
                using (SolidBrush brush = new SolidBrush(palette[i % palette.Length]))
                using (Pen pen = new Pen(brush, 2))
                {
                    PointF[] line = series.Points.Select(p => new PointF(px(p.XValue), py(p.YValue))).ToArray();
                    if (series.ChartType == SeriesChartType.Spline && line.Length > 1)
                    {
                        g.DrawCurve(pen, line);
                    }
                    else if (series.ChartType == SeriesChartType.StackedColumn)
                    {
                        foreach (DataPoint point in series.Points)
                        {
                            double below = Series.Take(i).Where(s => s.ChartType == SeriesChartType.StackedColumn).Sum(s => s.Points.Where(p => p.XValue == point.XValue).Sum(p => p.YValue));
                            float top = py(below + point.YValue);
                            g.FillRectangle(brush, px(point.XValue) - width / 2, top, width, py(below) - top);
                        }
                    }
                }
            }

            if (Legends.Count > 0)
            {
                PaintLegend(g, plot, Series.Select(s => s.Name ?? "").ToArray());
            }
        }
    }
}
