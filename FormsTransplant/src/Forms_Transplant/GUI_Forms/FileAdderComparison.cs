using System;
using System.IO;
using System.Windows.Forms;
using Analyzer.Sequence_Detail_Analyzer;
using Importer;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// Picks a second archive and counts its V(D)J combinations for the functionality, gene or
    /// allele level and combination of the chart it is compared with. After OK, vdjInfoParser
    /// holds the counts and filename the archive's file name.
    /// </summary>
    public partial class FileAdderComparison : Form {
        public GenAllelInfo vdjInfoParser;
        public string filename;
        private string functionality;
        private string gen;
        private string combination;

        public FileAdderComparison(string functionality, string gen, string combination) {
            InitializeComponent();
            this.functionality = functionality;
            this.gen = gen;
            this.combination = combination;
        }

        private void browseButton_Click(object sender, EventArgs e) {
            openFileDialog1.Filter = "Compressed Files (*.zip, *.tar; *.gz)|*.zip;*.tar;*.gz;)";
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                pathTextBox.Text = openFileDialog1.FileName;
            }
        }

        private void okButton_Click(object sender, EventArgs e) {
            if (!File.Exists(pathTextBox.Text)) {
                MessageBox.Show("Please choose an IMGT archive!", "Warning");
                return;
            }
            LoadIMGTFiles loader = new LoadIMGTFiles(pathTextBox.Text, true);
            vdjInfoParser = new GenAllelInfo(loader.mySequenceData, functionality, gen, combination, false);
            filename = Path.GetFileName(pathTextBox.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
