using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    public class PrimerView : UserControl
    {
        public Button pinAnalysisButton = new Button();
        public Button startPrimerAnalysis = new Button();
        public Button loadPrimerFileButton = new Button();

        public PrimerView(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
        }

        public PrimerView(PrimerDetails content, ProblemWindow problem)
        {
        }
    }
}
