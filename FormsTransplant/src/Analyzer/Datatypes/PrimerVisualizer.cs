using System;
using System.Drawing;

namespace Analyzer.Datatypes
{
    /// <summary>
    /// A primer histogram: the primers and their shares in percent, and the labels and colour the
    /// chart was updated with.
    /// </summary>
    [Serializable]
    public class PrimerVisualizer
    {
        public string[] primerNames;
        public double[] frequencies;
        /// <summary>
        /// Null until the chart was updated; the chart then keeps its default labels.
        /// </summary>
        public string title;
        public string xAxis;
        public string yAxis;
        public Color color = Color.SteelBlue;
    }
}
