using System;
using System.Windows.Forms;
using Importer;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// The import settings dialog. paramSetter holds the defaults from the start, so the importer
    /// can read it before the dialog was ever shown; OK writes the choices into it.
    /// </summary>
    public partial class ParameterSettingGUI : Form {
        public ParameterSettings paramSetter = new ParameterSettings(0, "TRB", false, true, true);

        public ParameterSettingGUI() {
            InitializeComponent();
            receptorComboBox.SelectedItem = paramSetter.GeneTyp;
        }

        private void okButton_Click(object sender, EventArgs e) {
            paramSetter.Threshold = (int)thresholdNumericUpDown.Value;
            paramSetter.GappedSequences = gappedCheckBox.Checked;
            paramSetter.GeneTyp = receptorComboBox.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
