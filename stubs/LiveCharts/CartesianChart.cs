// Stand-in for LiveCharts 0.9 (the charting library), written for this project; not the library's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LiveCharts.Configurations;
using LiveCharts.Wpf;

namespace LiveCharts.WinForms
{
    public class CartesianChart : Control
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Purple };
        readonly List<(ChartPoint c, PointF p)> hits = new List<(ChartPoint, PointF)>();
        SeriesCollection series;

        public CartesianChart() { DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.White; }

        public SeriesCollection Series { get => series; set { series = value; Invalidate(); } }
        public AxesCollection AxisX { get; set; } = new AxesCollection();
        public event DataClickHandler DataClick;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            hits.Clear();
            var data = (series ?? new SeriesCollection()).Select(s => (s, pts: s.Values?.Cast<object>()
                .Select(((IPointMapper)s.Mapper).Map).ToArray() ?? new ChartPoint[0])).ToList();
            var all = data.SelectMany(d => d.pts).ToList();
            if (all.Count == 0) return;
            var ax = AxisX?.FirstOrDefault() ?? new Axis();
            double x0 = double.IsNaN(ax.MinValue) ? all.Min(p => p.X) : ax.MinValue;
            double x1 = double.IsNaN(ax.MaxValue) ? all.Max(p => p.X) : ax.MaxValue;
            double y0 = all.Min(p => p.Y), y1 = all.Max(p => p.Y);
            if (x1 <= x0) { x0 -= 1; x1 = x0 + 2; }
            if (y1 <= y0) { y0 -= 1; y1 = y0 + 2; }
            var g = e.Graphics;
            var r = new RectangleF(10, 20, Width - 20, Height - 40);
            var fmt = ax.LabelFormatter ?? (v => v.ToString("G6"));
            var hi = fmt(x1);
            // Only the two end labels of the x range are drawn; LiveCharts draws labelled
            // separators along both axes.
            g.DrawString(fmt(x0), Font, Brushes.Black, r.Left, r.Bottom + 3);
            g.DrawString(hi, Font, Brushes.Black, r.Right - g.MeasureString(hi, Font).Width, r.Bottom + 3);
            float lx = 10;
            for (int i = 0; i < data.Count; i++)
            {
                var (s, pts) = data[i];
                if (s.StrokeThickness <= 0 || pts.Length == 0) continue;
                var c = Palette[i % Palette.Length];
                var ps = pts.Select(p => new PointF(r.X + (float)((p.X - x0) / (x1 - x0)) * r.Width,
                    r.Bottom - (float)((p.Y - y0) / (y1 - y0)) * r.Height)).ToArray();
                g.SetClip(r);
                using (var pen = new Pen(c, (float)s.StrokeThickness))
                    if (ps.Length > 1) g.DrawLines(pen, ps);
                g.ResetClip();
                hits.AddRange(pts.Zip(ps, (cp, p) => (cp, p)).Where(h => h.p.X >= r.Left - 1 && h.p.X <= r.Right + 1));
                if (s.Title == null) continue;
                // Titles are always drawn across the top here; LiveCharts shows them only in a
                // legend, when LegendLocation is set.
                using (var b = new SolidBrush(c)) g.DrawString(s.Title, Font, b, lx, 2);
                lx += g.MeasureString(s.Title, Font).Width + 10;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (hits.Count == 0) return;
            // Any click picks the nearest point, however far away; LiveCharts raises DataClick
            // only for a click on a point.
            var h = hits.OrderBy(q => Math.Pow(q.p.X - e.X, 2) + Math.Pow(q.p.Y - e.Y, 2)).First();
            DataClick?.Invoke(this, h.c);
        }
    }
}
