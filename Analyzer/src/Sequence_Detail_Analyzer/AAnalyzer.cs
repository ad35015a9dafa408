/*
 * Declares AAnalyzer, a public class with no members yet.
 */
namespace Analyzer.Sequence_Detail_Analyzer
{
    public class AAnalyzer
    {
    }
}
