using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms
{
    public class Graphical_Settings : Form
    {
        public string title = "";
        public string xAxisLabel = "";
    }
}
