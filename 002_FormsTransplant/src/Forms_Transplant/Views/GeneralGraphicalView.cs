using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    public class GeneralGraphicalView : UserControl
    {
        public TextBox titleTextBox = new TextBox();
        public TextBox xAxisTextBox = new TextBox();
        public TextBox yAxisTextbox = new TextBox();
        public Button colorButton = new Button();
        public Button pinButton = new Button();
        public Button updateButton = new Button();

        public GeneralGraphicalView(PrimerVisualizer content, ProblemWindow problem)
        {
        }
    }
}
