using System.Collections.Generic;
using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms
{
    public class XAxisGenOrdering : Form
    {
        public bool ascending;
        public bool descending;

        public XAxisGenOrdering(Dictionary<string, int> combinations)
        {
        }
    }
}
