/*
 * Builds the program's charts and heatmap images. Most public methods take a WinForms Chart, clear
 * its titles, areas and series (usually legends too), add a ChartArea named 'Area' and fill one or
 * more named series. drawHeatmap works differently: it paints a GDI+ Bitmap cell by cell. Both
 * heatmaps take their colours from the nested ColorGradient lists through GetDataPointColor, which
 * maps a value's place between a minimum and a maximum onto 256 entries. A few methods extend a
 * chart left by an earlier call and look up its parts by name. bubbleView and fillBubbles share
 * the instance field used, and several views save PNG files in a results folder under util.path.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using System.Drawing;
using System.Windows.Media.Media3D;
using System.Data;
using Forms_Transplant.GUI_Forms;
using Analyzer.Sequence_Detail_Analyzer;

namespace Analyzer.Graphical_Analyzer
{
    /// <summary>
    /// Class for all sorts of Views (charts with micthemhucks)
    /// </summary>
    public class GraphicalViews 
    {
        #region Global Variables
        List<double[]> originalSampleCoordinates;
        List<double[]> compareSampleCoordinates;
        Utilities util;
        /// <summary>
        /// Left margin in pixels that drawHeatmap keeps free for row labels; the first column of
        /// cells starts at this x. It is also reused, divided by 6, as the y position of the column
        /// labels.
        /// </summary>
        public int xOffset { get; set; }
        /// <summary>
        /// Top margin in pixels above the first row of cells in drawHeatmap; divided by 6 it also
        /// gives the x position of the row labels.
        /// </summary>
        public int yOffset { get; set; }
        /// <summary>
        /// Cell width and height in pixels, written by drawHeatmap from the space left after the
        /// offsets divided by the cell counts.
        /// </summary>
        public double stepWidth { get; set; }
        public double stepHeigth { get; set; }
        /// <summary>
        /// Bitmap size and the inputs of the last drawHeatmap call; each call overwrites them, and
        /// they stay set after it returns.
        /// </summary>
        public int width { get; set; }
        public int height { get; set; }
        public int[,] data { get; set; }
        public string[] xAxis { get; set; }
        public string[] yAxis { get; set; }
        #endregion
        #region Class Constructor
        /// <summary>
        /// Defaults give heatmaps a 100 pixel label margin on the left and top; the step sizes stay
        /// 0 until drawHeatmap computes them.
        /// </summary>
        public GraphicalViews()
        {
            xOffset  = 100;
            yOffset = 100;
            stepWidth = 0;
            stepHeigth = 0;
            util = new Utilities();
            // util.path, set by the Utilities constructor, is joined with "\\results\\" by every
            // SaveImage call. That folder is not created here, so it must already exist before a
            // chart is saved.
            util.parseOutputPath();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Heatmap for Gene Usage Distribution
        /// </summary>
        /// <param name="data">2d int Array of Occurance</param>
        /// <param name="xAxis">XAxis Labels</param>
        /// <param name="yAxis">Yaxis lables</param>
        /// <param name="pictureBox">picture box to draw on</param>
        /// <param name="grayscale">Decide if you whant grayscale</param>
        /// <returns>Image drawn</returns>
        public Bitmap drawHeatmap(int[,] data, string[] xAxis, string[] yAxis, PictureBox pictureBox, bool grayscale = false)
        {
            // Set picturebox properties.
            height = pictureBox.Height;
            // Only the picture box size is read. The returned bitmap is not assigned to the box,
            // so showing it and disposing it later is up to the caller.
            width  = pictureBox.Width;
            this.data  = data;
            this.xAxis = xAxis;
            this.yAxis = yAxis;
            
            // define drawing elements
            Bitmap drawHere = new Bitmap(width, height);
            // The Graphics object, font, brush and string format are disposed at the end of the
            // method; the bitmap itself is returned undisposed.
            Graphics drawHereGraphic = Graphics.FromImage(drawHere);

            // define label elements
            System.Drawing.Font font = new System.Drawing.Font("Calibri", 9);
            SolidBrush fontBrush = new SolidBrush(Color.Black);
            StringFormat xLableFormat = new StringFormat();
            // DirectionVertical draws the column labels vertically, so they run downward inside
            // the top margin instead of across neighbouring columns.
            xLableFormat.FormatFlags = StringFormatFlags.DirectionVertical;

            // compute step width
            stepWidth = Math.Abs((width-xOffset)/data.GetLength(0));
            // The first dimension of data runs along x and the second along y, so the height left
            // below yOffset is divided by GetLength(1).
            stepHeigth = Math.Abs((height-yOffset)/data.GetLength(1));

            // get max and min
            int max = data.Cast<int>().Max();
            int min = data.Cast<int>().Min();

            // draw data
            int xPos = 0; int yPos = 0; 
            // yLabel and xLabel hold the index of the next row label and column label to draw. A
            // label is drawn only when the loop reaches that index.
            int yLabel = 0; int xLabel = 0;
            // Outer index y walks the first dimension, the columns of cells from left to right.
            // Inner index x walks the second dimension, the rows from top to bottom. So data[y, x]
            // is the cell in column y, row x.
            for (int y = 0; y < data.GetLength(0); y++)
            {             
                for (int x = 0; x < data.GetLength(1); x++)
                {
                    // Example with the default offsets and 50 by 30 pixel cells: cell data[2, 1]
                    // gets its top-left corner at (2 * 50 + 100, 1 * 30 + 100) = (200, 130).
                    xPos = (int)(y*stepWidth + xOffset);
                    yPos = (int)(x*stepHeigth +yOffset);
                    
                    // draw data
                    var drawColor = GetDataPointColor(data[y,x], min, max, grayscale);
                    SolidBrush rectBrush = new SolidBrush(drawColor);
                    Rectangle rect = new Rectangle(xPos, yPos, (int)stepWidth, (int)stepHeigth);
                    drawHereGraphic.FillRectangle(rectBrush, rect);
                    // Each cell gets its own brush, which is disposed right after the fill.
                    rectBrush.Dispose();
                    
                    // draw label yaxis
                    if (yLabel == x)
                    {
                        // yLabel advances only when it matches x, so during the first column it
                        // steps through every row and draws all the row labels. After that it
                        // equals GetLength(1) and no row label is drawn again, so yAxis must hold
                        // at least GetLength(1) entries. Each label sits at x = yOffset / 6 (16
                        // with the default 100), a sixth of a cell below the top of its row.
                        drawHereGraphic.DrawString(yAxis[x], font, fontBrush,
                            yOffset / 6,
                            yPos + (int)(stepHeigth / 6));
                        yLabel++;
                    }   
                }
                //draw label xaxis 
                if (xLabel == y)
                {
                    // With more than 30 column labels, only every (xAxis.Length / 30)-th one is
                    // drawn. For example, 90 labels give a stride of 3, with labels on columns 0,
                    // 3, 6 and so on; 31 to 59 labels still give a stride of 1. Each label starts
                    // a sixth of a cell right of the column's left edge, at y = xOffset / 6.
                    if (xAxis.Length > 30)
                    {
                        // xPos still holds the left edge of column y from the inner loop, because
                        // it does not depend on x.
                        drawHereGraphic.DrawString(xAxis[xLabel], font, fontBrush,
                            xPos + (int)(stepWidth / 6),
                            xOffset / 6,
                            xLableFormat);
                        xLabel += xAxis.Length / 30;
                    }
                    else
                    {
                        drawHereGraphic.DrawString(xAxis[xLabel], font, fontBrush,
                            xPos + (int)(stepWidth / 6),
                            xOffset / 6,
                            xLableFormat);
                        xLabel++;
                    }
                }
            }
            drawHereGraphic.Dispose();
            font.Dispose();
            fontBrush.Dispose();
            xLableFormat.Dispose();
            return drawHere;
        }
        /// <summary>
        /// method for heat map
        /// </summary>
        /// <param name="value">value in range</param>
        /// <param name="min">min value</param>
        /// <param name="max">max value</param>
        /// <param name="grayscale">decide if you want grayscal</param>
        /// <returns>color for the value</returns>
        private System.Drawing.Color GetDataPointColor(int value, double min, double max, bool grayscale = false)
        {
            // Both gradients hold 256 entries (see ColorGradient), so the index computed below is
            // kept between 0 and 255.
            IList<System.Drawing.Color> colors;
            if (grayscale)
                colors = ColorGradient.GrayscaledColors;
            else
                colors = ColorGradient.Colors;

            // The subtraction is done in double because min is double. Example with 256 colours,
            // min 0, max 10 and value 5: 255 * 5 / 10 = 127.5, truncated to 127, which is the
            // nearly pure green entry (0, 255, 3) of the blue-to-red gradient.
            int index = (int)(((colors.Count - 1) * (value - min) / (max - min)));
            // Clamping keeps values that lie outside min and max usable. heatMap passes Z
            // truncated to int while min and max keep their fractions, so a Z of 1.5 as the
            // minimum becomes 1 and yields a negative index.
            if (index >= colors.Count) index = colors.Count - 1; // can't be greater than size-1
            if (index < 0) index = 0; // not below 0, that's an error
            return colors[index];
        }     
        /// <summary>
        /// Plots each Point3D as a 10 pixel square marker at (X, Y), coloured from Z on the
        /// blue-to-red gradient scaled between the smallest and largest Z in the list. points must
        /// be non-empty, because Min and Max throw on an empty sequence. geneLabels must have at
        /// least points.Count entries, paired with the points by position.
        /// </summary>
        public void heatMap(List<System.Windows.Media.Media3D.Point3D> points, Chart sequenceChart, Dictionary<string, int> geneLabels)
        {
            // Titles, areas and series of an earlier call are cleared, so the area name "Area"
            // stays unique.
            sequenceChart.Titles.Clear();
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Series.Clear();
            //define plot
            var min = points.Min(x => x.Z);
            var max = points.Max(x => x.Z);

            // v and j are the largest X and Y. The axes run from 0 to one past them in steps of 1,
            // so the outermost markers are not drawn on the plot border.
            var v = points.Max(x => x.X);
            var j = points.Max(x => x.Y);

            // chart AREA ( if more if implemented, it will not be suficient over overhere )
            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            // style x and y axis
            foreach (Axis myAxis in sequenceChart.ChartAreas["Area"].Axes)
                myAxis.MajorGrid.LineColor = System.Drawing.SystemColors.GradientInactiveCaption;

            //plot formating
            sequenceChart.ChartAreas["Area"].AxisX.Minimum = 0;
            sequenceChart.ChartAreas["Area"].AxisX.Interval = 1;
            sequenceChart.ChartAreas["Area"].AxisX.Maximum = v + 1;

            sequenceChart.ChartAreas["Area"].AxisY.Minimum = 0;
            sequenceChart.ChartAreas["Area"].AxisY.Interval = 1;
            sequenceChart.ChartAreas["Area"].AxisY.Maximum = j + 1;

            // Series allows multiple drawing (allelecountmin, nucleotidtrimerrange, etc.)
            Series series1 = new Series();
            series1.ChartType = SeriesChartType.Point;
            series1.XValueType = ChartValueType.Int32;
            series1.YValueType = ChartValueType.Int32;

            // Plot Patch and axis.
            for (int i = 0; i < points.Count; i++)
            {
                DataPoint point = new DataPoint(points.ElementAt(i).X, points.ElementAt(i).Y);
                // Colour always comes from the blue-to-red gradient; unlike drawHeatmap, this view
                // has no grayscale option.
                point.Color = GetDataPointColor((int)points.ElementAt(i).Z, min, max);
                point.MarkerStyle = MarkerStyle.Square;
                point.MarkerSize = 10;

                // add the gene + allel in tags
                point.Tag = "Gene Combination: " + geneLabels.Keys.ElementAt(i) + "\n" + "Count: " + geneLabels.Values.ElementAt(i);
                // Tag is free user data on the DataPoint: the text is stored there for other code
                // to read and is not drawn by the chart. The i-th entry of geneLabels, in its
                // enumeration order, is paired with the i-th point.
                series1.Points.Add(point);
            }

            // add series to chart
            sequenceChart.Series.Add(series1);
            return;
        }
        public void showBubbleDiffView(List<double[]> originalBubbleCoordinates, List<double[]> comparerBubbleCoordinates, Chart sequenceChart)
        {
            if(originalBubbleCoordinates.Count > comparerBubbleCoordinates.Count)
            {
                for (int i = 0; i < originalBubbleCoordinates.Count; i++)
                {
                    for (int j = 0; j < comparerBubbleCoordinates.Count; j++)
                    {
                        if (originalBubbleCoordinates.ElementAt(i)[0] == comparerBubbleCoordinates.ElementAt(j)[0] &&
                                        originalBubbleCoordinates.ElementAt(i)[1] == comparerBubbleCoordinates.ElementAt(j)[1])
                        {

                        }
                    }
                }
            }


        }

        /// <summary>
        /// method for bubble view, points are combinations , sizes are their frequency count
        /// </summary>
        /// <param name="combinations"></param>
        /// <param name="transformedBubbleCoordinates"></param>
        /// <param name="maxListValue"></param>
        /// <param name="sequenceChart"></param>
        public void bubbleView(Dictionary<string, int> combinations, List<double[]> transformedBubbleCoordinates, double maxListValue, Chart sequenceChart, string titel, string xLabel, string yLabel, string[] mergedata)
        {
            // Draws one point series per mergedata name over the same bubble data. The first name
            // gets the title, the 'Area' chart area, grid styling and a LimeGreen series. Later
            // non-null names that do not contain 'File 0' each get a DarkMagenta series and a
            // legend of their own.
            sequenceChart.Titles.Clear();
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Legends.Clear();
            sequenceChart.Series.Clear();

            // The full chart setup in the first branch runs on the first pass, for the first
            // entry. Later entries only add series, for names that do not contain "File 0".
            for (int i = 0; i < mergedata.Length; i++)
            {

                // Series.Count is 0 only on the first pass.
                if (sequenceChart.Series.Count == 0)
                {
                    // clear titles
                    sequenceChart.Titles.Clear();
                    sequenceChart.ChartAreas.Clear();
                    sequenceChart.Legends.Clear();
                    sequenceChart.Series.Clear();
                    // define chart and titles for different views
                    Title bubbleTitle;
                    if (titel == "")
                    {
                        bubbleTitle = new Title("Combination Plot",
                            Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                        sequenceChart.Titles.Add(bubbleTitle);
                    }
                    else
                    {
                        bubbleTitle = new Title(titel,
                            Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                        sequenceChart.Titles.Add(bubbleTitle);
                    }

                    sequenceChart.ChartAreas.Add(new ChartArea("Area"));
                    sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;

                    // Interval 1 puts a tick at every whole X value, where fillBubbles places each
                    // point's AxisLabel text.
                    sequenceChart.ChartAreas["Area"].AxisX.Interval = 1;

                    sequenceChart.ChartAreas["Area"].AxisY.MajorGrid.Enabled = true;
                    sequenceChart.ChartAreas["Area"].AxisY.MinorGrid.Enabled = true;

                    sequenceChart.ChartAreas["Area"].AxisY.MajorGrid.LineColor = Color.LightGray;
                    sequenceChart.ChartAreas["Area"].AxisY.MinorGrid.LineColor = Color.LightGray;

                    sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.LineColor = Color.LightGray;
                    sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.LineColor = Color.LightGray;

                    // The default axis titles apply only when both xLabel and yLabel are empty. If
                    // only one is given, the other axis takes the empty string as its title.
                    if (xLabel == "" && yLabel == "")
                    {
                        sequenceChart.ChartAreas["Area"].AxisX.Title = "V Genes";
                        sequenceChart.ChartAreas["Area"].AxisY.Title = "J Genes";
                    }
                    else
                    {
                        sequenceChart.ChartAreas["Area"].AxisX.Title = xLabel;
                        sequenceChart.ChartAreas["Area"].AxisY.Title = yLabel;
                    }
                    
                    // set series  
                    sequenceChart.Series.Add(new Series(mergedata[i]));
                    // The series name is the mergedata entry, so the entries must be distinct;
                    // adding a second series with a name already in the chart throws.
                    sequenceChart.Series[mergedata[i]].ChartType = SeriesChartType.Point;
                    sequenceChart.Series[mergedata[i]].Color = System.Drawing.Color.LimeGreen;

                    // finalize chart and liens       
                    fillBubbles(combinations, transformedBubbleCoordinates, maxListValue, mergedata[i], sequenceChart, false);
                    // used is set after the first series is filled, and fillBubbles reads it when
                    // styling the largest bubble. Nothing shown resets it, so later calls on this
                    // instance take the used branch from their first series on.
                    used = true;

                    // With interval 1 on IntervalType.Number, InsertEmptyPoints adds an empty
                    // point at each missing whole X position of the named series.
                    sequenceChart.DataManipulator.InsertEmptyPoints(1, IntervalType.Number, mergedata[0]);
                }
                else if (mergedata[i] != null && !mergedata[i].Contains("File 0"))
                {
                    // Null entries and names containing 'File 0' get no series.
                    sequenceChart.Series.Add(new Series(mergedata[i]));
                    sequenceChart.Series[mergedata[i]].ChartType = SeriesChartType.Point;
                    sequenceChart.Series[mergedata[i]].Color = System.Drawing.Color.DarkMagenta;

                    // finalize chart and liens       
                    fillBubbles(combinations, transformedBubbleCoordinates, maxListValue, mergedata[i], sequenceChart, true);
                    // A legend named after the entry is added for each later series; none is added
                    // for the first series, because Legends were cleared above.
                    sequenceChart.Legends.Add(mergedata[i]);
                    sequenceChart.DataManipulator.InsertEmptyPoints(1, IntervalType.Number, mergedata[i]);
                }
            }
        }
        /// <summary>
        /// Shared by bubbleView and fillBubbles. It is false until the first series of the first
        /// bubbleView call on this instance has been filled.
        /// </summary>
        bool used = false;

        /// <summary>
        /// Adds one point per coordinate triple [x, y, count] to the named series, and adds Y-axis
        /// custom labels from the leading run of rising y values. combinations is matched to the
        /// coordinates by position and must have at least as many entries. Each key is split on
        /// spaces: its first word labels X and its second word labels Y, so every key used must
        /// contain a space.
        /// </summary>
        private void fillBubbles(Dictionary<string, int> combinations, List<double[]> transformedBubbleCoordinates, double maxListValue, string seriesName,
            Chart sequenceChart, bool comparer = false)
        {
            // currentValue holds the last y seen; the labelling loop stops at the first y that
            // does not rise above it.
            double currentValue = double.MinValue;
            // transformedBubbleCoordinates must be sorted
            for (int i = 0; i < transformedBubbleCoordinates.Count; i++)
            {
                // set y axis labels
                if (transformedBubbleCoordinates.ElementAt(i)[1] > currentValue)
                {
                    currentValue = transformedBubbleCoordinates.ElementAt(i)[1];
                }
                else
                    break;
                // Each label spans from this y to the next y. Example: y values 0, 10, 20, 20 give
                // labels [0, 10) and [10, 20) from the second words of the first two keys. At i =
                // 2 the next y is not larger, so the label spans [20, 25) and the Y maximum
                // becomes 25. At i = 3, y does not rise and the loop breaks. In a list that rises
                // all the way, the last coordinate gets no label.
                if (i + 1 < transformedBubbleCoordinates.Count)
                {
                    if (transformedBubbleCoordinates.ElementAt(i + 1)[1] > transformedBubbleCoordinates.ElementAt(i)[1])
                    {
                        sequenceChart.ChartAreas["Area"].AxisY.CustomLabels.Add(transformedBubbleCoordinates.ElementAt(i)[1],
                                transformedBubbleCoordinates.ElementAt(i + 1)[1],
                                combinations.ElementAt(i).Key.Split(' ')[1]);
                    }
                    else
                    {
                        sequenceChart.ChartAreas["Area"].AxisY.CustomLabels.Add(transformedBubbleCoordinates.ElementAt(i)[1],
                            transformedBubbleCoordinates.ElementAt(i)[1] + 5,
                            combinations.ElementAt(i).Key.Split(' ')[1]);

                        // The Y axis ends 5 above the top labelled row, which gives that row a
                        // band of 5 units like the label span above.
                        sequenceChart.ChartAreas["Area"].AxisY.Maximum = transformedBubbleCoordinates.ElementAt(i)[1] + 5;
                    }
                }
            }

            // define all points in chart

            for (int i = 0; i < transformedBubbleCoordinates.Count; i++)
            {
                // Each coordinate array holds x at [0], y at [1] and the count at [2].
                DataPoint point = new DataPoint(transformedBubbleCoordinates.ElementAt(i)[0], transformedBubbleCoordinates.ElementAt(i)[1]);

                // The first word of the key at the same index becomes the X tick text.
                // bubbleView's AxisX.Interval of 1 shows it at each whole X value.
                point.AxisLabel = combinations.ElementAt(i).Key.Split(' ')[0];

                // Comparing log10 of both values matches counts equal to maxListValue, so this
                // branch styles the largest bubble. It becomes a DarkMagenta circle of size
                // round(log10(count) * 7), for example 21 for a count of 1000. The two inner
                // branches differ only in that the marker border colour is set while used is still
                // false.
                if (Math.Log10(maxListValue) == Math.Log10(transformedBubbleCoordinates.ElementAt(i)[2]))
                {
                    if (used)
                    {
                        point.MarkerStyle = MarkerStyle.Circle;
                        point.Color = Color.DarkMagenta;
                        point.MarkerSize = Convert.ToInt32(Math.Log10(transformedBubbleCoordinates.ElementAt(i)[2]) * 7);
                        point.ToolTip = combinations.ElementAt(i).Key + ": " + combinations.ElementAt(i).Value;
                    }
                    else
                    {
                        point.MarkerBorderColor = Color.DarkMagenta;
                        point.MarkerStyle = MarkerStyle.Circle;
                        point.Color = Color.DarkMagenta;                       
                        point.MarkerSize = Convert.ToInt32(Math.Log10(transformedBubbleCoordinates.ElementAt(i)[2]) * 7);
                        point.ToolTip = combinations.ElementAt(i).Key + ": " + combinations.ElementAt(i).Value;
                    }
                }
                else
                {
                    // A count of 0 becomes an empty point, which the chart does not draw.
                    if (transformedBubbleCoordinates.ElementAt(i)[2] == 0)
                    {
                        point.IsEmpty = true;
                    }
                    else if (transformedBubbleCoordinates.ElementAt(i)[2] == 1)
                    {
                        // A count of 1 would give log10 = 0 and a size of 0, so it gets a fixed
                        // size of 3 and keeps the series colour.
                        point.MarkerStyle = MarkerStyle.Circle;
                        point.MarkerSize = 3;
                        point.ToolTip = combinations.ElementAt(i).Key + ": " + combinations.ElementAt(i).Value;
                    }
                    else
                    {
                        point.MarkerStyle = MarkerStyle.Circle;
                        // Other counts scale with log10 times 6, so bubbles grow slowly: 10 gives
                        // 6, 50 gives round(10.19) = 10, and 1000 gives 18. Convert.ToInt32 rounds
                        // to the nearest whole number, with ties going to even. These points keep
                        // the series colour.
                        point.MarkerSize = Convert.ToInt32(Math.Log10(transformedBubbleCoordinates.ElementAt(i)[2]) * 6);
                        point.ToolTip = combinations.ElementAt(i).Key + ": " + combinations.ElementAt(i).Value;
                    }
                }
                // seriesName must name a series already in the chart; bubbleView adds it just
                // before the call.
                sequenceChart.Series[seriesName].Points.Add(point);
            }
        }

        /// <summary>
        /// method for different diversity plots, draws diversity of different sequences on one plot
        /// </summary>
        /// <param name="xValues"></param>
        /// <param name="yValues"></param>
        /// <param name="chart"></param>
        public void diversityPlotMultiple(List<List<double>> xValues, List<List<double>> yValues, Chart chart, string title, string xlabel,
            string ylabel, List<string> filenames, List<System.Drawing.Color> colors)
        {
            // Draws one line series per file from xValues[i] and yValues[i] on a single chart
            // area, adds a bottom legend for each, and saves a PNG after each series. xValues,
            // yValues, filenames and a non-empty colors list are matched by index.
            chart.Titles.Clear();
            chart.ChartAreas.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();

            // An empty title, xlabel or ylabel each falls back to its own default text,
            // independently of the others.
            if (title == "")
                chart.Titles.Add(new Title("Diversity Plot",
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));
            else
                chart.Titles.Add(new Title(title,
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chart.ChartAreas["Area"].AxisX.Minimum = 0;

            if (xlabel == "")
                chart.ChartAreas["Area"].AxisX.Title = "Total number of sequences";
            else
                chart.ChartAreas["Area"].AxisX.Title = xlabel;

            if (ylabel == "")
                chart.ChartAreas["Area"].AxisY.Title = "Unique Sequences";
            else
                chart.ChartAreas["Area"].AxisY.Title = ylabel;

            for (int i = 0; i < xValues.Count; i++)
            {
                // The file name serves as both series name and legend name, so names must be
                // unique within one call.
                string currentFilename = filenames.ElementAt(i);

                Series currentDiversitySeries = new Series(filenames.ElementAt(i));
                chart.Series.Add(currentDiversitySeries);
                chart.Series[currentFilename].ChartType = SeriesChartType.Line;

                Color selectedColor;                
                // With no caller colours, series take their colour in turn from this fixed list of
                // eight, repeating after the eighth. A non-empty colors list must have at least
                // one entry per series.
                if (colors.Count == 0)
                {
                    KnownColor[] names = { KnownColor.Red, KnownColor.Blue, KnownColor.Green, KnownColor.DarkGray, KnownColor.Black, KnownColor.GreenYellow, KnownColor.DarkViolet, KnownColor.Pink };
                    selectedColor = Color.FromKnownColor(names.ElementAt(i % names.Length));
                }
                else
                {
                    selectedColor = colors.ElementAt(i);
                }


                // One Legend per file, named like its series, docked at the bottom with an 11
                // point Verdana font.
                Legend legend = new Legend(filenames.ElementAt(i));
                legend.Docking = Docking.Bottom;
                chart.Legends.Add(legend);

                chart.Legends[filenames.ElementAt(i)].Docking = Docking.Bottom;
                chart.Legends[filenames.ElementAt(i)].Font = new System.Drawing.Font("Verdana", 11);

                chart.Series[currentFilename].Color = selectedColor;

                // DataBindXY pairs x[k] with y[k] from the two lists of the same file.
                chart.Series[currentFilename].Points.DataBindXY(xValues.ElementAt(i).ToArray(), yValues.ElementAt(i).ToArray());

                // Saving inside the loop writes results\<filename>.png once per series. Each image
                // shows every series added so far: the first file's image has one line, and the
                // third file's image has three.
                chart.SaveImage(util.path + "\\results\\" + filenames.ElementAt(i) + ".png", ChartImageFormat.Png);
            }
            chart.Invalidate();
        }
        #endregion
        #region private Methods
        /// <summary>
        /// method for the CDR length distribution histogram
        /// </summary>
        /// <param name="cdrLength"></param>
        /// <param name="chart"></param>
        /// <param name="totalNumberCDRLength"></param>
        public void histogramCDRLength(Dictionary<int, int> cdrLength, Chart chart, int totalNumberCDRLength)
        {
            // Draws the CDR length distribution as columns: X is each length key, and Y is its
            // count divided by totalNumberCDRLength, a share rather than a count. Example: 30 of
            // 200 entries with length 15 give a column of height 0.15 at X = 15.
            chart.Titles.Clear();
            chart.ChartAreas.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();
                       
            chart.Titles.Add(new Title("CDR Length Distribution Analysis",
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            // Both axes start at 0; their maxima are left to the chart.
            chart.ChartAreas["Area"].AxisX.Minimum = 0;
            chart.ChartAreas["Area"].AxisY.Minimum = 0;

            chart.ChartAreas["Area"].AxisX.Title = "CDR Lengths";
            chart.ChartAreas["Area"].AxisY.Title = "CDR length counts";

            // Series allows multiple drawing (allelecountmin, nucleotidtrimerrange, etc.)
            Series series1 = new Series();
            series1.ChartType = SeriesChartType.Column;

            // Plot Patch and axis.

            for (int i = 0; i < cdrLength.Count; i++)
            {
                // The cast to double stops the division from truncating to 0. Columns are placed
                // by their numeric length key, so the dictionary's enumeration order does not move
                // them.
                series1.Points.AddXY(cdrLength.Keys.ElementAt(i), (double)cdrLength.Values.ElementAt(i) / totalNumberCDRLength);
            }

            // add series to chart
            chart.Series.Add(series1);
            chart.Invalidate();
        }
        /// <summary>
        /// method for diversity function and optimal solution
        /// </summary>
        /// <param name="dataPoints"></param>
        /// <param name="chartES"></param>
        /// <param name="bestSolution"></param>
        public void diversityPointChart(List<DataPoint> dataPoints, Chart chartES, IList<double> bestSolution,
            List<double> xValues, string title, string xAxis, string yAxis, string filename, double bestCi, List<System.Drawing.Color> colors, bool automatic = false)
        {
            // Draws the measured diversity as points, the fitted curve bestSolution as a line, and
            // bestCi as a flat line, all on one area. dataPoints must be in rising X order, and
            // bestSolution must have at least dataPoints.Count values. The axis ends come from
            // their last entries, and the loop indexes bestSolution by position.
            if(automatic)
            {
                // In automatic mode the passed chart is replaced by a new 800x950 chart that is
                // never added to a form; it is saved to results/<filename>.png at the end. The
                // caller's chart stays untouched.
                chartES = new System.Windows.Forms.DataVisualization.Charting.Chart();
                chartES.Size = new System.Drawing.Size(800, 950);
            }
            chartES.Titles.Clear();
            chartES.ChartAreas.Clear();
            chartES.Legends.Clear();
            chartES.Series.Clear();

            if (title == "")
                chartES.Titles.Add(new Title("Diversity Fitting Analysis",
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));
            else
                chartES.Titles.Add(new Title(title,
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));

            chartES.ChartAreas.Add(new ChartArea("Area"));
            chartES.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chartES.ChartAreas["Area"].AxisX.Minimum = 0;
            // Axis X ends at the X of the last data point, and axis Y ends at the last fitted
            // value rounded to 2 places; anything beyond these ends falls outside the visible
            // range.
            chartES.ChartAreas["Area"].AxisX.Maximum = dataPoints.Last().XValue;
            chartES.ChartAreas["Area"].AxisY.Minimum = 0;
            chartES.ChartAreas["Area"].AxisY.Maximum = Math.Round(bestSolution.Last(), 2);

            if (xAxis == "")
                chartES.ChartAreas["Area"].AxisX.Title = "Total number of sequences";
            else
                chartES.ChartAreas["Area"].AxisX.Title = xAxis;

            if (yAxis == "")
                chartES.ChartAreas["Area"].AxisY.Title = "Unique Sequences";
            else
                chartES.ChartAreas["Area"].AxisY.Title = yAxis;

            // Three legends, one per series, each docked at the bottom; the series are tied to
            // them by name after the series are added.
            chartES.Legends.Add(new Legend("L1"));
            chartES.Legends.Add(new Legend("L2"));
            chartES.Legends.Add(new Legend("L3"));

            Series originalSeries = new Series("original diversity curve");
            chartES.Legends["L1"].Docking = Docking.Bottom;
            originalSeries.ChartType = SeriesChartType.Point;
            // A non-empty colors list must have at least three entries: index 0 colours the
            // measured points, 1 the fitted line and 2 the constant line.
            if(colors.Count == 0)
                originalSeries.Color = Color.Lime;
            else
                originalSeries.Color = colors.ElementAt(0);

            Series estimatedSeries = new Series("estimated diversity curve");
            chartES.Legends["L2"].Docking = Docking.Bottom;
            estimatedSeries.ChartType = SeriesChartType.Line;
            if(colors.Count==0)
                estimatedSeries.Color = Color.Orange;
            else
                estimatedSeries.Color = colors.ElementAt(1);
        

            Series aValueSeries = new Series("a value of div_model(n)");
            chartES.Legends["L3"].Docking = Docking.Bottom;
            aValueSeries.ChartType = SeriesChartType.Line;
            if (colors.Count == 0)
                aValueSeries.Color = Color.DarkViolet;
            else
                aValueSeries.Color = colors.ElementAt(2);

            // Each measured x gets three points: the measured one, the fitted value rounded to 2
            // places, and bestCi rounded to 4 places, which draws as a horizontal line. Example: a
            // bestCi of 0.123456 gives a line at 0.1235.
            for (int i = 0; i < dataPoints.Count; i++)
            {
                originalSeries.Points.Add(dataPoints[i]);
                estimatedSeries.Points.Add(new DataPoint(dataPoints[i].XValue, Math.Round(bestSolution.ElementAt(i),2)));
                aValueSeries.Points.Add(new DataPoint(dataPoints[i].XValue, Math.Round(bestCi,4)));
            }
            chartES.Series.Add(originalSeries);
            chartES.Series.Add(estimatedSeries);
            chartES.Series.Add(aValueSeries);

            // Series and legends are linked by name, so these strings must match the names given
            // when the series and legends were built.
            chartES.Series["original diversity curve"].Legend = "L1";
            chartES.Series["original diversity curve"].IsVisibleInLegend = true;

            chartES.Series["estimated diversity curve"].Legend = "L2";
            chartES.Series["estimated diversity curve"].IsVisibleInLegend = true;

            chartES.Series["a value of div_model(n)"].Legend = "L3";
            chartES.Series["a value of div_model(n)"].IsVisibleInLegend = true;
            // Only the chart built in automatic mode is saved; a caller-supplied chart is drawn
            // but not written to disk.
            if (automatic)
                chartES.SaveImage(util.path + "\\results\\" + filename + ".png", ChartImageFormat.Png);
        }
        /// <summary>
        /// adds the line of the fitted exponential function
        /// </summary>
        /// <param name="bestSolution"></param>
        /// <param name="chart"></param>
        /// <param name="xValues"></param>
        public void addLineChart(SolutionCandidate bestSolution, Chart chart, List<double> xValues)
        {
            // Adds a green line to the chart without clearing it, sampled from
            // bestSolution.getExponentialValue at x = 0, 0.1, 0.2 and so on up to about the
            // largest value in xValues. xValues must be non-empty, because Max throws on an empty
            // list.
            Series estimatedSeries = new Series();
            estimatedSeries.ChartType = SeriesChartType.Line;
            estimatedSeries.Color = Color.Green;
            double step = 0.1;

            double maxX = xValues.Max();
            double[] estimatedYS = new double[(int)(maxX / step + 1)];

            // row grows by repeatedly adding 0.1, so floating error builds up and the last sample
            // may fall just beyond maxX rather than exactly on it.
            for (double row = 0; row < maxX + step; row += step)
            {
                estimatedSeries.Points.Add(new DataPoint(row, bestSolution.getExponentialValue(row)));
            }
            chart.Series.Add(estimatedSeries);

            chart.Invalidate();
        }

        /// <summary>
        /// method for the diversity plot of one sample
        /// </summary>
        /// <param name="xValues"></param>
        /// <param name="yValues"></param>
        /// <param name="chart"></param>
        public void diversityPlot(List<double> xValues, List<double> yValues, Chart chart, string title, 
                                    string xlabel, string ylabel, List<System.Drawing.Color> colors, string filename)
        {
            // Same layout as diversityPlotMultiple, for one series named 'Diversity'. The line is
            // blue unless colors has an entry, and the chart is saved to results\<filename>.png on
            // every call.
            chart.Titles.Clear();
            chart.ChartAreas.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();
            if (title == "")
                chart.Titles.Add(new Title("Diversity Plot",
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));
            else
                chart.Titles.Add(new Title(title,
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chart.ChartAreas["Area"].AxisX.Minimum = 0;

            if (xlabel == "")
                chart.ChartAreas["Area"].AxisX.Title = "Total number of sequences";
            else
                chart.ChartAreas["Area"].AxisX.Title = xlabel;

            if (ylabel == "")
                chart.ChartAreas["Area"].AxisY.Title = "Unique Sequences";
            else
                chart.ChartAreas["Area"].AxisY.Title = ylabel;

            Series diversitySeries = new Series("Diversity");
            chart.Series.Add(diversitySeries);
            chart.Series["Diversity"].ChartType = SeriesChartType.Line;

            if (colors.Count == 0)
                chart.Series["Diversity"].Color = Color.Blue;
            else
                chart.Series["Diversity"].Color = colors.ElementAt(0);

            // xValues and yValues are paired by index when bound.
            chart.Series["Diversity"].Points.DataBindXY(xValues.ToArray(), yValues.ToArray());

            chart.SaveImage(util.path +"\\results\\"+filename+".png", ChartImageFormat.Png);
        }
        /// <summary>
        /// builds a point series with square markers
        /// </summary>
        /// <param name="name"></param>
        /// <param name="chart"></param>
        /// <param name="color"></param>
        private void seriesBuilder(string name, Chart chart, System.Drawing.Color color)
        {
            // Series names are unique within a chart, so name must not already be used there;
            // scatterCDRView calls this right after clearing the series.
            Series newSeries = new Series(name);
            chart.Series.Add(newSeries);
            chart.Series[name].ChartType = SeriesChartType.Point;
            chart.Series[name].MarkerStyle = MarkerStyle.Square;           
            chart.Series[name].Color = color;
        }
        /// <summary>
        /// scatter plot view for cdr comparisons (in 2d unindexed positions due to comparison)
        /// </summary>
        /// <param name="exactMatchSequences"></param>
        /// <param name="xyCompLists"></param>
        /// <param name="cdrCompLists"></param>
        /// <param name="chart"></param>
        /// <param name="xlabel"></param>
        /// <param name="ylabel"></param>
        /// <param name="title"></param>
        /// <param name="mergedata"></param>
        public void scatterCDRView(Dictionary<string,List<double>> exactMatchSequences, List<List<double>> xyCompLists,  List<List<string>> cdrCompLists, Chart chart, 
                                        string xlabel, string ylabel, string title, string[] mergedata)
        {
            // Each key of exactMatchSequences becomes one point: the first number of its list is
            // X, the second is Y, and the key is the tooltip. Every value list needs at least two
            // numbers. xyCompLists must hold at least one list, because the count of its first
            // list is read here.
            List<double> xValues = new List<double>();
            for (int i = 0; i < xyCompLists[0].Count; i++)
            {
                xValues.Add(0);
            }
            List<double> objectHits = new List<double>();
            List<double> exactMatchVariableInterests = new List<double>();
            List<string> pairs = new List<string>(); 
            for (int i = 0; i < exactMatchSequences.Count; i++)
            {
                pairs.Add(exactMatchSequences.ElementAt(i).Key);
                objectHits.Add(exactMatchSequences.ElementAt(i).Value.ElementAt(0));
                exactMatchVariableInterests.Add(exactMatchSequences.ElementAt(i).Value.ElementAt(1));
            }

            chart.Titles.Clear();
            chart.ChartAreas.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();

            // The title text is fixed; the axis titles come from xlabel and ylabel as given, with
            // no defaults.
            chart.Titles.Add(new Title("CDR3 Scatter Plot",
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black));

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chart.ChartAreas["Area"].AxisX.Title = xlabel;
            chart.ChartAreas["Area"].AxisY.Title = ylabel;

            seriesBuilder("CDR", chart, Color.Blue);
            chart.Series["CDR"].Points.DataBindXY(objectHits.ToArray(), exactMatchVariableInterests.ToArray());

            // Points keep the order they were bound in, so the k-th point's tooltip is the k-th
            // key of the dictionary.
            for (int i = 0; i < chart.Series["CDR"].Points.Count; i++)
                    chart.Series["CDR"].Points[i].ToolTip = exactMatchSequences.ElementAt(i).Key;

        }
        /// <summary>
        /// scatterplot view for .. comparisons
        /// </summary>
        /// <param name="xValues"></param>
        /// <param name="yValues"></param>
        /// <param name="combinations"></param>
        /// <param name="sequenceChart"></param>
        public void scatterView(List<double> xValues, List<double> yValues, 
                                    List<string> combinations, Chart sequenceChart, 
                                    string xlabel, string ylabel, string scatterTitle, string[] mergedata)
        {
            // Plots one blue square-marker series named 'first,second' from the first two
            // mergedata entries, binding xValues and yValues by index. mergedata needs at least
            // two entries, and combinations needs at least one entry per point.
            sequenceChart.Titles.Clear();
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Legends.Clear();
            sequenceChart.Series.Clear();
            
            Title scatterPlotTitle = new Title(scatterTitle,
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
            sequenceChart.Titles.Add(scatterPlotTitle);

            // chart AREA ( if more if implemented, it will not be suficient over overhere )
            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;

            // Tick labels are hidden on both axes and the X grid is off, so only the point
            // positions and their labels carry information.
            sequenceChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisY.LabelStyle.Enabled = false;

            sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;

            sequenceChart.ChartAreas["Area"].AxisX.Title = xlabel;
            sequenceChart.ChartAreas["Area"].AxisY.Title = ylabel;

            // Series commparison
            Series series = new Series(mergedata[0] + "," + mergedata[1]);
            sequenceChart.Series.Add(series);
            sequenceChart.Series[mergedata[0] + "," + mergedata[1]].ChartType = SeriesChartType.Point;
            sequenceChart.Series[mergedata[0] + "," + mergedata[1]].Color = Color.Blue;
            sequenceChart.Series[mergedata[0] + "," + mergedata[1]].MarkerStyle = MarkerStyle.Square;

            sequenceChart.Series[mergedata[0] + "," + mergedata[1]].Points.DataBindXY(xValues.ToArray(), yValues.ToArray());
            sequenceChart.Series[mergedata[0] + "," + mergedata[1]].SmartLabelStyle.Enabled = true;            
            sequenceChart.Series[mergedata[0] + "," + mergedata[1]].LabelBackColor = Color.Blue;

            // The legend is named after both samples, as 'S1: first, S2: second', and aligned to
            // the near edge.
            sequenceChart.Legends.Add("S1: " + mergedata[0] + ", S2: " + mergedata[1]);
            sequenceChart.Legends["S1: " + mergedata[0] + ", S2: " + mergedata[1]].Alignment = System.Drawing.StringAlignment.Near;


            // Only points with a Y of at least -2 get a visible label, while every point gets its
            // combination as a tooltip. j restarts for each series, and there is one series here.
            foreach (var series_ in sequenceChart.Series)
            {
                int j = 0;
                foreach (var dataPoint in series_.Points)
                {
                    if ((Double)dataPoint.YValues.GetValue(0) >= -2)
                    {
                        dataPoint.Label = combinations[j];
                    }
                    dataPoint.ToolTip = combinations[j].ToString();
                    j++;
                }
            }
        }

        /// <summary>
        /// Draws values as blue columns named by types under a plain text title, with one legend
        /// named after the series; types and values are bound by index. The axis titles default to
        /// 'Genes' and 'Count' only when both labels are empty.
        /// </summary>
        public void differenceHistogramView(string[] types, double[] values, List<double> thickness, Chart sequenceChart, 
                                                string xLabel, string yLabel, string title, string seriesname)
        {
            sequenceChart.Titles.Clear();
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Legends.Clear();
            sequenceChart.Series.Clear();

            sequenceChart.Titles.Add(title);

            // chart AREA ( if more if implemented, it will not be suficient over overhere )
            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            sequenceChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;

            if (xLabel == "" && yLabel== "")
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = "Genes";
                sequenceChart.ChartAreas["Area"].AxisY.Title = "Count";
            }
            else
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = xLabel;
                sequenceChart.ChartAreas["Area"].AxisY.Title = yLabel;
            }
            sequenceChart.ChartAreas["Area"].AxisX.TextOrientation = TextOrientation.Horizontal;

            // Series allows multiple drawing (allelecountmin, nucleotidtrimerrange, etc.)
            Series series = new Series(seriesname);
            sequenceChart.Series.Add(series);
            sequenceChart.Series[seriesname].ChartType = SeriesChartType.Column;
            sequenceChart.Series[seriesname].Color = Color.Blue;
             sequenceChart.Series[seriesname].Points.DataBindXY(types, values);
             sequenceChart.Series[seriesname].SmartLabelStyle.Enabled = true;

            sequenceChart.Series[seriesname].LabelBackColor = Color.Blue;

            sequenceChart.Legends.Add(seriesname);


            // Tooltips show the type name only, matched to the points by bind order.
            int i = 0;
                foreach (var dataPoint in series.Points)
                {
                    dataPoint.ToolTip = types[i].ToString();
                    i++;
                }
        }
        #endregion

        private static readonly Random random = new Random();

        /// <summary>
        /// Draws from one Random shared by all calls, so calls in quick succession differ.
        /// </summary>
        public System.Drawing.Color getRandomColor()
        {
            // Next(256) returns 0 to 255, so red, green and blue each span the full byte range,
            // while alpha stays 255.
            return Color.FromArgb(random.Next(256),random.Next(256),random.Next(256));        
        }

        /// <summary>
        /// Sets up a column chart with one series and one bottom legend per file. The number of
        /// series is the length of the first value array in combinations, which must be non-empty,
        /// and filenames needs at least that many entries. Colours come from a fixed list of three,
        /// so a fourth series throws IndexOutOfRangeException.
        /// </summary>
        public void stackedBarChart(Dictionary<string, int[]> combinations, Chart chart, string combination, List<string> filenames,
                                                string title, string xAxis, string yAxis, List<int> colorList)
        {
            chart.ChartAreas.Clear();
            chart.Titles.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();

            Title bubbleTitle = new Title("Gene/Allel Combinations",
                  Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
            chart.Titles.Add(bubbleTitle);

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = true;
            chart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;
            // Labels are slanted by 45 degrees, and one is shown every 300 X units.
            chart.ChartAreas["Area"].AxisX.LabelStyle.Angle = -45;
            chart.ChartAreas["Area"].AxisX.Interval = 300;
            // The axis title is the combination string followed directly by 'genes(+allels)', with
            // no space added.
            chart.ChartAreas["Area"].AxisX.Title = combination + "genes(+allels)";
            chart.ChartAreas["Area"].AxisY.Title = "Count";

            var colors = new System.Drawing.Color[]{ Color.Red, Color.Green, Color.Blue };

            for (int i = 0; i < combinations.ElementAt(0).Value.Length; i++)
            {
                string currentFile = filenames.ElementAt(i).ToString();
                Series currentSeries = new Series(currentFile);
  
                chart.Series.Add(currentSeries);
                chart.Series[currentFile].ChartType = SeriesChartType.Column;

                chart.Series[currentFile].Color = colors[i];

                chart.Legends.Add(currentFile);
                chart.Legends[currentFile].Docking = Docking.Bottom;
            }
        }
        /// <summary>
        /// Builds one column series per sample: series i gets one column per key, with the key as X
        /// and value[i] as Y. Example: {'CASSL': [5, 3]} with files a and b gives series a a column
        /// of 5 at CASSL and series b a column of 3. Every value array must be as long as the
        /// first, and at most three samples fit the fixed colour list.
        /// </summary>
        public void stackedCDRBarChartInt(Dictionary<string, int[]> combinedResults, List<string> filenames, Chart chart, int threshold)
        {
            chart.ChartAreas.Clear();
            chart.Titles.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();

            Title bubbleTitle = new Title("CDR3 Comparison Stacked Histogram View",
                  Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
            chart.Titles.Add(bubbleTitle);

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = true;
            chart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;
            chart.ChartAreas["Area"].AxisX.LabelStyle.Angle = -45;
            // Only every 20th category label is shown along X, slanted by 45 degrees.
            chart.ChartAreas["Area"].AxisX.Interval = 20;
            chart.ChartAreas["Area"].AxisX.Title = "CDR3 Sample Comparison";
            // The Y title includes threshold; the threshold does not filter the data in this
            // method.
            chart.ChartAreas["Area"].AxisY.Title = "Top "+ threshold + " unique clonotypes";

            var colors = new System.Drawing.Color[] { Color.Red, Color.Green, Color.Blue };

            for (int i = 0; i < combinedResults.ElementAt(0).Value.Length; i++)
            {
                string currentFile = filenames[i];
                Series currentSeries = new Series(currentFile);

                chart.Series.Add(currentSeries);
                chart.Series[currentFile].ChartType = SeriesChartType.Column;

                chart.Series[currentFile].Color = colors[i];

                chart.Legends.Add(currentFile);
                chart.Legends[currentFile].Docking = Docking.Bottom;

                for (int j = 0; j < combinedResults.Count; j++)
                {
                    currentSeries.Points.AddXY(combinedResults.ElementAt(j).Key, combinedResults.ElementAt(j).Value[i]);
                }
            }
        }
        /// <summary>
        /// Keeps only the part after the last backslash or slash. For example, "C:\\data\\s1.txt" becomes
        /// "s1.txt". Different folders holding the same file name collide as series names.
        /// </summary>
        private List<string> filenamePreprocessing(List<string> filenames)
        {
            List<string> seriesNames = new List<string>();
            foreach (string filename in filenames)
            {
                string[] names = filename.Split('\\', '/');
                seriesNames.Add(names.Last());
            }
            return seriesNames;
        }

        /// <summary>
        /// Same per-sample column layout as stackedCDRBarChartInt, but for double values. Adds a
        /// configurable title and axis titles, series named by bare file name, per-file colours and
        /// tooltips of the form 'series:key'.
        /// </summary>
        public void stackedCDRBarChart(Dictionary<string, double[]> combinedResults, List<string> filenames, 
                    Chart chart, string title, string xAxis, string yAxis, List<int> colorSelected)
        {
            chart.ChartAreas.Clear();
            chart.Titles.Clear();
            chart.Legends.Clear();
            chart.Series.Clear();

            if (title == "")
                chart.Titles.Add(new Title("Clone Comparison (CDR3-based)",
                Docking.Top, new System.Drawing.Font("Verdana", 15), Color.Black));
            else
                chart.Titles.Add(new Title(title,
                Docking.Top, new System.Drawing.Font("Verdana", 15), Color.Black));

            chart.ChartAreas.Add(new ChartArea("Area"));
            chart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            chart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = true;
            chart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;
            chart.ChartAreas["Area"].AxisX.LabelStyle.Angle = -45;
            chart.ChartAreas["Area"].AxisX.Interval =1;
            chart.ChartAreas["Area"].AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 7);
            if (xAxis == "")
                chart.ChartAreas["Area"].AxisX.Title = "CDR3 clones (AA sequence) || gene clones (IMGT arragements)";
            else
                chart.ChartAreas["Area"].AxisX.Title = xAxis;

            chart.ChartAreas["Area"].AxisX.TitleFont = new System.Drawing.Font("Verdana", 10);

            if (yAxis == "")
                chart.ChartAreas["Area"].AxisY.Title = "% of Clones in Clonotypes";
            else
                chart.ChartAreas["Area"].AxisY.Title = yAxis;

            chart.ChartAreas["Area"].AxisY.TitleFont = new System.Drawing.Font("Verdana", 10);

            // Entries not filled below stay Color.Empty; this happens for every file when
            // colorSelected is null.
            var selectedColors = new System.Drawing.Color[filenames.Count];
            // set standard colors
            var colors = new System.Drawing.Color[]{ Color.Red, Color.Green, Color.Blue,
                                                    Color.Yellow, Color.Violet, Color.YellowGreen,
                                                    Color.Tan};

            // Caller colours are used only when there is exactly one per file. Otherwise the
            // seven-entry default list is used, repeating after the seventh file.
            if (colorSelected != null)
            {
                if (filenames.Count == colorSelected.Count)
                {
                    for (int i = 0; i < colorSelected.Count; i++)
                    {
                        // Each int is a packed 32-bit ARGB value, as Color.FromArgb(int) reads it,
                        // with alpha in the top byte.
                        selectedColors[i] = System.Drawing.Color.FromArgb(colorSelected.ElementAt(i));
                    }
                }
                else
                {
                    for (int i = 0; i < filenames.Count; i++)
                    {
                        selectedColors[i] = colors[i % colors.Length];
                    }
                }
            }

            List<string> seriesNames = filenamePreprocessing(filenames);

            // The number of series comes from the length of the first value array; seriesNames and
            // selectedColors must have at least that many entries.
            for (int i = 0; i < combinedResults.ElementAt(0).Value.Length; i++)
            {
                string currentFile = seriesNames.ElementAt(i);
                Series currentSeries = new Series(currentFile);

                chart.Series.Add(currentSeries);
                chart.Series[currentFile].ChartType = SeriesChartType.Column;

                chart.Series[currentFile].Color = selectedColors[i];

                chart.Legends.Add(currentFile);
                chart.Legends[currentFile].Docking = Docking.Bottom;
                chart.Legends[currentFile].Font = new System.Drawing.Font("Verdana", 11);
                // For every key, in enumeration order, series i gets one column: X is the key text
                // and Y is the key's value at position i.
                for (int j = 0; j < combinedResults.Count; j++)
                {
                    currentSeries.Points.AddXY(combinedResults.ElementAt(j).Key, combinedResults.ElementAt(j).Value[i]);
                }
            }
            string series_name;
            int k;
            // Tooltips pair the series name with the key at the same position, for example
            // 's1.txt:key1'. k restarts for each series, matching the order in which the points
            // were added.
            foreach (var series_ in chart.Series)
            {
                series_name = series_.Name;
                k = 0;
                foreach (var dataPoint in series_.Points)
                {
                    dataPoint.ToolTip = series_name + ":" + combinedResults.ElementAt(k).Key;
                    k++;
                }
            }
        }
        /// <summary>
        /// Retitles and recolours a chart built by primerHistogramView. It needs the chart area
        /// 'Area' and the series 'Primers', because both are looked up by name. Axis titles are set
        /// as given and shown in bold 10 point Verdana.
        /// </summary>
        public void updateLegendsCharts(string title, string xLabel, string yLabel, Chart chart, System.Drawing.Color color)
        {
            chart.Titles.Clear();
            Title bubbleTitle = new Title(title,
                    Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
            chart.Titles.Add(bubbleTitle);
            chart.ChartAreas["Area"].AxisX.TitleFont = new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Bold);
            chart.ChartAreas["Area"].AxisY.TitleFont = new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Bold);
            chart.ChartAreas["Area"].AxisX.Title = xLabel;
            chart.ChartAreas["Area"].AxisY.Title = yLabel;
            chart.Series["Primers"].Color = color;          
            chart.Update();
        }
        /// <summary>
        /// Draws the primer values as one column series named 'Primers' in the given colour;
        /// updateLegendsCharts looks up that fixed name later.
        /// </summary>
        public void primerHistogramView(string[] types, double[] values, Chart sequenceChart, string title, string xAxis, string yAxis, System.Drawing.Color color)
        {
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Legends.Clear();
            sequenceChart.Titles.Clear();
            sequenceChart.Series.Clear();

            Title primerCounterTitle;
            if(title == "")
            {
                primerCounterTitle = new Title("Histogram View of Primers",
                  Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                sequenceChart.Titles.Add(primerCounterTitle);
            }
            else
            {
                primerCounterTitle = new Title(title,
                  Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                sequenceChart.Titles.Add(primerCounterTitle);
            }
     
            // chart AREA ( if more is implemented, it will not be suficient like this anymore )
            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            sequenceChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = true;
            // Interval 1 gives every primer its own X label.
            sequenceChart.ChartAreas["Area"].AxisX.Interval = 1;
            sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = true;
            sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = true;

            // The default axis titles apply only when both labels are empty.
            if (xAxis == "" && yAxis == "")
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = "primer names";
                sequenceChart.ChartAreas["Area"].AxisY.Title = "primer frequency [%]";
            }
            else
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = xAxis;
                sequenceChart.ChartAreas["Area"].AxisY.Title = yAxis;
            }              
            sequenceChart.ChartAreas["Area"].AxisX.TextOrientation = TextOrientation.Horizontal;

            // Series building
            Series series = new Series("Primers");
            sequenceChart.Series.Add(series);
            sequenceChart.Series["Primers"].ChartType = SeriesChartType.Column;
            sequenceChart.Series["Primers"].Color = color;

            sequenceChart.Series["Primers"].Points.DataBindXY(types, values);
            sequenceChart.Series["Primers"].SmartLabelStyle.Enabled = true;        
        }
        /// <summary>
        /// Keeps only the entries whose value is strictly above threshold, then draws them as lime
        /// columns in a series named filename. Example: threshold 0.5 with values 0.2, 0.5 and 3.1
        /// keeps only 3.1.
        /// </summary>
        public void simpleHistogramView(string[] typesOld, double[] valuesOld, Chart sequenceChart, string title, 
                                            string xAxis, string yAxis, string filename, double threshold)
        {
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Legends.Clear();
            sequenceChart.Titles.Clear();
            sequenceChart.Series.Clear();
            
            List<string> types = new List<string>();
            List<double> values = new List<double>();
            for (int i = 0; i < valuesOld.Length; i++)
            {
                if(valuesOld[i]> threshold)
                {
                    types.Add(typesOld[i]);
                    values.Add(valuesOld[i]);
                }
            }
            
            Title histoTitle;
            if (title == "")
            {
                histoTitle = new Title("Histogram",
                  Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                sequenceChart.Titles.Add(histoTitle);
            }
            else
            {
                histoTitle = new Title(title,
                  Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                sequenceChart.Titles.Add(histoTitle);
            }

            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            sequenceChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;

            // Here the default axis titles are used when either label is empty, and then they
            // replace both.
            if (xAxis== "" || yAxis == "")
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = "sequence type";
                sequenceChart.ChartAreas["Area"].AxisY.Title = "relative frequencies [%]";
            }
            else
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = xAxis;
                sequenceChart.ChartAreas["Area"].AxisY.Title = yAxis;
            }
            sequenceChart.ChartAreas["Area"].AxisX.TextOrientation = TextOrientation.Horizontal;

            // Series allows multiple drawing (allelecountmin, nucleotidtrimerrange, etc.)
            Series series = new Series(filename);
            sequenceChart.Series.Add(series);
            sequenceChart.Series[filename].ChartType = SeriesChartType.Column;
            sequenceChart.Series[filename].Color = Color.Lime;
            sequenceChart.Series[filename].Points.DataBindXY(types.ToArray(), values.ToArray());

            sequenceChart.Series[filename].SmartLabelStyle.Enabled = true;


            // The filtered types and values lists line up with the bound points, so index j refers
            // to the same entry in each. Columns of 0.2 or more get a visible label with the name
            // and the value rounded to 3 places plus a percent sign. Every column gets the same
            // text as a tooltip. Example: 12.34567 shows as '12.346%'.
            foreach (var series_ in sequenceChart.Series)
            {
                int j = 0;
                foreach (var dataPoint in series_.Points)
                {
                    if ((Double)dataPoint.YValues.GetValue(0) >= 0.2)
                    {
                        dataPoint.Label = types[j] + ":\n" + Math.Round(values[j], 3).ToString() + "%";
                    }
                    dataPoint.ToolTip = types[j].ToString() + ":\n" + Math.Round(values[j], 3).ToString() + "%";
                    j++;
                }
            }
        }
        /// <summary>
        /// Draws values as one series in the given colour: Column, Bar, or StackedBar for any other
        /// chartType string. The title is used as given. types must be non-empty, because the first
        /// character of its first entry is read.
        /// </summary>
        public void histogramViewDouble(string[] types, double[] values, Chart sequenceChart, 
                                        string xLabel, string yLabel, string titel, 
                                        System.Drawing.Color color, string seriesname, string chartType)
        {
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Series.Clear();

            char currentChain = types[0].ElementAt(0);

            // set title titles for different views
            sequenceChart.Titles.Clear();

            Title histTitle = new Title(titel,
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
            sequenceChart.Titles.Add(histTitle);

            // chart AREA ( if more if implemented, it will not be suficient over overhere )
            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            sequenceChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;

            if (xLabel == "" && yLabel == "")
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = "Sequence types / Genes types";
                sequenceChart.ChartAreas["Area"].AxisY.Title = "Percentage of frequencies";
            }
            else
            {
                sequenceChart.ChartAreas["Area"].AxisX.Title = xLabel;
                sequenceChart.ChartAreas["Area"].AxisY.Title = yLabel;
            }
            sequenceChart.ChartAreas["Area"].AxisX.TextOrientation = TextOrientation.Horizontal;

            // Series allows multiple drawing (allelecountmin, nucleotidtrimerrange, etc.)
            Series series = new Series(seriesname);
            sequenceChart.Series.Add(series);
            
            if(chartType== "Column")
            {
                sequenceChart.Series[seriesname].ChartType = SeriesChartType.Column;
            }
            else if (chartType == "Bar")
            {
                sequenceChart.Series[seriesname].ChartType = SeriesChartType.Bar;
            }
            else
            {
                sequenceChart.Series[seriesname].ChartType = SeriesChartType.StackedBar;
            }
            
            sequenceChart.Series[seriesname].Color = color;

            sequenceChart.Series[seriesname].Points.DataBindXY(types, values);
            sequenceChart.Series[seriesname].SmartLabelStyle.Enabled = true;

            // Points with a value of at least 0.015 get a label with the name and the value
            // rounded to 2 places, and all points get a tooltip. Example: a value of 0.0149 gets
            // only the tooltip.
            int i;
            foreach (var series_ in sequenceChart.Series)
            {
                i = 0;
                foreach (var dataPoint in series_.Points)
                {
                    if((double)dataPoint.YValues.GetValue(0) >= 0.015)
                    {
                        dataPoint.Label = types[i] + ":\n" + Math.Round(values[i],2).ToString();
                    }       
                    dataPoint.ToolTip = types[i].ToString() +":" + Math.Round(values[i], 2).ToString();
                    i++;
                }
            }
            sequenceChart.DataManipulator.InsertEmptyPoints(1, IntervalType.Number, seriesname);
        }

        /// <summary>
        /// Divides each count by totalSequences and draws the shares as a lime column series named
        /// after the first non-empty mergedata entry. Labels and tooltips still show the raw
        /// counts. Example: 9 of 600 sequences gives 0.015, which just reaches the labelling limit,
        /// so that column is labelled '&lt;type&gt;:9'.
        /// </summary>
        public void histogramView(string[] types, int[] values, Chart sequenceChart, 
                                    string xLabel, string yLabel, string titel, 
                                    string seriesname, string[] mergedata, int totalSequences)
        {
            double[] valuesNormalized = new double[values.Length];
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Titles.Clear();
            sequenceChart.Legends.Clear();
            sequenceChart.Series.Clear();

            for (int i = 0; i < values.Length; i++)
            {
                // Both operands are cast to double so the share keeps its fraction; a
                // totalSequences of 0 yields infinity or NaN instead of an exception.
                valuesNormalized[i]= ((double)values.ElementAt(i)) / ((double)totalSequences);
            }
            double maxVal = valuesNormalized.Max();

            for (int i = 0; i < mergedata.Length; i++)
            {
                // Series.Count stays 0 until the first non-empty entry, so empty entries before it
                // are skipped and every entry after it is ignored.
                if (sequenceChart.Series.Count == 0 && mergedata[i].Length != 0)
                {
                    char currentChain = types[0].ElementAt(0);

                    // set title titles for different views
                    sequenceChart.Titles.Clear();

                    Title histTitle;
                    if(titel == "")
                    {
                        histTitle = new Title("Histogram View",
                        Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                        sequenceChart.Titles.Add(histTitle);
                    }
                    else
                    {
                        histTitle = new Title(titel,
                        Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
                        sequenceChart.Titles.Add(histTitle);
                    }
                   

                    // chart AREA ( if more if implemented, it will not be suficient over overhere )
                    sequenceChart.ChartAreas.Add(new ChartArea("Area"));
                    sequenceChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
                    sequenceChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = false;
                    sequenceChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
                    sequenceChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;

                    if (xLabel == "" && yLabel == "")
                    {
                        sequenceChart.ChartAreas["Area"].AxisX.Title = "Genes";
                        sequenceChart.ChartAreas["Area"].AxisY.Title = "Count";
                    }
                    else
                    {
                        sequenceChart.ChartAreas["Area"].AxisX.Title = xLabel;
                        sequenceChart.ChartAreas["Area"].AxisY.Title = yLabel;
                    }
                    sequenceChart.ChartAreas["Area"].AxisX.TextOrientation = TextOrientation.Horizontal;

                    // Series allows multiple drawing (allelecountmin, nucleotidtrimerrange, etc.)
                    Series series = new Series(mergedata[i]);
                    sequenceChart.Series.Add(series);
                    sequenceChart.Series[mergedata[i]].ChartType = SeriesChartType.Column;

                    sequenceChart.Series[mergedata[i]].Color = Color.Lime;

                    sequenceChart.Series[mergedata[i]].Points.DataBindXY(types, valuesNormalized);
                    sequenceChart.Series[mergedata[i]].SmartLabelStyle.Enabled = true;
                }
            }
            int j;
            foreach (var series_ in sequenceChart.Series)
            {
                j = 0;
                foreach (var dataPoint in series_.Points)
                {
                    // The label limit is checked against the normalised share, where 0.015 means
                    // 1.5% of totalSequences, while the text shows the raw count from values.
                    if ((Double)dataPoint.YValues.GetValue(0) >= 0.015)
                    {
                        dataPoint.Label = types[j] + ":" + values[j].ToString();
                    }

                    dataPoint.ToolTip = types[j].ToString() + ":" + values[j].ToString();
                    j++;
                }
            }
            sequenceChart.DataManipulator.InsertEmptyPoints(1, IntervalType.Number, mergedata[0]);
            sequenceChart.Update();
        }

        /// <summary>
        /// Joins the first two entries as 'first, second', or returns only the first when the
        /// second is null; mergedata needs at least two entries in either case.
        /// </summary>
        private string buildSeriesNames(string[] mergedata)
        {
            string names = "";
            if (mergedata[1] == null)
            {
                names = mergedata[0];
            }
            else
            {
                names = mergedata[0] + ", " + mergedata[1];
            }
            return names;
        }
        /// <summary>
        /// Appends each value in parentheses to its type, for example 'IGHV1' with 12.5 gives
        /// 'IGHV1(12.5)'. values must be at least as long as types, and the number is formatted
        /// with the current culture.
        /// </summary>
        private string[] refactorTags(string[] types, double[] values)
        {
            string[] newTypes = new string[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                newTypes[i] = types[i] + "(" + values[i] + ")";
            }
            return newTypes;
        }

        /// <summary>
        /// pie or doughnut chart of the sequence types
        /// </summary>
        /// <param name="tit">chart title</param>
        /// <param name="types"></param>
        /// <param name="values"></param>
        /// <param name="sequenceChart"></param>
        /// <param name="chartType">"Pie" or "Doughnut"</param>
        /// <param name="saveIt">save the chart as png</param>
        public void pieChartSequenceView(string tit, string[] types, double[] values, Chart sequenceChart, string chartType, bool saveIt = false)
        {
            // Replaces the title, area and series with one series named 'Data', bound from types
            // and values by index. Each slice is labelled outside the chart with its name and its
            // value rounded to 2 places plus a percent sign, joined to the slice by a black line.
            sequenceChart.Titles.Clear();
            sequenceChart.ChartAreas.Clear();
            sequenceChart.Series.Clear();

            Title pieTitle = new Title(tit,
                Docking.Top, new System.Drawing.Font("Verdana", 13), Color.Black);
            sequenceChart.Titles.Add(pieTitle);

            string[] tags = refactorTags(types, values);

            sequenceChart.ChartAreas.Add(new ChartArea("Area"));
            sequenceChart.Series.Add(new Series("Data"));

            // Any chartType other than 'Pie' or 'Doughnut' leaves the series at its default chart
            // type.
            if (chartType == "Pie")
            {
                sequenceChart.Series["Data"].ChartType = SeriesChartType.Pie;
            }
            else if (chartType == "Doughnut")
            {
                sequenceChart.Series["Data"].ChartType = SeriesChartType.Doughnut;
            }

            sequenceChart.Series["Data"]["PieLabelStyle"] = "Outside";
            sequenceChart.Series["Data"]["PieLineColor"] = "Black";
            sequenceChart.Series["Data"].Points.DataBindXY(types, values);
            // The area is renamed after setup, so a later lookup of ChartAreas['Area'] on this
            // chart fails until a method clears the areas and adds 'Area' again.
            sequenceChart.ChartAreas["Area"].Name = "Pie Chart";

            foreach (var series_ in sequenceChart.Series)
            {
                int j = 0;
                foreach (var dataPoint in series_.Points)
                {
                    dataPoint.Label = types[j] + ":\n" + Math.Round(values[j], 2).ToString() + "%";
                    j++;
                }
            }

            if (saveIt)
            {
                // The file name is fixed, so each saved pie chart overwrites the previous one.
                sequenceChart.SaveImage(util.path + "\\results\\pie_chart.png", ChartImageFormat.Png);
            }
        }

        /// <summary>
        /// adds a second file as column series to an existing histogram
        /// </summary>
        /// <param name="types"></param>
        /// <param name="values"></param>
        /// <param name="vdjChart"></param>
        public void histogramViewComp(string[] types, int[] values, Chart vdjChart)
        {
            // Adds a second column series, 'File 2', to a chart that already has the area 'Area'
            // and, for the last step, a series named 'File 1'. It does not clear the chart first.
            vdjChart.ChartAreas["Area"].Area3DStyle.Enable3D = false;
            vdjChart.ChartAreas["Area"].AxisX.LabelStyle.Enabled = false;
            vdjChart.ChartAreas["Area"].AxisX.MajorGrid.Enabled = false;
            vdjChart.ChartAreas["Area"].AxisX.MinorGrid.Enabled = false;

            vdjChart.Series.Add(new Series("File 2"));
            vdjChart.Series["File 2"].ChartType = SeriesChartType.Column;
            vdjChart.Series["File 2"].Points.DataBindXY(types, values);
            vdjChart.Series["File 2"].SmartLabelStyle.Enabled = false;
            vdjChart.Series["File 2"].LabelAngle = -45;
            vdjChart.Legends.Add("File 2");

            // The loop also visits the earlier series and indexes types and values by position for
            // their points too, so both arrays must cover the longest series. Points with a value
            // of at least 2000 get a 'type:value' tooltip and a red marker colour.
            foreach (var series_ in vdjChart.Series)
            {
                int j = 0;
                foreach (var dataPoint in series_.Points)
                {
                    if ((Double)dataPoint.YValues.GetValue(0) >= 2000)
                    {
                        dataPoint.ToolTip = types[j] + ":" + values[j];
                        dataPoint.MarkerColor = Color.Red;
                    }
                    j++;
                }
            }
            // The series argument is a comma-separated list, so series named 'File 1' and 'File 2'
            // must both exist. Each gets empty points at its missing whole X positions.
            vdjChart.DataManipulator.InsertEmptyPoints(1, IntervalType.Number, "File 1, File 2");
        }

        /// <summary>
        /// color gradients for the heat map (blue to red and white to black)
        /// </summary>
        public static class ColorGradient
        {
            /// <summary>
            /// Both gradient lists hold exactly this many colours, the range that GetDataPointColor
            /// maps into.
            /// </summary>
            private const int shades = 256;
            private static List<System.Drawing.Color> colors;
            private static ReadOnlyCollection<System.Drawing.Color> readOnlyColors;
            private static List<System.Drawing.Color> grayscaledColors;
            private static ReadOnlyCollection<System.Drawing.Color> readOnlyGrayScaledColors;

            /// <summary>
            /// The read-only wrapper is built on first use. The static constructor has filled the
            /// list before any getter runs, and the wrapper stops callers from changing the shared
            /// gradient.
            /// </summary>
            public static IList<System.Drawing.Color> Colors
            {
                get
                {
                    if (readOnlyColors == null)
                        readOnlyColors = colors.AsReadOnly();
                    return readOnlyColors;
                }
            }

            public static IList<System.Drawing.Color> GrayscaledColors
            {
                get
                {
                    if (readOnlyGrayScaledColors == null)
                        readOnlyGrayScaledColors = grayscaledColors.AsReadOnly();
                    return readOnlyGrayScaledColors;
                }
            }

            /// <summary>
            /// Fills both 256-entry gradients once, before the class is first used.
            /// </summary>
            static ColorGradient()
            {
                colors = new List<System.Drawing.Color>();
                grayscaledColors = new List<System.Drawing.Color>();

                // stepFactor 4 splits the 256 entries into four bands of 64: i * 4 / 256 picks the
                // band (0 to 3), and i * 4 % 256 gives the shade 0, 4, ... 252 within it. Band 0
                // runs blue to cyan, 1 cyan to green, 2 green to yellow and 3 yellow to red.
                // Example: i = 70 gives band 280 / 256 = 1 and shade 24, so the colour is (0, 255,
                // 231).
                int stepFactor = 4;
                int shade;
                for (int i = 0; i < shades; i++)
                {
                    shade = i * stepFactor % shades;
                    switch (i * stepFactor / shades)
                    {
                        case 0:
                            colors.Add(Color.FromArgb(0, shade, 255));
                            break;
                        case 1:
                            colors.Add(Color.FromArgb(0, 255, 255 - shade));
                            break;
                        case 2:
                            colors.Add(Color.FromArgb(shade, 255, 0));
                            break;
                        case 3:
                            colors.Add(Color.FromArgb(255, 255 - shade, 0));
                            break;
                    }
                }

                // The grayscale runs from white at index 0 to black at 255, so larger values draw
                // darker in grayscale heatmaps.
                for (int i = 0; i < shades; i++)
                    grayscaledColors.Add(Color.FromArgb(255 - i, 255 - i, 255 - i));
            }
        }
    }
}
