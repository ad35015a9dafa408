// Stand-in for the MS Chart control library (System.Windows.Forms.DataVisualization.Charting),
// which does not work under Mono. It holds only what the project's code uses: the chart control,
// its collections, DataManipulator, HitTest and the enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Column, Bar, StackedBar, Pie, Doughnut }
    public enum MarkerStyle { Square, Circle }
    public enum ChartValueType { Int32 }
    public enum IntervalType { Number }
    public enum IntervalAutoMode { VariableCount }
    public enum Docking { Top, Bottom }
    public enum TextOrientation { Horizontal }
    public enum ChartImageFormat { Png }
    public enum ChartElementType { Nothing, DataPoint }

    /// <summary>The chart control: titles, chart areas, legends and series, drawn plainly.</summary>
    public class Chart : Control, ISupportInitialize
    {
        // Geometry of the last drawing (on screen or into a file), for HitTest.
        internal List<ChartPainter.Hit> hits;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(300, 300);
            Titles = new TitleCollection(Invalidate);
            ChartAreas = new ChartAreaCollection(Invalidate);
            Legends = new LegendCollection(Invalidate);
            Series = new SeriesCollection(Invalidate);
            DataManipulator = new DataManipulator(this);
        }

        public TitleCollection Titles { get; }
        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public SeriesCollection Series { get; }
        public DataManipulator DataManipulator { get; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartPainter.Draw(this, e.Graphics, ClientSize);
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            // The format argument is ignored and PNG is always written; the library's
            // ChartImageFormat has further formats, such as Jpeg and Bmp, and saves in the one
            // given.
            SaveImage(imageFileName, ImageFormat.Png);
        }

        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    ChartPainter.Draw(this, g, bitmap.Size);
                // Written through a FileStream so that Mono's path handling (MONO_IOMAP) applies.
                using (var stream = new FileStream(imageFileName, FileMode.Create, FileAccess.Write))
                    bitmap.Save(stream, format);
            }
        }

        /// <summary>Finds the data point drawn at (x, y) in the last drawing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            if (hits == null)
            {
                // Never drawn yet: lay the chart out once off screen.
                using (var bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
                using (Graphics g = Graphics.FromImage(bitmap))
                    ChartPainter.Draw(this, g, bitmap.Size);
            }
            List<ChartPainter.Hit> current = hits;
            // The search runs backwards so that the last-drawn, topmost point wins where points
            // overlap.
            for (int i = current.Count - 1; i >= 0; i--)
                if (current[i].Contains(x, y))
                    return new HitTestResult { ChartElementType = ChartElementType.DataPoint, Object = current[i].Point };
            // Only data points are reported here; the library's HitTest also reports titles,
            // legends, axes and other chart elements.
            return new HitTestResult { ChartElementType = ChartElementType.Nothing };
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public object Object { get; internal set; }
    }

    public class DataManipulator
    {
        private readonly Chart chart;
        internal DataManipulator(Chart chart) { this.chart = chart; }

        /// <summary>
        /// For each named series (comma-separated; unknown names are ignored) with numeric X values,
        /// adds empty points at every missing step of interval between the smallest and largest X.
        /// </summary>
        public void InsertEmptyPoints(double interval, IntervalType intervalType, string seriesName)
        {
            if (string.IsNullOrEmpty(seriesName) || !(interval > 0)) return;
            foreach (string name in seriesName.Split(','))
            {
                Series series = chart.Series.items.Find(name.Trim());
                if (series != null) series.Points.InsertEmptyPoints(interval);
            }
            chart.Invalidate();
        }
    }

    /// <summary>List of uniquely named elements, shared by the named collections.</summary>
    internal sealed class NamedList<T> where T : class
    {
        internal readonly List<T> list = new List<T>();
        private readonly string prefix;
        private readonly Func<T, string> getName;
        private readonly Action<T, string> setName;
        private readonly Action changed;

        internal NamedList(string prefix, Func<T, string> getName, Action<T, string> setName, Action changed)
        {
            this.prefix = prefix; this.getName = getName; this.setName = setName; this.changed = changed;
        }

        internal T Find(string name)
        {
            foreach (T item in list)
                if (getName(item) == name) return item;
            return null;
        }

        internal T Get(string name)
        {
            T item = Find(name);
            if (item == null) throw new ArgumentException("The collection holds no element named '" + name + "'.");
            return item;
        }

        internal void Add(T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            string name = getName(item);
            if (string.IsNullOrEmpty(name))
            {
                // Unnamed elements get the first free name of the form prefix + number.
                int n = 1;
                while (Find(prefix + n) != null) n++;
                setName(item, prefix + n);
            }
            else if (Find(name) != null)
                throw new ArgumentException("The collection already holds an element named '" + name + "'.");
            list.Add(item);
            changed();
        }

        internal void Clear() { list.Clear(); changed(); }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        internal readonly NamedList<Series> items;
        internal SeriesCollection(Action changed) { items = new NamedList<Series>("Series", s => s.name, (s, n) => s.name = n, changed); }
        public int Count => items.list.Count;
        public Series this[int index] => items.list[index];
        public Series this[string name] => items.Get(name);
        public void Add(Series item) => items.Add(item);
        public void Clear() => items.Clear();
        public IEnumerator<Series> GetEnumerator() => items.list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ChartAreaCollection : IEnumerable<ChartArea>
    {
        internal readonly NamedList<ChartArea> items;
        internal ChartAreaCollection(Action changed) { items = new NamedList<ChartArea>("ChartArea", a => a.Name, (a, n) => a.Name = n, changed); }
        public int Count => items.list.Count;
        public ChartArea this[int index] => items.list[index];
        public ChartArea this[string name] => items.Get(name);
        public void Add(ChartArea item) => items.Add(item);
        public void Clear() => items.Clear();
        public IEnumerator<ChartArea> GetEnumerator() => items.list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LegendCollection : IEnumerable<Legend>
    {
        internal readonly NamedList<Legend> items;
        internal LegendCollection(Action changed) { items = new NamedList<Legend>("Legend", l => l.name, (l, n) => l.name = n, changed); }
        public int Count => items.list.Count;
        public Legend this[int index] => items.list[index];
        public Legend this[string name] => items.Get(name);
        public void Add(Legend item) => items.Add(item);
        public Legend Add(string name)
        {
            var legend = new Legend(name);
            items.Add(legend);
            return legend;
        }
        public void Clear() => items.Clear();
        public IEnumerator<Legend> GetEnumerator() => items.list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TitleCollection
    {
        internal readonly List<Title> list = new List<Title>();
        private readonly Action changed;
        internal TitleCollection(Action changed) { this.changed = changed; }

        public void Add(Title item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            list.Add(item);
            changed();
        }

        public Title Add(string text)
        {
            var title = new Title(text, Docking.Top, null, Color.Black);
            Add(title);
            return title;
        }

        public void Clear() { list.Clear(); changed(); }
    }
}
