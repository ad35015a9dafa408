using System;
using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// Chart label settings: the title and the x axis label. Both are empty until OK sets them,
    /// and a chart method given an empty title draws its own default title.
    /// </summary>
    public partial class Graphical_Settings : Form {
        public string title = "";
        public string xAxisLabel = "";

        public Graphical_Settings() {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e) {
            title = titleTextBox.Text;
            xAxisLabel = xAxisTextBox.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
