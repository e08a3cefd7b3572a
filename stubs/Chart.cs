// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's assembly of that name is
// a shell whose ChartAreas.Add throws, and no package serves the chart for net48. This draws each
// series as a line over the points it holds, with only the members the program calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class DataPointCollection : Collection<PointF>
    {
        internal Control Owner;

        public int AddXY(double x, double y)
        {
            // Points are kept as float here, so values lose precision past about seven digits,
            // unlike the library's chart, which keeps doubles.
            Add(new PointF((float)x, (float)y));
            Owner?.Invalidate();
            return Count - 1;
        }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        /// <summary>
        /// ChartType, ChartArea and IsVisibleInLegend are stored but never read here; every series
        /// is drawn as a line.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public DataPointCollection Points { get; }
    }

    public class SeriesCollection : Collection<Series>
    {
        internal Control Owner;

        public Series this[string name] => this.First(s => s.Name == name);

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = Owner;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Series = new SeriesCollection { Owner = this };
            DoubleBuffered = true;
        }

        public Collection<ChartArea> ChartAreas { get; }
        public SeriesCollection Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(30, 10, Math.Max(1, Width - 40), Math.Max(1, Height - 30));
            e.Graphics.DrawLine(Pens.Black, area.Left, area.Top, area.Left, area.Bottom);
            e.Graphics.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            List<PointF> all = Series.SelectMany(s => s.Points).ToList();
            if (all.Count < 2)
            {
                return;
            }
            float minX = all.Min(p => p.X), maxX = all.Max(p => p.X);
            float minY = Math.Min(0, all.Min(p => p.Y)), maxY = all.Max(p => p.Y);
            float spanX = Math.Max(maxX - minX, 1), spanY = Math.Max(maxY - minY, 1);
            e.Graphics.DrawString(maxY.ToString(), Font, Brushes.Black, 0, area.Top);
            foreach (Series series in Series.Where(s => s.Points.Count > 1))
            {
                PointF[] line = series.Points.Select(p => new PointF(
                    area.Left + (p.X - minX) * area.Width / spanX,
                    area.Bottom - (p.Y - minY) * area.Height / spanY)).ToArray();
                e.Graphics.DrawLines(Pens.SteelBlue, line);
            }
        }
    }
}
