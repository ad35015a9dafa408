using Analyzer.Sequence_Detail_Analyzer;
using Importer;

namespace Analyzer
{
    class Program
    {
        static void Main(string[] args)
        {
            // Expects the export path as the first argument; with no arguments args[0] throws.
            LoadIMGTFiles laod = new LoadIMGTFiles(args[0], true, "TRB");
            SequenceAnalyzer sequenceAnalyzer = new SequenceAnalyzer(laod, true, "CDR1", "clone", "PRODUCTIVE");
        }
    }
}
