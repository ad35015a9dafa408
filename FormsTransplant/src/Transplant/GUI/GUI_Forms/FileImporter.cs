/*
 * Lets the user pick a compressed archive, list its entries, preview one entry and open an
 * analysis window for the archive. The "..." button builds a LoadIMGTFiles for the chosen file and
 * fills the checklist with its entry names. Preview reads the first checked entry through that
 * loader. Load Analysis copies the patient ID, description, gene type and threshold into the
 * loader, then builds a ProblemWindow from it. The settings window's values are read both when a
 * file is chosen and when the analysis is loaded, so the user can change them in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Forms_Transplant.GUI_Forms;
using Importer;

namespace Transplant.GUI.GUI_Forms {
    public partial class FileImporter : Form {
        
        /// <summary>
        /// Null until a file is chosen, which Load Analysis checks before anything else.
        /// </summary>
        private LoadIMGTFiles loader;
        public ParameterSettingGUI paramWindow;
        private string dataTypInfo;
        private int threshold;
        public string dataTypInformation { get { return dataTypInfo; } set { dataTypInfo = value; } }
        public int wellThreshold { get { return threshold; } set { threshold = value; } }
        public int counter = 0;
        public FileImporter() {
            {
                this.InitializeComponent();
                // One settings window lives as long as this dialog, so values entered in it are
                // still there when a file is chosen or the analysis is loaded.
                paramWindow = new ParameterSettingGUI();
            }
        }
        
        private void loadAnalysisButton_Click(object sender, EventArgs e) {
            if (loader == null) {
                MessageBox.Show("Please choose an IMGT archive first!", "Warning");
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            // The patient ID is the last segment of the path, split on either separator, with the
            // extension kept: "C:\data/P12.zip" gives "P12.zip".
            string[] pathParts = pathTextBox.Text.Split('\\', '/');
            string patientID = pathParts.Last();
            bool gapped = false;
            if (paramWindow.paramSetter.GappedSequences) {
                gapped = true;
            }
            // The archive is read again when the gapped choice changed after it was chosen.
            if ((gapped ? loader.gappedAAData : loader.ungappedAAData) == null) {
                loader = new LoadIMGTFiles(loader.fileName, gapped);
            }
            loader.patientID = patientID;
            loader.dataInformation = this.dataInformationTextBox.Text;
            loader.receptorCell = paramWindow.paramSetter.GeneTyp;

            // A zero threshold leaves the loader's own wellThreshold as it was; only a nonzero
            // setting is copied into the loader.
            if (paramWindow.paramSetter.Threshold != 0) {
                loader.wellThreshold = paramWindow.paramSetter.Threshold;
            }
            else {
                this.wellThreshold = 0;
            }

            // The analysis window checks the loader's threshold when it is built.
            ProblemWindow problemWindow = new ProblemWindow(loader, gapped);
            this.dataTypInformation = this.dataInformationTextBox.Text;
            // Parenting to this dialog's owner keeps the analysis window in the owner's MDI area
            // after this dialog closes. A data set the user declined at the threshold prompt is
            // not shown.
            if (problemWindow.loadAnalysis) {
                problemWindow.MdiParent = this.Owner;
                problemWindow.Show();
            }
            // The title is set even when the window was not shown. Without a description it is
            // "IMEX Workbench " plus counter, and counter starts at 0 for each new FileImporter,
            // so the first title is "IMEX Workbench 0".
            if (dataInformationTextBox.Text != "") {
                problemWindow.Text = dataInformationTextBox.Text;
            }
            else {
                problemWindow.Text = "IMEX Workbench " + counter;
            }

            counter++;
            this.Close();
            this.Cursor = Cursors.Default;
        }

        public void pathSetButton_Click(object sender, EventArgs e) {
            bool gapped = false;
            if (paramWindow.paramSetter.GappedSequences) {
                gapped = true;
                    
            }

            openFileDialog1.Filter = "Compressed Files (*.zip, *.tar; *.gz)|*.zip;*.tar;*.gz;)";
            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK) {
                this.previewTextbox.Text = "";


                this.checkIMGTListBox.Items.Clear();
                // Each new selection replaces the loader. The gapped flag is taken from the
                // parameter settings at this moment; Load Analysis reads the archive again when
                // the flag changed since.
                this.loader = new LoadIMGTFiles(openFileDialog1.FileName, gapped);

                // Entry names are added in the order the loader returns them, and their text is
                // later passed back to the loader for previews.
                List<string> entryNames = loader.extractCompressedFileIonic(loader.fileName);
                foreach (string entryName in entryNames) {
                    this.checkIMGTListBox.Items.Add(entryName);
                }

                this.pathTextBox.Text = openFileDialog1.FileName;





            }
        }

        private void loadDataButton_Click(object sender, EventArgs e) {
            this.previewTextbox.Text = "";
            if (this.checkIMGTListBox.CheckedItems.Count != 0) {
                // Checklist items exist only after a file was chosen, so loader is set here. The
                // ItemCheck handler keeps at most one item checked, so index 0 is the user's
                // choice.
                this.previewTextbox.Text = (loader.extractLinesSelectedFile(checkIMGTListBox.CheckedItems[0].ToString()) + ".......[For more details, please open in an Editor!]");
            }
        }

        private void checkIMGTListBox_ItemCheck(object sender, ItemCheckEventArgs e) {
            // ItemCheck fires before the new state is applied. Unchecking the other items raises
            // ItemCheck again with NewValue Unchecked, which this branch ignores, so the loop does
            // not recurse.
            if (e.NewValue == CheckState.Checked) {
                for(int h = 0; h < this.checkIMGTListBox.Items.Count; h++) {
                    if (e.Index != h) {
                        this.checkIMGTListBox.SetItemChecked(h, false);
                    }
                }
            }
        }

        private void settingButton_Click(object sender, EventArgs e) {
            paramWindow.ShowDialog(this);
        }

    }
}
