using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    public class DiversityReducedDisplay : UserControl
    {

        public DiversityReducedDisplay(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
        }

        public DiversityReducedDisplay(DiversityDetails content, ProblemWindow problem)
        {
        }
    }
}
