using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace Chart3DControlTest.Utility
{
    /// <summary>
    /// The 3D histogram's input: one point per combination (X and Y the positions of its two
    /// genes, Z its count), the axis labels, the gene positions and the chart labels.
    /// </summary>
    public class TransformationPoints
    {
        public List<Point3D> dataPoints = new List<Point3D>();
        public List<string> xAxisLabels = new List<string>();
        public List<string> yAxisLabels = new List<string>();
        public Dictionary<string, int> genesDictionary = new Dictionary<string, int>();
        public string xLabel;
        public string yLabel;
        public string title;
    }
}
