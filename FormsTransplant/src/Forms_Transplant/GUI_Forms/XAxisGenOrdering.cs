using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// Lets the user choose the order of the histogram's x axis: as listed, by ascending or by
    /// descending count. The list shows the combinations in the chosen order; OK sets ascending
    /// or descending (neither for "as listed").
    /// </summary>
    public partial class XAxisGenOrdering : Form {
        public bool ascending;
        public bool descending;
        private Dictionary<string, int> combinations;

        public XAxisGenOrdering(Dictionary<string, int> combinations) {
            InitializeComponent();
            this.combinations = combinations;
            showOrder();
        }

        private void showOrder() {
            IEnumerable<KeyValuePair<string, int>> ordered = combinations;
            if (ascendingRadioButton.Checked) {
                ordered = combinations.OrderBy(pair => pair.Value);
            }
            else if (descendingRadioButton.Checked) {
                ordered = combinations.OrderByDescending(pair => pair.Value);
            }
            orderListBox.Items.Clear();
            foreach (var pair in ordered) {
                orderListBox.Items.Add(pair.Key + ": " + pair.Value);
            }
        }

        private void orderRadioButton_CheckedChanged(object sender, EventArgs e) {
            showOrder();
        }

        private void okButton_Click(object sender, EventArgs e) {
            ascending = ascendingRadioButton.Checked;
            descending = descendingRadioButton.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
