using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    public class GraphicAnalyzer : UserControl
    {
        public Button colorButton = new Button();
        public Button pinButton = new Button();
        public Button loadButton = new Button();
        public TextBox colorTextbox = new TextBox();
        public TextBox commentTextbox = new TextBox();
        public TextBox titleTextbox = new TextBox();
        public TextBox xAxisTextBox = new TextBox();
        public TextBox yAxisTextbox = new TextBox();
        public ListBox functionalityListBox = new ListBox();
        public ListBox geneUsageListbox = new ListBox();
        public CheckBox includeAllelsCheckBox = new CheckBox();
        public ComboBox chartComboBox = new ComboBox();

        public GraphicAnalyzer(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
        }

        public GraphicAnalyzer(BasicsVisualizer content, ProblemWindow problem)
        {
        }
    }
}
