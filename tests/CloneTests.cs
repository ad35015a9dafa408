/*
 * Checks the clone-count screen through its private controls, which it reads and drives via the Ui
 * helpers. One test imports a sample into the main window, runs two analyses, pins the result and
 * reopens it from the problem tree. A theory builds the screen straight from a loader and counts
 * each remaining clonotype kind. Rows flattens the list view so a whole table can be compared as
 * strings.
 */
using System.Linq;
using System.Windows.Forms;
using Analyzer.Sequence_Detail_Analyzer;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.Views;
using Importer;
using Transplant.GUI;
using Xunit;

namespace Tests
{
    public class CloneTests
    {
        /// <summary>
        /// Each row becomes its sub-item texts joined by single spaces, for example "CASSLGQAYEQYF
        /// 2 66.67" for clonotype, count and percentage.
        /// </summary>
        private static string[] Rows(ClonalityReducedDisplay view)
        {
            return Ui.Field<ListView>(view, "cloneListView").Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).ToArray();
        }

        /// <summary>
        /// The clonotype and functionality combos must be set before the analyse click, because the
        /// click reads them.
        /// </summary>
        private static string[] Analyse(ClonalityReducedDisplay view, string clonotype, string functionality)
        {
            Ui.Field<ComboBox>(view, "clonotypeComboBox").SelectedItem = clonotype;
            Ui.Field<ComboBox>(view, "functionalityComboBox").SelectedItem = functionality;
            Ui.Click(view, "analyseButton");
            return Rows(view);
        }

        [Fact]
        public void Clone_analysis_counts_CDR3_and_VJ_clonotypes_pins_and_reopens()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = ScreenTests.Import(main, TestArchive.Sample("clones"));
                ClonalityReducedDisplay view = ScreenTests.NewAnalysis<ClonalityReducedDisplay>(problem, "cloneButton");

                // Percentages are shares of the counted sequences: 2 of 3 productive gives 66.67
                // and 1 of 3 gives 33.33.
                Assert.Equal(new[] { "CASSLGQAYEQYF 2 66.67", "CASSPDRGNTEAFF 1 33.33" }, Analyse(view, "CDR3", "productive"));
                // With all functionalities there are five sequences, so 2 gives 40 and each single
                // gives 20.
                Assert.Equal(new[] { "V20-1 J2-1 2 40", "V5-1 J1-1 1 20", "V5-1 J2-1 1 20", "V20-1 J1-1 1 20" }, Analyse(view, "VJ", "all"));
                Assert.Equal("Clonotypes: 4    Clones: 5", Ui.Field<Label>(view, "summaryLabel").Text);
                // The chart is expected to hold one point per clonotype row, four here.
                Assert.Equal(4, Ui.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(view, "cloneChart").Series["Clones"].Points.Count);

                Ui.Click(view, "pinButton");
                TreeView tree = Ui.Field<TreeView>(problem, "treeView1");
                // The pinned result is expected as the only child of the third node under the
                // root's last child.
                TreeNode pinned = tree.Nodes[0].LastNode.Nodes[2].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Clone Analysis Results", pinned.Parent.Text);
                ClonalityReducedDisplay reopened = ScreenTests.Reopen<ClonalityReducedDisplay>(problem, pinned);
                Assert.NotSame(view, reopened);
                Assert.Equal(Rows(view), Rows(reopened));
                Assert.Equal("VJ", Ui.Field<ComboBox>(reopened, "clonotypeComboBox").SelectedItem);
                // A reopened result is read-only, so analysis, pinning and the clonotype choice
                // are all disabled.
                Assert.False(Ui.Field<Button>(reopened, "analyseButton").Enabled || Ui.Field<Button>(reopened, "pinButton").Enabled || Ui.Field<ComboBox>(reopened, "clonotypeComboBox").Enabled);
            }
        }

        /// <summary>
        /// The other clonotype kinds, the ungapped amino acid table, and the functionality strings
        /// of the branches that lower-case them.
        /// </summary>
        [Theory]
        [InlineData("CDR1", "all", false, new[] { "SGHNS 5 100" })]
        [InlineData("Nucleotide sequence", "productive", true, new[] { "ntcasslgqayeqyf 2 66.67", "ntcasspdrgnteaff 1 33.33" })]
        [InlineData("VJ", "unproductive", true, new[] { "V5-1 J2-1 1 100" })]
        public void Each_clonotype_kind_counts_from_its_table(string clonotype, string functionality, bool gapped, string[] expected)
        {
            // The value is discarded, so this line only runs the Output getter before the loader
            // is built.
            TestArchive.Output.ToString();
            LoadIMGTFiles loader = new LoadIMGTFiles(TestArchive.Sample("kinds"), gapped);
            loader.patientID = "kinds.zip";
            // The screen is built without a main window or problem window, with null as its second
            // argument.
            ClonalityReducedDisplay view = new ClonalityReducedDisplay(new SequenceAnalyzer(loader, gapped), null);
            Assert.Equal(expected, Analyse(view, clonotype, functionality));
        }
    }
}
