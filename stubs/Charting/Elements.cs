// Stand-in for the MS Chart control library (System.Windows.Forms.DataVisualization.Charting),
// which does not work under Mono. The chart's elements: titles, legends, chart areas with their
// axes, series and data points. They only keep what they are given; ChartPainter draws them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Title
    {
        internal readonly string text;
        internal readonly Docking docking;
        internal readonly Font font;
        internal readonly Color color;

        public Title(string text, Docking docking, Font font, Color color)
        {
            this.text = text; this.docking = docking; this.font = font; this.color = color;
        }
    }

    public class Legend
    {
        internal string name;
        public Legend(string name) { this.name = name; }
        // Legends without a docking are drawn at the bottom, as the project docks them.
        public Docking Docking { get; set; } = Docking.Bottom;
        public Font Font { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }

    public class ChartArea
    {
        public ChartArea() { }
        public ChartArea(string name) { Name = name; }
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis[] Axes => new[] { AxisX, AxisY };
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
    }

    public class Area3DStyle
    {
        // Kept only; the stand-in always draws flat.
        public bool Enable3D { get; set; }
    }

    public class Axis
    {
        internal TextOrientation? textOrientation;

        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        /// <summary>NaN means: from the data.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        /// <summary>0 means: chosen from the axis length.</summary>
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public TextOrientation TextOrientation
        {
            get { return textOrientation ?? TextOrientation.Horizontal; }
            set { textOrientation = value; }
        }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public int Angle { get; set; }
        public Font Font { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Silver;
    }

    public class CustomLabelsCollection
    {
        internal readonly List<(double from, double to, string text)> list = new List<(double, double, string)>();

        /// <summary>A label shown in the middle of the range from fromPosition to toPosition.</summary>
        public void Add(double fromPosition, double toPosition, string text)
        {
            list.Add((fromPosition, toPosition, text));
        }
    }

    public class SmartLabelStyle
    {
        /// <summary>When enabled, point labels that would overlap drawn ones are left out.</summary>
        public bool Enabled { get; set; } = true;
    }

    public class Series
    {
        internal string name;
        internal MarkerStyle? markerStyle;
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        public Series() { }
        public Series(string name) { this.name = name; }

        public string Name => name;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>Color.Empty means: a colour of the stand-in's palette.</summary>
        public Color Color { get; set; }
        public MarkerStyle MarkerStyle
        {
            get { return markerStyle ?? MarkerStyle.Circle; }
            set { markerStyle = value; }
        }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public Color LabelBackColor { get; set; }
        public int LabelAngle { get; set; }
        /// <summary>Name of the legend that lists this series.</summary>
        public string Legend { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;

        /// <summary>Custom attributes such as "PieLabelStyle" ("Outside") and "PieLineColor".</summary>
        public string this[string name]
        {
            get { string value; return attributes.TryGetValue(name, out value) ? value : null; }
            set { attributes[name] = value; }
        }
    }

    public class DataPoint
    {
        internal MarkerStyle? markerStyle;
        internal bool indexed; // numbered from a string X value

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; internal set; }
        public double[] YValues { get; internal set; }
        public string AxisLabel { get; set; } = "";
        public string Label { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public object Tag { get; set; }
        /// <summary>Color.Empty means: the colour of the series.</summary>
        public Color Color { get; set; }
        public MarkerStyle MarkerStyle
        {
            get { return markerStyle ?? MarkerStyle.Circle; }
            set { markerStyle = value; }
        }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        /// <summary>Empty points keep their place on the X axis but are not drawn.</summary>
        public bool IsEmpty { get; set; }
    }

    public class DataPointCollection : IEnumerable<DataPoint>
    {
        internal List<DataPoint> list = new List<DataPoint>();

        public int Count => list.Count;
        public DataPoint this[int index] => list[index];
        public void Add(DataPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            list.Add(point);
        }

        /// <summary>
        /// Adds a point. A string X value numbers the point by its position (1, 2, ...) and
        /// becomes its axis label; a numeric X value is the point's X.
        /// </summary>
        public void AddXY(object xValue, object yValue)
        {
            list.Add(MakePoint(xValue, yValue, list.Count + 1));
        }

        /// <summary>Replaces the points by pairs of the two sequences (X as in AddXY).</summary>
        public void DataBindXY(IEnumerable xValue, IEnumerable yValues)
        {
            List<object> xs = xValue == null ? new List<object>() : xValue.Cast<object>().ToList();
            List<object> ys = yValues == null ? new List<object>() : yValues.Cast<object>().ToList();
            list.Clear();
            for (int i = 0; i < ys.Count; i++)
                list.Add(MakePoint(i < xs.Count ? xs[i] : null, ys[i], i + 1));
        }

        private static DataPoint MakePoint(object x, object y, int index)
        {
            bool noY = y == null || y is DBNull;
            double yValue = noY ? 0 : Convert.ToDouble(y, CultureInfo.InvariantCulture);
            DataPoint point;
            if (x == null || x is DBNull || x is string)
            {
                point = new DataPoint(index, yValue);
                point.AxisLabel = x as string ?? "";
                point.indexed = true;
            }
            else
                point = new DataPoint(Convert.ToDouble(x, CultureInfo.InvariantCulture), yValue);
            point.IsEmpty = noY;
            return point;
        }

        internal void InsertEmptyPoints(double interval)
        {
            // Points numbered from string X values have no numeric X to fill in.
            if (list.Count == 0 || list.Any(p => p.indexed)) return;
            double min = list.Min(p => p.XValue), max = list.Max(p => p.XValue);
            double steps = Math.Floor((max - min) / interval + 1e-9);
            if (double.IsNaN(steps) || double.IsInfinity(steps) || steps > 1000000) return;
            var present = new HashSet<long>();
            foreach (DataPoint p in list)
            {
                double r = (p.XValue - min) / interval;
                if (Math.Abs(r - Math.Round(r)) < 1e-6) present.Add((long)Math.Round(r));
            }
            for (long k = 0; k <= (long)steps; k++)
                if (!present.Contains(k))
                    list.Add(new DataPoint(min + k * interval, 0) { IsEmpty = true });
            list = list.OrderBy(p => p.XValue).ToList(); // stable: equal X keep their order
        }

        public IEnumerator<DataPoint> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
