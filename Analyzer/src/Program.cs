/*
 * Entry point: passes the first command-line argument, true and "TRB" to LoadIMGTFiles, then runs
 * SequenceAnalyzer on that loader.
 */
using Analyzer.Sequence_Detail_Analyzer;
using Importer;

namespace Analyzer
{
    class Program
    {
        static void Main(string[] args)
        {
            LoadIMGTFiles loader = new LoadIMGTFiles(args[0], true, "TRB");
            new SequenceAnalyzer(loader, true, "CDR1", "clone", "PRODUCTIVE");
        }
    }
}
