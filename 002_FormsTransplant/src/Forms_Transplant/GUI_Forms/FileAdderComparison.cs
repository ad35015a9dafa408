using System.Windows.Forms;
using Analyzer.Sequence_Detail_Analyzer;

namespace Forms_Transplant.GUI_Forms
{
    public class FileAdderComparison : Form
    {
        public GenAllelInfo vdjInfoParser;
        public string filename;

        public FileAdderComparison(string functionality, string gen, string combination)
        {
        }
    }
}
