using System;
using System.IO;
using System.Windows.Forms;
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

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
