/*
 * Checks the diversity screen, which plots the running count of distinct clonotypes over the
 * sequences in file order and fits a model curve to it. One test runs the screen inside the main
 * window, compares the fit with an unfitted Solution, and pins and reopens the result. A theory
 * drives the screen on a small archive with each clonotype kind and functionality. Curve reads the
 * plotted Y values so a whole curve can be compared as one string.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Analyzer.Datatypes;
using Analyzer.Evolution_Strategy;
using Analyzer.Sequence_Detail_Analyzer;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.Views;
using Importer;
using Transplant.GUI;
using Xunit;

namespace Tests
{
    public class DiversityTests
    {
        /// <summary>
        /// Returns an empty string when the chart has no series, which is how a refused analysis
        /// shows.
        /// </summary>
        private static string Curve(DiversityReducedDisplay view)
        {
            Chart chart = Ui.Field<Chart>(view, "diversityChart");
            return chart.Series.Count == 0 ? "" : string.Join(" ", chart.Series["original diversity curve"].Points.Select(p => p.YValues[0]));
        }

        [Fact]
        public void Diversity_analysis_fits_the_curve_pins_and_reopens()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = ScreenTests.Import(main, TestArchive.Sample("diversity.run"));
                DiversityReducedDisplay view = ScreenTests.NewAnalysis<DiversityReducedDisplay>(problem, "diversityButton");
                Ui.Click(view, "startButton");

                // CDR3 of all sequences in file order: A, A, B, C, D.
                Assert.Equal("1 1 2 3 4", Curve(view));
                // The fitted details are read from the private content field and replayed against
                // a fresh Solution evaluated on the same points. The fit must score a lower
                // quality than that starting guess.
                DiversityDetails fit = Ui.Field<DiversityDetails>(view, "content");
                Solution guess = new Solution();
                guess.Evaluate(new Problem(fit.xValues, fit.yValues));
                Assert.True(fit.quality < guess.quality);
                Chart chart = Ui.Field<Chart>(view, "diversityChart");
                // The estimated series shows the fit's values rounded to two decimals, and the "a"
                // series repeats the parameter rounded to four.
                Assert.Equal(fit.estimatedValues.Select(y => System.Math.Round(y, 2)), chart.Series["estimated diversity curve"].Points.Select(p => p.YValues[0]));
                Assert.All(chart.Series["a value of div_model(n)"].Points, p => Assert.Equal(System.Math.Round(fit.a, 4), p.YValues[0]));
                Assert.True(Directory.Exists(Path.Combine(TestArchive.Output, "diversity", "diversity")));

                Ui.Click(view, "pinButton");
                // Diversity results are expected under the fourth child of the root's last node.
                TreeNode pinned = Ui.Field<TreeView>(problem, "treeView1").Nodes[0].LastNode.Nodes[3].Nodes.Cast<TreeNode>().Single();
                DiversityReducedDisplay reopened = ScreenTests.Reopen<DiversityReducedDisplay>(problem, pinned);
                Assert.NotSame(view, reopened);
                Assert.Equal("1 1 2 3 4", Curve(reopened));
                Assert.DoesNotContain(new[] { "startButton", "pinButton" }, b => Ui.Field<Button>(reopened, b).Enabled);
                Assert.False(Ui.Field<ComboBox>(reopened, "clonotypeComboBox").Enabled);
            }
        }

        [Theory]
        [InlineData("CDR3", "productive", true, "1 1 2 3 3")]
        [InlineData("CDR1", "all", false, "1 1 1 1 1 1")]
        [InlineData("VJ", "all", true, "1 1 2 3 3 3")]
        [InlineData("Nucleotide sequence", "productive", true, "1 1 2 3 4")]
        [InlineData("CDR3", "unknown", true, "")]
        public void The_curve_counts_the_chosen_clonotypes_and_functionality(string clonotype, string functionality, bool gapped, string curve)
        {
            // The value is discarded, so this line only runs the Output getter before the archive
            // is written.
            TestArchive.Output.ToString();
            // The rows are built so each case can be worked by hand. CDR3 productive counts A, A,
            // C, D, C, giving 1 1 2 3 3, so "productive (see comment)" counts as productive.
            // Nucleotide productive counts aaa, aaa, ccc, ddd, ccc2, giving 1 1 2 3 4, because
            // ccc2 differs from ccc although both share CDR3 CASSC. VJ and CDR1 with all
            // functionalities plot six points, not seven.
            string archive = TestArchive.Write("diversity-" + clonotype + functionality + gapped,
                TestArchive.S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSA", "aaa"),
                TestArchive.S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSA", "aaa"),
                TestArchive.S("unproductive", "TRBV5-1*01", "TRBJ2-1*01", "CASSB", "bbb"),
                TestArchive.S("productive", "TRBV5-1*01", "TRBJ1-1*01", "CASSC", "ccc"),
                TestArchive.S("productive (see comment)", "TRBV20-1*01", "TRBJ2-1*01", "CASSD", "ddd"),
                new Seq { Functionality = "No result" },
                TestArchive.S("productive", "TRBV5-1*01", "TRBJ1-1*01", "CASSC", "ccc2"));
            // The view is shown inside a plain host form, without the main window.
            using (Form host = new Form())
            {
                LoadIMGTFiles loader = new LoadIMGTFiles(archive, gapped) { patientID = Path.GetFileName(archive) };
                DiversityReducedDisplay view = new DiversityReducedDisplay(new SequenceAnalyzer(loader, gapped), null);
                host.Controls.Add(view);
                host.Show();
                Ui.Field<ComboBox>(view, "clonotypeComboBox").SelectedItem = clonotype;
                Ui.Field<ComboBox>(view, "functionalityComboBox").SelectedItem = functionality;
                // Only the "unknown" case raises a message box, so its answer is set only then,
                // before the click.
                if (curve == "")
                    Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(view, "startButton");
                Assert.Equal(curve, Curve(view));
                // Pinning is possible only after a curve was drawn.
                Assert.Equal(curve != "", Ui.Field<Button>(view, "pinButton").Enabled);
                if (curve == "")
                    Assert.Equal("The IMGT set holds no unknown sequences with a CDR3 clonotype.", Ui.Messages.Last());
            }
        }
    }
}
