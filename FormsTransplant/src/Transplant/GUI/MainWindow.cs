using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Analyzer;
using Forms_Transplant.GUI_Forms;
using Transplant.GUI.GUI_Forms;

namespace Transplant.GUI {
    /// <summary>
    /// The MDI main window. It owns the file importer, so the analysis windows the importer opens
    /// become its children.
    /// </summary>
    public partial class MainWindow : Form {
        public MainWindow() {
            InitializeComponent();

            // The output folder is read from FilePath.txt; a missing file points it at Imex in the
            // user's documents, and the folders the analyses write to are made if missing.
            if (!File.Exists(Utilities.settingsFile)) {
                Directory.CreateDirectory(Path.GetDirectoryName(Utilities.settingsFile));
                File.WriteAllText(Utilities.settingsFile, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Imex") + Path.DirectorySeparatorChar + Environment.NewLine);
            }
            Utilities util = new Utilities();
            util.setFolderStructure(util.path);
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e) {
            FileImporter importer = new FileImporter();
            importer.Show(this);
        }

        private void comparerToolStripMenuItem_Click(object sender, EventArgs e) {
            MultiClonalityComparer comparer = new MultiClonalityComparer();
            comparer.MdiParent = this;
            comparer.Show();
        }

        /// <summary>
        /// Downloads the V, D and J gene tables of each receptor type the program offers into the
        /// output's current folder, where the V(D)J views and the comparer read them.
        /// </summary>
        private void updateGeneListsToolStripMenuItem_Click(object sender, EventArgs e) {
            List<string> groups = new List<string>();
            foreach (string receptor in Enum.GetNames(typeof(ComparerParameters.Receptor))) {
                groups.Add(receptor + "V");
                groups.Add(receptor + "D");
                groups.Add(receptor + "J");
            }
            string message = "The IMGT gene lists are updated.";
            this.Cursor = Cursors.WaitCursor;
            try {
                new GeneAllelDownload(groups, new Utilities().path + "current" + Path.DirectorySeparatorChar);
            }
            catch (WebException ex) {
                message = "The IMGT gene table server cannot be reached: " + ex.Message;
            }
            finally {
                this.Cursor = Cursors.Default;
            }
            MessageBox.Show(message, "Update IMGT Gene Lists");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
