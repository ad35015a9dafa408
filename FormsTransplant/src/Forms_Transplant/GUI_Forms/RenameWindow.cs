using System;
using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// Asks for a new name; newname holds it once the dialog returns OK.
    /// </summary>
    public partial class RenameWindow : Form {
        public string newname;

        public RenameWindow() {
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e) {
            newname = nameTextBox.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
