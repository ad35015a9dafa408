using System;
using System.Drawing;

namespace Analyzer.Datatypes
{
    /// <summary>
    /// A pinned sequence chart: the drawn labels and values with the chart type and its labelling,
    /// and the choice it was drawn from, so GraphicAnalyzer redraws it without the analyzer.
    /// </summary>
    [Serializable]
    public class BasicsVisualizer
    {
        /// <summary>
        /// Functionality classes or gene (allele) names, paired by index with their percentages.
        /// </summary>
        public string[] types { get; set; }
        public double[] values { get; set; }

        /// <summary>
        /// The chosen functionality classes, or null when a gene usage ("V", "D" or "J") was
        /// charted; alleles tells gene from allele level.
        /// </summary>
        public string[] functionalities { get; set; }
        public string gene { get; set; }
        public bool alleles { get; set; }

        /// <summary>
        /// "Pie", "Doughnut", "Column" or "Bar".
        /// </summary>
        public string chartType { get; set; }
        public string seriesName { get; set; }
        public string title { get; set; }
        public string xLabel { get; set; }
        public string yLabel { get; set; }
        public Color color { get; set; }
        public string comment { get; set; }
    }
}
