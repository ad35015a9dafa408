namespace Analyzer.Sequence_Detail_Analyzer
{
    /// <summary>
    /// Hands the analyzer of one IMGT set to the detail views.
    /// </summary>
    public class DetailAnalysis
    {
        public SequenceAnalyzer analyzer;

        public DetailAnalysis(SequenceAnalyzer analyzer)
        {
            this.analyzer = analyzer;
        }
    }
}
