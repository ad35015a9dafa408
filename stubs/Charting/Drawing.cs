// Stand-in for the MS Chart control library (System.Windows.Forms.DataVisualization.Charting),
// which does not work under Mono. Plain drawing of a chart with System.Drawing: titles, legends,
// one plot per chart area (stacked), axes, and the series; keeps the drawn places for HitTest.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    internal static class ChartPainter
    {
        /// <summary>Where a data point was drawn: a box, or a pie slice.</summary>
        internal sealed class Hit
        {
            internal RectangleF Box;
            internal bool IsSlice;
            internal PointF Center;
            internal float Radius, InnerRadius, Start, Sweep;
            internal DataPoint Point;

            internal bool Contains(float x, float y)
            {
                if (!IsSlice) return Box.Contains(x, y);
                double dx = x - Center.X, dy = y - Center.Y, d = Math.Sqrt(dx * dx + dy * dy);
                if (d > Radius || d < InnerRadius) return false;
                double angle = Math.Atan2(dy, dx) * 180 / Math.PI;
                return ((angle - Start) % 360 + 720) % 360 <= Sweep;
            }
        }

        private enum Place { Above, Below, Right }

        private sealed class PendingLabel
        {
            internal string Text; internal PointF At; internal Place Place;
            internal Color Back; internal int Angle; internal bool Smart;
        }

        private sealed class AxisInfo
        {
            internal Axis Axis; internal double Min, Max, Step; internal Font Font;
            internal List<KeyValuePair<double, string>> Labels = new List<KeyValuePair<double, string>>();
        }

        private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 8f);
        private static readonly Color[] Palette =
        {
            Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple,
            Color.Sienna, Color.HotPink, Color.Gray, Color.Olive, Color.Teal
        };
        private static readonly StringFormat Centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        internal static void Draw(Chart chart, Graphics g, Size size)
        {
            var hits = new List<Hit>();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The background is always cleared to white; MS Chart paints the chart's BackColor
            // instead.
            g.Clear(Color.White);
            var rest = new RectangleF(4, 4, Math.Max(0, size.Width - 8), Math.Max(0, size.Height - 8));
            List<Series> allSeries = chart.Series.items.list.ToList();

            foreach (Title title in chart.Titles.list.ToList())
            {
                if (string.IsNullOrEmpty(title.text) || rest.Height <= 0) continue;
                Font font = title.font ?? DefaultFont;
                float h = g.MeasureString(title.text, font, (int)Math.Max(1, rest.Width)).Height;
                // A title docked Left or Right is laid out here like a top title, centered across
                // the full width. MS Chart draws such titles along the side of the chart, turned
                // on their side.
                float y = title.docking == Docking.Bottom ? rest.Bottom - h : rest.Top;
                using (var brush = new SolidBrush(title.color.IsEmpty ? Color.Black : title.color))
                    g.DrawString(title.text, font, brush, new RectangleF(rest.X, y, rest.Width, h), Centered);
                if (title.docking != Docking.Bottom) rest.Y += h + 4;
                rest.Height = Math.Max(0, rest.Height - h - 4);
            }

            DrawLegends(g, chart.Legends.items.list.ToList(), allSeries, ref rest);

            List<ChartArea> areas = chart.ChartAreas.items.list.ToList();
            // The Series.ChartArea names are not read here. MS Chart draws each series in the
            // chart area its ChartArea property names.
            for (int i = 0; i < areas.Count; i++)
            {
                float h = rest.Height / areas.Count;
                var r = new RectangleF(rest.X, rest.Y + i * h, rest.Width, h);
                // Every series is drawn in the first chart area.
                DrawArea(g, areas[i], i == 0 ? allSeries : new List<Series>(), allSeries, r, hits);
            }
            chart.hits = hits;
        }

        private static bool IsPie(Series s) => s.ChartType == SeriesChartType.Pie || s.ChartType == SeriesChartType.Doughnut;
        private static bool Finite(double v) => !double.IsNaN(v) && !double.IsInfinity(v);
        private static double Y(DataPoint p) => p.YValues != null && p.YValues.Length > 0 ? p.YValues[0] : 0;
        private static bool Shown(DataPoint p) => !p.IsEmpty && Finite(p.XValue) && Finite(Y(p));
        private static Color SeriesColor(Series s, int index) => s.Color.IsEmpty ? Palette[Math.Max(0, index) % Palette.Length] : s.Color;
        private static Color SliceColor(DataPoint p, int index) => p.Color.IsEmpty ? Palette[index % Palette.Length] : p.Color;
        private static string SliceText(DataPoint p) => !string.IsNullOrEmpty(p.Label) ? p.Label : p.AxisLabel ?? "";
        private static Color TextOn(Color back) =>
            back.IsEmpty || (back.R * 299 + back.G * 587 + back.B * 114) / 1000 >= 128 ? Color.Black : Color.White;

        private static void DrawLegends(Graphics g, List<Legend> legends, List<Series> allSeries, ref RectangleF rest)
        {
            if (legends.Count == 0) return;
            var items = new List<Tuple<Legend, string, Color>>();
            for (int i = 0; i < allSeries.Count; i++)
            {
                Series s = allSeries[i];
                if (!s.IsVisibleInLegend) continue;
                // The legend the series names, else the legend of the series' own name, else the first.
                Legend legend = legends.FirstOrDefault(l => l.name == s.Legend)
                                ?? legends.FirstOrDefault(l => l.name == s.name) ?? legends[0];
                if (IsPie(s))
                {
                    int j = 0;
                    foreach (DataPoint p in s.Points.list.Where(Shown))
                    {
                        string text = !string.IsNullOrEmpty(p.AxisLabel) ? p.AxisLabel : SliceText(p);
                        items.Add(Tuple.Create(legend, text, SliceColor(p, j++)));
                    }
                }
                else
                    items.Add(Tuple.Create(legend, s.name, SeriesColor(s, i)));
            }
            // Only legends docked Top or Bottom are drawn, and their entries are laid out in rows.
            // MS Chart shows legends docked Left or Right beside the plot, and Right is its
            // default docking. Here an entry whose legend is docked Left or Right is never drawn.
            foreach (Docking docking in new[] { Docking.Top, Docking.Bottom })
            {
                var band = items.Where(t => t.Item1.Docking == docking).ToList();
                if (band.Count == 0 || rest.Height <= 0) continue;
                // Flow the entries into lines as wide as the chart.
                var lines = new List<List<Tuple<Tuple<Legend, string, Color>, SizeF>>> { new List<Tuple<Tuple<Legend, string, Color>, SizeF>>() };
                float lineWidth = 0;
                foreach (var item in band)
                {
                    SizeF sz = g.MeasureString(item.Item2 ?? "", item.Item1.Font ?? DefaultFont);
                    float w = 16 + sz.Width + 12;
                    if (lineWidth > 0 && lineWidth + w > rest.Width) { lines.Add(new List<Tuple<Tuple<Legend, string, Color>, SizeF>>()); lineWidth = 0; }
                    lines[lines.Count - 1].Add(Tuple.Create(item, sz));
                    lineWidth += w;
                }
                float total = lines.Sum(l => Math.Max(12, l.Max(e => e.Item2.Height))) + 4;
                float y = docking == Docking.Top ? rest.Top : rest.Bottom - total;
                StringAlignment align = band[0].Item1.Alignment;
                foreach (var line in lines)
                {
                    float lh = Math.Max(12, line.Max(e => e.Item2.Height));
                    float width = line.Sum(e => 16 + e.Item2.Width + 12);
                    float x = align == StringAlignment.Near ? rest.Left
                            : align == StringAlignment.Far ? rest.Right - width : rest.Left + (rest.Width - width) / 2;
                    foreach (var e in line)
                    {
                        using (var brush = new SolidBrush(e.Item1.Item3))
                            g.FillRectangle(brush, x, y + (lh - 10) / 2, 10, 10);
                        g.DrawRectangle(Pens.DimGray, x, y + (lh - 10) / 2, 10, 10);
                        g.DrawString(e.Item1.Item2 ?? "", e.Item1.Item1.Font ?? DefaultFont, Brushes.Black, x + 16, y + (lh - e.Item2.Height) / 2);
                        x += 16 + e.Item2.Width + 12;
                    }
                    y += lh;
                }
                if (docking == Docking.Top) rest.Y += total;
                rest.Height = Math.Max(0, rest.Height - total);
            }
        }

        private static void DrawArea(Graphics g, ChartArea area, List<Series> series, List<Series> allSeries, RectangleF rect, List<Hit> hits)
        {
            if (rect.Width < 30 || rect.Height < 30) return;
            Series pie = series.FirstOrDefault(IsPie);
            if (pie != null) { DrawPie(g, pie, rect, hits); return; }

            // Bar charts turn the chart: the X axis runs up the left side, the Y axis along the bottom.
            bool rotated = series.Any(s => s.ChartType == SeriesChartType.Bar || s.ChartType == SeriesChartType.StackedBar);
            List<Series> grouped = series.Where(s => s.ChartType == SeriesChartType.Column || s.ChartType == SeriesChartType.Bar).ToList();
            List<Series> stacked = series.Where(s => s.ChartType == SeriesChartType.StackedBar).ToList();
            bool barLike = grouped.Count + stacked.Count > 0;
            List<DataPoint> all = series.SelectMany(s => s.Points.list).Where(p => Finite(p.XValue)).ToList();

            double xMin = all.Count > 0 ? all.Min(p => p.XValue) : 0, xMax = all.Count > 0 ? all.Max(p => p.XValue) : 1;
            double spacing = 1;
            if (barLike)
            {
                List<double> xs = grouped.Concat(stacked).SelectMany(s => s.Points.list).Select(p => p.XValue)
                                         .Where(Finite).Distinct().OrderBy(v => v).ToList();
                double gap = double.MaxValue; // the smallest distance between two X values
                for (int i = 1; i < xs.Count; i++)
                    if (xs[i] - xs[i - 1] > 1e-12) gap = Math.Min(gap, xs[i] - xs[i - 1]);
                if (gap < double.MaxValue) spacing = gap;
            }
            bool categorical = barLike || all.Any(p => p.indexed);
            if (categorical) { xMin -= spacing; xMax += spacing; }

            var yValues = new List<double>();
            var stackSums = new Dictionary<double, double[]>();
            foreach (Series s in series)
                foreach (DataPoint p in s.Points.list.Where(Shown))
                {
                    if (s.ChartType != SeriesChartType.StackedBar) { yValues.Add(Y(p)); continue; }
                    double[] sum = StackSum(stackSums, p.XValue);
                    sum[Y(p) >= 0 ? 0 : 1] += Y(p);
                    yValues.Add(sum[Y(p) >= 0 ? 0 : 1]);
                }
            if (barLike) yValues.Add(0);
            double yMin = yValues.Count > 0 ? yValues.Min() : 0, yMax = yValues.Count > 0 ? yValues.Max() : 1;

            var cats = new Dictionary<double, string>();
            foreach (DataPoint p in all)
                if (!string.IsNullOrEmpty(p.AxisLabel) && !cats.ContainsKey(Math.Round(p.XValue, 6)))
                    cats[Math.Round(p.XValue, 6)] = p.AxisLabel;

            AxisInfo ax = MakeAxis(area.AxisX, xMin, xMax, categorical, (rotated ? rect.Height : rect.Width) * 0.75, cats);
            AxisInfo ay = MakeAxis(area.AxisY, yMin, yMax, false, (rotated ? rect.Width : rect.Height) * 0.75, null);
            AxisInfo h = rotated ? ay : ax, v = rotated ? ax : ay;

            // Margins for tick labels and axis titles.
            int angle = h.Axis.LabelStyle.Angle;
            float vLabelW = 0, hLabelH = 0;
            if (v.Axis.LabelStyle.Enabled)
                foreach (var l in Longest(v.Labels)) vLabelW = Math.Max(vLabelW, g.MeasureString(l.Value, v.Font).Width);
            if (h.Axis.LabelStyle.Enabled)
                foreach (var l in Longest(h.Labels))
                {
                    SizeF sz = g.MeasureString(l.Value, h.Font);
                    double a = angle * Math.PI / 180;
                    hLabelH = Math.Max(hLabelH, angle == 0 ? sz.Height : (float)(Math.Abs(sz.Width * Math.Sin(a)) + Math.Abs(sz.Height * Math.Cos(a))));
                }
            vLabelW = Math.Min(vLabelW, rect.Width * 0.35f);
            hLabelH = Math.Min(hLabelH, rect.Height * 0.4f);
            Font hTitleFont = h.Axis.TitleFont ?? DefaultFont, vTitleFont = v.Axis.TitleFont ?? DefaultFont;
            bool hasHTitle = !string.IsNullOrEmpty(h.Axis.Title), hasVTitle = !string.IsNullOrEmpty(v.Axis.Title);
            bool vTitleFlat = v.Axis.textOrientation == TextOrientation.Horizontal;
            SizeF hTitle = hasHTitle ? g.MeasureString(h.Axis.Title, hTitleFont, (int)rect.Width) : SizeF.Empty;
            SizeF vTitle = hasVTitle ? g.MeasureString(v.Axis.Title, vTitleFont) : SizeF.Empty;
            // Room on the right for half of the last horizontal label.
            float rightGap = h.Axis.LabelStyle.Enabled && angle == 0 && h.Labels.Count > 0
                ? Math.Max(14, g.MeasureString(h.Labels[h.Labels.Count - 1].Value, h.Font).Width / 2 + 4) : 14;
            RectangleF plot = RectangleF.FromLTRB(
                rect.Left + vLabelW + 8 + (hasVTitle && !vTitleFlat ? vTitle.Height + 4 : 0),
                rect.Top + 8 + (hasVTitle && vTitleFlat ? vTitle.Height + 2 : 0),
                rect.Right - Math.Min(rightGap, rect.Width * 0.25f),
                rect.Bottom - hLabelH - 8 - (hasHTitle ? hTitle.Height + 2 : 0));
            if (plot.Width < 10 || plot.Height < 10) return;

            Func<double, float> hp = val => Clamp(plot.Left + (val - h.Min) / (h.Max - h.Min) * plot.Width);
            Func<double, float> vp = val => Clamp(plot.Bottom - (val - v.Min) / (v.Max - v.Min) * plot.Height);
            Func<double, double, PointF> map = (x, y) => rotated ? new PointF(hp(y), vp(x)) : new PointF(hp(x), vp(y));

            // Grid lines, frame and axis lines.
            DrawGrid(g, h, plot, val => { float x = hp(val); return new[] { new PointF(x, plot.Top), new PointF(x, plot.Bottom) }; });
            DrawGrid(g, v, plot, val => { float y = vp(val); return new[] { new PointF(plot.Left, y), new PointF(plot.Right, y) }; });
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            // The series, clipped to the plot.
            var labels = new List<PendingLabel>();
            GraphicsState state = g.Save();
            g.SetClip(plot);
            double slot = spacing * 0.8;
            double baseValue = Math.Min(Math.Max(0, ay.Min), ay.Max);
            RectangleF hitArea = RectangleF.Inflate(plot, 1, 1);
            stackSums.Clear();
            foreach (Series s in series)
            {
                Color color = SeriesColor(s, allSeries.IndexOf(s));
                Func<DataPoint, PointF, Place, PendingLabel> label = (p, at, place) => new PendingLabel
                { Text = p.Label, At = at, Place = place, Back = s.LabelBackColor, Angle = s.LabelAngle, Smart = s.SmartLabelStyle.Enabled };
                // Only Line, Point, Column, Bar and StackedBar get their own drawing here. Any
                // other non-pie type, such as Area or Spline, falls into the bar branch below. MS
                // Chart draws each of those types in its own way.
                if (s.ChartType == SeriesChartType.Line)
                {
                    var run = new List<PointF>();
                    using (var pen = new Pen(color, 2))
                    {
                        foreach (DataPoint p in s.Points.list)
                        {
                            if (!Shown(p)) { DrawRun(g, pen, run); continue; }
                            PointF c = map(p.XValue, Y(p));
                            run.Add(c);
                            MarkerStyle? style = p.markerStyle ?? s.markerStyle;
                            if (style.HasValue && p.MarkerSize > 0)
                                DrawMarker(g, c, p.MarkerSize, style.Value, !p.MarkerColor.IsEmpty ? p.MarkerColor : !p.Color.IsEmpty ? p.Color : color, p.MarkerBorderColor);
                            if (hitArea.Contains(c)) hits.Add(new Hit { Box = new RectangleF(c.X - 4, c.Y - 4, 8, 8), Point = p });
                            if (!string.IsNullOrEmpty(p.Label)) labels.Add(label(p, new PointF(c.X, c.Y - 3), Place.Above));
                        }
                        DrawRun(g, pen, run);
                    }
                }
                else if (s.ChartType == SeriesChartType.Point)
                {
                    foreach (DataPoint p in s.Points.list.Where(Shown))
                    {
                        PointF c = map(p.XValue, Y(p));
                        if (p.MarkerSize <= 0 || !RectangleF.Inflate(plot, p.MarkerSize / 2f, p.MarkerSize / 2f).Contains(c)) continue;
                        DrawMarker(g, c, p.MarkerSize, p.markerStyle ?? s.markerStyle ?? MarkerStyle.Circle,
                                   !p.MarkerColor.IsEmpty ? p.MarkerColor : !p.Color.IsEmpty ? p.Color : color, p.MarkerBorderColor);
                        float half = Math.Max(p.MarkerSize / 2f, 3);
                        hits.Add(new Hit { Box = new RectangleF(c.X - half, c.Y - half, 2 * half, 2 * half), Point = p });
                        if (!string.IsNullOrEmpty(p.Label)) labels.Add(label(p, new PointF(c.X + p.MarkerSize / 2f + 2, c.Y), Place.Right));
                    }
                }
                else
                {
                    // Column, Bar: series side by side in each slot; StackedBar: one on top of the other.
                    bool stack = s.ChartType == SeriesChartType.StackedBar;
                    double width = stack ? slot : slot / Math.Max(1, grouped.Count);
                    double offset = stack ? -slot / 2 : -slot / 2 + grouped.IndexOf(s) * width;
                    foreach (DataPoint p in s.Points.list.Where(Shown))
                    {
                        double from = baseValue, to = Y(p);
                        if (stack)
                        {
                            double[] sum = StackSum(stackSums, p.XValue);
                            int side = to >= 0 ? 0 : 1;
                            from = sum[side];
                            sum[side] += to;
                            to = sum[side];
                        }
                        RectangleF r = Box(map(p.XValue + offset, from), map(p.XValue + offset + width, to));
                        using (var brush = new SolidBrush(p.Color.IsEmpty ? color : p.Color))
                            g.FillRectangle(brush, r);
                        RectangleF hit = RectangleF.Intersect(r, hitArea);
                        if (hit.Width > 0 && hit.Height > 0) hits.Add(new Hit { Box = hit, Point = p });
                        if (string.IsNullOrEmpty(p.Label)) continue;
                        if (rotated) labels.Add(label(p, new PointF(to >= from ? r.Right + 2 : r.Left - 2, r.Top + r.Height / 2), Place.Right));
                        else if (to >= from) labels.Add(label(p, new PointF(r.Left + r.Width / 2, r.Top - 2), Place.Above));
                        else labels.Add(label(p, new PointF(r.Left + r.Width / 2, r.Bottom + 2), Place.Below));
                    }
                }
            }
            g.Restore(state);

            DrawPointLabels(g, labels, rect);
            DrawAxisLabels(g, h, v, plot, hp, vp);

            if (hasHTitle)
                g.DrawString(h.Axis.Title, hTitleFont, Brushes.Black,
                    new RectangleF(plot.Left, plot.Bottom + hLabelH + 8, plot.Width, hTitle.Height), Centered);
            if (hasVTitle && vTitleFlat)
                g.DrawString(v.Axis.Title, vTitleFont, Brushes.Black, rect.Left, rect.Top + 2);
            else if (hasVTitle)
                DrawTurned(g, v.Axis.Title, vTitleFont, Brushes.Black,
                    new PointF(rect.Left + vTitle.Height / 2 + 2, plot.Top + plot.Height / 2), -90, -vTitle.Width / 2);
        }

        // The longest texts, to size the margins without measuring thousands of labels.
        private static IEnumerable<KeyValuePair<double, string>> Longest(List<KeyValuePair<double, string>> labels) =>
            labels.OrderByDescending(l => l.Value.Length).Take(20);

        private static double[] StackSum(Dictionary<double, double[]> sums, double x)
        {
            double key = Math.Round(x, 9);
            double[] sum;
            if (!sums.TryGetValue(key, out sum)) sums[key] = sum = new double[2];
            return sum;
        }

        private static float Clamp(double pixel) => (float)Math.Max(-100000, Math.Min(100000, pixel));

        private static RectangleF Box(PointF a, PointF b)
        {
            float left = Math.Min(a.X, b.X), top = Math.Min(a.Y, b.Y);
            return new RectangleF(left, top, Math.Max(1, Math.Abs(a.X - b.X)), Math.Max(1, Math.Abs(a.Y - b.Y)));
        }

        private static void DrawRun(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count > 1) g.DrawLines(pen, run.ToArray());
            run.Clear();
        }

        /// <summary>
        /// Only Square gets its own shape; every other style is drawn as a circle. MS Chart also
        /// draws Diamond, Triangle, Cross and Star markers.
        /// </summary>
        private static void DrawMarker(Graphics g, PointF c, int size, MarkerStyle style, Color fill, Color border)
        {
            var r = new RectangleF(c.X - size / 2f, c.Y - size / 2f, size, size);
            using (var brush = new SolidBrush(fill))
                if (style == MarkerStyle.Square) g.FillRectangle(brush, r); else g.FillEllipse(brush, r);
            if (border.IsEmpty) return;
            using (var pen = new Pen(border))
                if (style == MarkerStyle.Square) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height); else g.DrawEllipse(pen, r);
        }

        private static AxisInfo MakeAxis(Axis axis, double min, double max, bool categorical, double length, Dictionary<double, string> cats)
        {
            if (!Finite(min) || !Finite(max)) { min = 0; max = 1; }
            bool fixedMin = Finite(axis.Minimum), fixedMax = Finite(axis.Maximum);
            if (fixedMin) min = axis.Minimum;
            if (fixedMax) max = axis.Maximum;
            if (max <= min)
            {
                if (fixedMax && !fixedMin) min = max - 1;
                else if (fixedMin && !fixedMax) max = min + 1;
                else { min -= 1; max = min + 2; }
            }
            double step = axis.Interval > 0 ? axis.Interval : Nice((max - min) / Math.Max(2, length / 60));
            if (categorical && !(axis.Interval > 0)) step = Math.Max(1, step);
            if ((max - min) / step > 2000) step *= Math.Ceiling((max - min) / step / 2000); // at most 2000 ticks
            if (!categorical)
            {
                if (!fixedMin) min = Math.Floor(min / step) * step;
                if (!fixedMax) max = Math.Ceiling(max / step) * step;
                if (max <= min) max = min + step;
            }
            var info = new AxisInfo { Axis = axis, Min = min, Max = max, Step = step, Font = axis.LabelStyle.Font ?? DefaultFont };
            double eps = (max - min) * 1e-9;
            if (axis.CustomLabels.list.Count > 0)
            {
                foreach (var c in axis.CustomLabels.list)
                {
                    double mid = (c.from + c.to) / 2;
                    if (mid >= min - eps && mid <= max + eps) info.Labels.Add(new KeyValuePair<double, string>(mid, c.text ?? ""));
                }
            }
            else if (cats != null && cats.Count > 0)
            {
                // Axis labels of the points: at each tick if an interval is set, else all of them.
                if (axis.Interval > 0)
                {
                    foreach (double t in Ticks(min, max, step))
                    {
                        string text;
                        if (cats.TryGetValue(Math.Round(t, 6), out text)) info.Labels.Add(new KeyValuePair<double, string>(t, text));
                    }
                }
                else
                    info.Labels.AddRange(cats.Where(c => c.Key >= min - eps && c.Key <= max + eps).OrderBy(c => c.Key));
            }
            else
                foreach (double t in Ticks(min, max, step)) info.Labels.Add(new KeyValuePair<double, string>(t, Format(t, step)));
            info.Labels.Sort((a, b) => a.Key.CompareTo(b.Key));
            return info;
        }

        private static double Nice(double raw)
        {
            if (!(raw > 0) || double.IsInfinity(raw)) return 1;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / magnitude;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * magnitude;
        }

        private static IEnumerable<double> Ticks(double min, double max, double step)
        {
            if (!(step > 0) || Math.Abs(min / step) > 1e15 || Math.Abs(max / step) > 1e15) yield break;
            long first = (long)Math.Ceiling(min / step - 1e-9), last = (long)Math.Floor(max / step + 1e-9);
            for (long k = first; k <= last; k++) yield return k * step;
        }

        private static string Format(double value, double step)
        {
            int digits = 0;
            while (digits < 10)
            {
                double scaled = step * Math.Pow(10, digits);
                if (Math.Abs(scaled - Math.Round(scaled)) <= 1e-6 * Math.Max(1, scaled)) break;
                digits++;
            }
            value = Math.Round(value, digits);
            if (value == 0) value = 0; // no "-0"
            return value.ToString("F" + digits, CultureInfo.CurrentCulture);
        }

        private static void DrawGrid(Graphics g, AxisInfo axis, RectangleF plot, Func<double, PointF[]> line)
        {
            if (axis.Axis.MinorGrid.Enabled)
                using (var pen = new Pen(axis.Axis.MinorGrid.LineColor) { DashStyle = DashStyle.Dot })
                    foreach (double t in Ticks(axis.Min - axis.Step, axis.Max, axis.Step))
                        if (t + axis.Step / 2 > axis.Min && t + axis.Step / 2 < axis.Max)
                        {
                            PointF[] l = line(t + axis.Step / 2);
                            g.DrawLine(pen, l[0], l[1]);
                        }
            if (axis.Axis.MajorGrid.Enabled)
                using (var pen = new Pen(axis.Axis.MajorGrid.LineColor))
                    foreach (double t in Ticks(axis.Min, axis.Max, axis.Step))
                    {
                        PointF[] l = line(t);
                        g.DrawLine(pen, l[0], l[1]);
                    }
        }

        private static void DrawAxisLabels(Graphics g, AxisInfo h, AxisInfo v, RectangleF plot, Func<double, float> hp, Func<double, float> vp)
        {
            // Labels that would overlap the one drawn before are left out.
            if (h.Axis.LabelStyle.Enabled)
            {
                int angle = h.Axis.LabelStyle.Angle;
                float lastEnd = float.MinValue;
                foreach (var l in h.Labels)
                {
                    float x = hp(l.Key);
                    if (x < plot.Left - 1 || x > plot.Right + 1 || x < lastEnd) continue;
                    SizeF sz = g.MeasureString(l.Value, h.Font);
                    float extent = angle == 0 ? sz.Width : (float)(sz.Height / Math.Abs(Math.Sin(angle * Math.PI / 180)));
                    if (x - extent / 2 < lastEnd + 2) continue;
                    lastEnd = x + extent / 2;
                    g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + 3);
                    if (angle == 0)
                        g.DrawString(l.Value, h.Font, Brushes.Black, new RectangleF(x - sz.Width / 2, plot.Bottom + 4, sz.Width + 1, sz.Height), Centered);
                    else
                        DrawTurned(g, l.Value, h.Font, Brushes.Black, new PointF(x, plot.Bottom + 4), angle, angle < 0 ? -sz.Width : 0);
                }
            }
            if (v.Axis.LabelStyle.Enabled)
            {
                float lastTop = float.MaxValue;
                foreach (var l in v.Labels)
                {
                    float y = vp(l.Key);
                    if (y < plot.Top - 1 || y > plot.Bottom + 1 || y > lastTop) continue;
                    SizeF sz = g.MeasureString(l.Value, v.Font);
                    if (y + sz.Height / 2 > lastTop) continue;
                    lastTop = y - sz.Height / 2;
                    g.DrawLine(Pens.Black, plot.Left - 3, y, plot.Left, y);
                    float width = Math.Min(sz.Width + 1, plot.Left - 6);
                    g.DrawString(l.Value, v.Font, Brushes.Black, new RectangleF(plot.Left - 5 - width, y - sz.Height / 2, width, sz.Height),
                                 new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
                }
            }
        }

        /// <summary>Draws text turned by angle degrees about at, starting dx along the text from at.</summary>
        private static void DrawTurned(Graphics g, string text, Font font, Brush brush, PointF at, float angle, float dx)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(at.X, at.Y);
            g.RotateTransform(angle);
            g.DrawString(text, font, brush, dx, -g.MeasureString(text, font).Height / 2);
            g.Restore(state);
        }

        private static void DrawPointLabels(Graphics g, List<PendingLabel> labels, RectangleF area)
        {
            var placed = new List<RectangleF>();
            GraphicsState state = g.Save();
            g.SetClip(area);
            foreach (PendingLabel l in labels)
            {
                // Point labels always use DefaultFont. Their color comes from TextOn, based on the
                // back color. MS Chart uses the series' or point's Font and LabelForeColor
                // instead.
                SizeF sz = g.MeasureString(l.Text, DefaultFont);
                if (l.Angle != 0)
                {
                    DrawTurned(g, l.Text, DefaultFont, Brushes.Black, l.At, l.Angle, 0);
                    continue;
                }
                RectangleF r = l.Place == Place.Right ? new RectangleF(l.At.X, l.At.Y - sz.Height / 2, sz.Width, sz.Height)
                             : l.Place == Place.Above ? new RectangleF(l.At.X - sz.Width / 2, l.At.Y - sz.Height, sz.Width, sz.Height)
                             : new RectangleF(l.At.X - sz.Width / 2, l.At.Y, sz.Width, sz.Height);
                DrawLabelBox(g, l.Text, r, l.Back, l.Smart, placed);
            }
            g.Restore(state);
        }

        private static void DrawLabelBox(Graphics g, string text, RectangleF r, Color back, bool smart, List<RectangleF> placed)
        {
            // When smart labels are on, a label that meets one already placed is skipped. MS
            // Chart's SmartLabelStyle first tries to move such a label to a free spot, with a
            // callout line.
            if (smart && placed.Any(p => p.IntersectsWith(r))) return;
            placed.Add(r);
            if (!back.IsEmpty)
                using (var brush = new SolidBrush(back)) g.FillRectangle(brush, r);
            using (var brush = new SolidBrush(TextOn(back)))
                g.DrawString(text, DefaultFont, brush, RectangleF.Inflate(r, 1, 0), Centered);
        }

        private static void DrawPie(Graphics g, Series s, RectangleF rect, List<Hit> hits)
        {
            List<DataPoint> points = s.Points.list.Where(p => Shown(p) && Y(p) > 0).ToList();
            double total = points.Sum(p => Y(p));
            if (points.Count == 0 || !(total > 0) || double.IsInfinity(total)) return;
            // Only the value Outside changes the layout. Inside and any other value, including
            // Disabled, give labels inside the slices. MS Chart hides pie labels when
            // PieLabelStyle is Disabled.
            bool outside = string.Equals(s["PieLabelStyle"], "Outside", StringComparison.OrdinalIgnoreCase);
            List<SizeF> sizes = points.Select(p => g.MeasureString(SliceText(p), DefaultFont)).ToList();
            float side = Math.Min(rect.Width, rect.Height);
            float radius = outside
                ? Math.Min(rect.Width / 2 - sizes.Max(z => z.Width) - 24, rect.Height / 2 - sizes.Max(z => z.Height) / 2 - 20)
                : side / 2 - 8;
            radius = Math.Max(radius, side / 6);
            if (radius < 2) return;
            var c = new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            float inner = s.ChartType == SeriesChartType.Doughnut ? radius * 0.5f : 0;
            var mids = new List<double>();
            float start = 270; // first slice at twelve o'clock, clockwise
            for (int i = 0; i < points.Count; i++)
            {
                float sweep = (float)(360 * Y(points[i]) / total);
                using (var brush = new SolidBrush(SliceColor(points[i], i)))
                    g.FillPie(brush, c.X - radius, c.Y - radius, 2 * radius, 2 * radius, start, sweep);
                if (points.Count > 1) g.DrawPie(Pens.White, c.X - radius, c.Y - radius, 2 * radius, 2 * radius, start, sweep);
                hits.Add(new Hit { IsSlice = true, Center = c, Radius = radius, InnerRadius = inner, Start = start % 360, Sweep = sweep, Point = points[i] });
                mids.Add((start + sweep / 2) * Math.PI / 180);
                start += sweep;
            }
            if (inner > 0) g.FillEllipse(Brushes.White, c.X - inner, c.Y - inner, 2 * inner, 2 * inner);

            Color lineColor = Color.FromName(s["PieLineColor"] ?? "Black");
            if (lineColor.A == 0) lineColor = Color.Black;
            var placed = new List<RectangleF>();
            using (var linePen = new Pen(lineColor))
                for (int i = 0; i < points.Count; i++)
                {
                    string text = SliceText(points[i]);
                    if (string.IsNullOrEmpty(text)) continue;
                    float cos = (float)Math.Cos(mids[i]), sin = (float)Math.Sin(mids[i]);
                    SizeF sz = sizes[i];
                    if (outside)
                    {
                        var at = new PointF(c.X + (radius + 14) * cos, c.Y + (radius + 14) * sin);
                        var r = new RectangleF(cos >= 0 ? at.X + 2 : at.X - 2 - sz.Width, at.Y - sz.Height / 2, sz.Width, sz.Height);
                        if (s.SmartLabelStyle.Enabled && placed.Any(p => p.IntersectsWith(r))) continue;
                        g.DrawLine(linePen, c.X + radius * cos, c.Y + radius * sin, at.X, at.Y);
                        DrawLabelBox(g, text, r, s.LabelBackColor, s.SmartLabelStyle.Enabled, placed);
                    }
                    else
                    {
                        float d = inner > 0 ? (radius + inner) / 2 : radius * 0.6f;
                        var r = new RectangleF(c.X + d * cos - sz.Width / 2, c.Y + d * sin - sz.Height / 2, sz.Width, sz.Height);
                        DrawLabelBox(g, text, r, s.LabelBackColor, s.SmartLabelStyle.Enabled, placed);
                    }
                }
        }
    }
}
