using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    public class ClonalityReducedDisplay : UserControl
    {

        public ClonalityReducedDisplay(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
        }

        public ClonalityReducedDisplay(CloneDetail content, ProblemWindow problem)
        {
        }
    }
}
