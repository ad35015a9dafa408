using System.Collections.Generic;
using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms
{
    public class TableView : Form
    {
        public TableView(Dictionary<string, int> combinations, string combination, int totalSequences)
        {
        }
    }
}
