/*
 * GUI tests of the primer analysis. A primer file written to disk is loaded through an answered
 * file dialog. The analysis counts how many sequences with a result contain each primer, and a
 * chart view opens beside it. Both the chart and the analysis are pinned and reopened from the
 * tree. The refusal test checks files that yield no primer line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.Views;
using Transplant.GUI;
using Xunit;

namespace Tests
{
    public class PrimerTests
    {
        /// <summary>
        /// Opens the primer analysis of the imported set from the selection panel.
        /// </summary>
        private static PrimerView OpenPrimerView(ProblemWindow problem)
        {
            return ScreenTests.NewAnalysis<PrimerView>(problem, "primerButton");
        }

        private static void LoadPrimers(PrimerView view, string text)
        {
            // The file name is fixed, so each call overwrites the previous primer file.
            string file = Path.Combine(TestArchive.Folder, "primers.txt");
            File.WriteAllText(file, text);
            Ui.AnswerFileDialog(Ui.Field<OpenFileDialog>(view, "openFileDialog1"), file);
            view.loadPrimerFileButton.PerformClick();
        }

        private static string[] Rows(PrimerView view)
        {
            // Builds one string per list row by joining the texts of its sub-items with tabs. A
            // row reads name and sequence, plus count and share after the analysis.
            return Ui.Field<ListView>(view, "primerListView").Items.Cast<ListViewItem>().Select(row => string.Join("\t", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text))).ToArray();
        }

        [Fact]
        public void Primer_shares_chart_and_both_pins_reopen()
        {
            // Reads Output only for whatever its getter does; the string is discarded.
            TestArchive.Output.ToString();
            // The fifth argument of S holds the text the primers are matched against, in mixed
            // case. The last sequence has no result.
            string archive = TestArchive.Write("primers",
                TestArchive.S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSLGQAYEQYF", "ACGTGGCCTTAA"),
                TestArchive.S("productive", "TRBV5-1*01", "TRBJ1-1*01", "CASSPDRGNTEAFF", "ttggccaacgt"),
                TestArchive.S("unproductive", "TRBV5-1*01", "TRBJ2-1*01", "CASSQETQYF", "ggcctt"),
                TestArchive.S("unknown", "TRBV20-1*01", "TRBJ1-1*01", "CSARDRTGNGYTF", "aaaaaa"),
                new Seq { Functionality = "No result" });
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = ScreenTests.Import(main, archive);
                PrimerView view = OpenPrimerView(problem);
                // The empty line is skipped, which leaves three primers.
                LoadPrimers(view, "P1\tGGCC\nP2\tacgt\n\nP3\tTTTTTT\n");
                Assert.Equal(new[] { "P1\tGGCC", "P2\tacgt", "P3\tTTTTTT" }, Rows(view));

                // Shares of the four sequences with a result, whatever the case of primer or sequence.
                view.startPrimerAnalysis.PerformClick();
                // Case is ignored, and four sequences have a result. GGCC occurs in ACGTGGCCTTAA,
                // ttggccaacgt and ggcctt, so 3 of 4 = 75. acgt occurs in ACGTGGCCTTAA and
                // ttggccaacgt, so 2 of 4 = 50. TTTTTT occurs in none.
                Assert.Equal(new[] { "P1\tGGCC\t3\t75", "P2\tacgt\t2\t50", "P3\tTTTTTT\t0\t0" }, Rows(view));

                // Starting the analysis also opened exactly one general chart view.
                GeneralGraphicalView chartView = ScreenTests.OpenedViews<GeneralGraphicalView>(main).Single();
                Chart chart = Ui.Field<Chart>(chartView, "chart1");
                Series primers = chart.Series["Primers"];
                Assert.Equal(new[] { "P1", "P2", "P3" }, primers.Points.Select(p => p.AxisLabel));
                Assert.Equal(new[] { 75.0, 50, 0 }, primers.Points.Select(p => p.YValues[0]));
                Assert.Equal("primer names", chart.ChartAreas["Area"].AxisX.Title);

                chartView.titleTextBox.Text = "Primers of patient 7";
                chartView.xAxisTextBox.Text = "primer";
                chartView.yAxisTextbox.Text = "share [%]";
                Ui.AnswerColorDialog(Ui.Field<ColorDialog>(chartView, "colorDialog1"), Color.Crimson);
                chartView.colorButton.PerformClick();
                // Update applies the title, axis titles and chosen colour to the existing chart,
                // so the series fetched earlier shows the new colour.
                chartView.updateButton.PerformClick();
                Assert.Equal("Primers of patient 7", Ui.Title(chart));
                Assert.Equal(Color.Crimson.ToArgb(), primers.Color.ToArgb());

                chartView.pinButton.PerformClick();
                // Back to the analysis tab: a button of a hidden tab does not click.
                ((TabControl)view.Parent.Parent).SelectedTab = (TabPage)view.Parent;
                view.pinAnalysisButton.PerformClick();
                // This is the second category under Analyses. The chart pin is filed first and the
                // analysis pin second.
                TreeNode[] pinned = Ui.Field<TreeView>(problem, "treeView1").Nodes[0].LastNode.Nodes[1].Nodes.Cast<TreeNode>().ToArray();
                Assert.Equal(2, pinned.Length);

                PrimerView reopened = ScreenTests.Reopen<PrimerView>(problem, pinned[1]);
                Assert.NotSame(view, reopened);
                Assert.Equal(Rows(view), Rows(reopened));
                // The reopened analysis only shows stored rows, so loading, starting and pinning
                // are all disabled.
                Assert.False(reopened.loadPrimerFileButton.Enabled || reopened.startPrimerAnalysis.Enabled || reopened.pinAnalysisButton.Enabled);

                GeneralGraphicalView reopenedChart = ScreenTests.Reopen<GeneralGraphicalView>(problem, pinned[0]);
                Chart redrawn = Ui.Field<Chart>(reopenedChart, "chart1");
                // The chart is redrawn into a new Chart that keeps the values, title, axis titles
                // and colour.
                Assert.NotSame(chart, redrawn);
                Assert.Equal(new[] { 75.0, 50, 0 }, redrawn.Series["Primers"].Points.Select(p => p.YValues[0]));
                Assert.Equal("Primers of patient 7", Ui.Title(redrawn));
                Assert.Equal(new[] { "primer", "share [%]" }, new[] { redrawn.ChartAreas["Area"].AxisX.Title, redrawn.ChartAreas["Area"].AxisY.Title });
                Assert.Equal(Color.Crimson.ToArgb(), redrawn.Series["Primers"].Color.ToArgb());
                Assert.Equal("share [%]", reopenedChart.yAxisTextbox.Text);
                Assert.False(reopenedChart.updateButton.Enabled || reopenedChart.pinButton.Enabled);
            }
        }

        /// <summary>
        /// Neither file yields a primer. The first is empty; in the second, P1 is split by a space
        /// rather than a tab, and P2 has nothing after its tab.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("P1 GGCC\nP2\t\n")]
        public void A_file_without_primers_is_refused(string text)
        {
            TestArchive.Output.ToString();
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                PrimerView view = OpenPrimerView(ScreenTests.Import(main, TestArchive.Sample()));
                Ui.AnswerMessageBox(DialogResult.OK);
                LoadPrimers(view, text);
                Assert.Equal("The file holds no primers. Write one primer a line: its name, a tab, its sequence.", Ui.Messages.Last());
                // Once the file is refused, the analysis cannot be started.
                Assert.False(view.startPrimerAnalysis.Enabled);
            }
        }
    }
}
