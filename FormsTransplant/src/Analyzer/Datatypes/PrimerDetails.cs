using System;
using System.Collections.Generic;

namespace Analyzer.Datatypes
{
    /// <summary>
    /// A primer analysis: the primers of one primer file and, once the analysis ran, for each
    /// primer the number and the share in percent of the set's sequences that contain it.
    /// </summary>
    [Serializable]
    public class PrimerDetails
    {
        public string primerFile;
        public List<string> primerNames = new List<string>();
        public List<string> primerSequences = new List<string>();
        /// <summary>
        /// Null until the analysis ran; index-aligned with primerNames.
        /// </summary>
        public int[] counts;
        public double[] shares;
    }
}
