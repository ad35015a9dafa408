using System;

namespace Analyzer.Datatypes
{
    /// <summary>
    /// A pinned clone analysis: the selection it was made with and its clonotypes with their
    /// counts, most frequent first, so ClonalityReducedDisplay can show it again without the
    /// analyzer.
    /// </summary>
    [Serializable]
    public class CloneDetail
    {
        public string clonotype { get; set; }
        public string functionality { get; set; }
        public int topClones { get; set; }
        public string[] clonotypes { get; set; }
        public int[] counts { get; set; }
        public int totalClones { get; set; }
    }
}
