using System;
using System.Collections.Generic;

namespace Analyzer.Datatypes
{
    /// <summary>
    /// A pinned diversity analysis: the curve of distinct clonotypes against the sequences read and
    /// its fit y = a(1 - e^(-bx)) + kx, all a reopened view needs to redraw it.
    /// </summary>
    [Serializable]
    public class DiversityDetails
    {
        public string clonotype { get; set; }
        public string functionality { get; set; }
        public string filename { get; set; }

        public List<double> xValues { get; set; }
        public List<double> yValues { get; set; }
        /// <summary>
        /// The fitted value at each x.
        /// </summary>
        public List<double> estimatedValues { get; set; }

        public double a { get; set; }
        public double b { get; set; }
        public double k { get; set; }
        /// <summary>
        /// Mean squared error of the fit.
        /// </summary>
        public double quality { get; set; }
    }
}
