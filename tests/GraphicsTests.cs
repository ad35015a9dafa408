/*
 * GUI tests of the sequence graphics view. Each test imports an archive into a fresh MainWindow,
 * opens a GraphicAnalyzer from the selection panel, sets its list boxes, chart type, title or
 * colour, and clicks Load. Drawn reads the chart's one series, and AssertPoints compares its
 * labels and first Y values in order. PinAndReopen pins the view, finds the new node in the
 * problem window's tree and double-clicks it, then checks that the reopened copy is a separate,
 * read-only view.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.Views;
using Transplant.GUI;
using Transplant.GUI.GUI_Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sequence graphics: opened from the selection panel of an imported set, drawn with Load,
    /// pinned into the tree and reopened from it.
    /// </summary>
    public class GraphicsTests
    {
        private static GraphicAnalyzer Open(MainWindow main, string archive)
        {
            return ScreenTests.NewAnalysis<GraphicAnalyzer>(ScreenTests.Import(main, archive), "graphicsButton");
        }

        private static Series Drawn(GraphicAnalyzer view)
        {
            // Single fails when the chart holds no series or several, so each call also checks
            // that a load left exactly one.
            return Ui.Field<Chart>(view, "basicsChart").Series.Single();
        }

        private static void AssertPoints(Series series, string[] labels, double[] values)
        {
            Assert.Equal(labels, series.Points.Select(p => p.AxisLabel));
            Assert.Equal(values, series.Points.Select(p => p.YValues[0]));
        }

        /// <summary>
        /// Pins the drawn chart and double-clicks its node; returns the reopened view.
        /// </summary>
        private static GraphicAnalyzer PinAndReopen(MainWindow main, GraphicAnalyzer view)
        {
            ProblemWindow problem = main.MdiChildren.OfType<ProblemWindow>().Single();
            view.pinButton.PerformClick();
            Assert.False(view.pinButton.Enabled);
            // The path through the tree is: the first set node, its last child (the Analyses
            // node), that node's first category, and the only result filed there.
            TreeNode pinned = Ui.Field<TreeView>(problem, "treeView1").Nodes[0].LastNode.Nodes[0].Nodes.Cast<TreeNode>().Single();
            GraphicAnalyzer reopened = ScreenTests.Reopen<GraphicAnalyzer>(problem, pinned);
            Assert.NotSame(view, reopened);
            // A reopened view only shows the stored chart: Load is disabled and Pin is hidden.
            Assert.False(reopened.loadButton.Enabled || reopened.pinButton.Visible);
            return reopened;
        }

        [Fact]
        public void Functionality_pie_draws_the_chosen_shares_pins_and_reopens()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                GraphicAnalyzer view = Open(main, TestArchive.Sample());
                // Nothing is drawn yet, so there is nothing to pin.
                Assert.False(view.pinButton.Enabled);
                foreach (int index in new[] { 0, 1, 2 }) view.functionalityListBox.SetSelected(index, true);
                view.chartComboBox.SelectedItem = "Pie";
                view.titleTextbox.Text = "Functionality";
                // A second Load redraws the pie on the same chart.
                view.loadButton.PerformClick();
                view.loadButton.PerformClick();

                Series pie = Drawn(view);
                Assert.Equal(SeriesChartType.Pie, pie.ChartType);
                // The sample has 5 sequences with a result: 3 productive, 1 unproductive and 1
                // unknown. That gives shares of 3/5 = 60 and 1/5 = 20 each.
                AssertPoints(pie, new[] { "productive", "unproductive", "unknown" }, new[] { 60.0, 20, 20 });

                view.commentTextbox.Text = "tube B shares";
                GraphicAnalyzer reopened = PinAndReopen(main, view);
                Series again = Drawn(reopened);
                Assert.Equal(SeriesChartType.Pie, again.ChartType);
                AssertPoints(again, new[] { "productive", "unproductive", "unknown" }, new[] { 60.0, 20, 20 });
                Assert.Equal("Functionality", Ui.Title(Ui.Field<Chart>(reopened, "basicsChart")));
                Assert.Equal("tube B shares", reopened.commentTextbox.Text);
                // The reopened view restores the chosen classes along with the chart, the title
                // and the comment.
                Assert.Equal(new[] { "productive", "unproductive", "unknown" }, reopened.functionalityListBox.SelectedItems.Cast<string>());
            }
        }

        [Fact]
        public void V_gene_usage_columns_take_the_chosen_colour_alleles_draw_bars_and_reopen()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                GraphicAnalyzer view = Open(main, TestArchive.Sample());
                view.functionalityListBox.SetSelected(0, true);
                view.geneUsageListbox.SelectedItem = "V";
                // Picking a gene usage clears the functionality selection made just before.
                Assert.Empty(view.functionalityListBox.SelectedItems);

                Ui.AnswerColorDialog(Ui.Field<ColorDialog>(view, "colorDialog1"), Color.Red);
                view.colorButton.PerformClick();
                Assert.Equal("Red", view.colorTextbox.Text);

                view.chartComboBox.SelectedItem = "Column";
                view.loadButton.PerformClick();
                Series columns = Drawn(view);
                Assert.Equal(SeriesChartType.Column, columns.ChartType);
                // The colours are compared through ToArgb because Color equality also compares how
                // a colour was made, so a named Red differs from the same ARGB value.
                Assert.Equal(Color.Red.ToArgb(), columns.Color.ToArgb());
                // V20-1 carries 3 of the 5 sequences (60) and V5-1 carries the other 2 (40).
                AssertPoints(columns, new[] { "V20-1", "V5-1" }, new[] { 60.0, 40 });

                view.includeAllelsCheckBox.Checked = true;
                view.chartComboBox.SelectedItem = "Bar";
                view.loadButton.PerformClick();
                Assert.Equal(SeriesChartType.Bar, Drawn(view).ChartType);
                // With alleles included, V5-1 splits into *01 and *02 with one sequence each, 1/5
                // = 20 apiece.
                AssertPoints(Drawn(view), new[] { "V20-1*01", "V5-1*01", "V5-1*02" }, new[] { 60.0, 20, 20 });

                GraphicAnalyzer reopened = PinAndReopen(main, view);
                Assert.Equal(SeriesChartType.Bar, Drawn(reopened).ChartType);
                AssertPoints(Drawn(reopened), new[] { "V20-1*01", "V5-1*01", "V5-1*02" }, new[] { 60.0, 20, 20 });
                Assert.Equal("V", reopened.geneUsageListbox.SelectedItem);
                Assert.True(reopened.includeAllelsCheckBox.Checked);
            }
        }

        [Theory]
        [InlineData(null, "Please select functionality classes or a gene usage!")]
        [InlineData("D", "The IMGT set holds no D gene usage!")]
        public void Load_warns_and_draws_nothing_without_data(string gene, string warning)
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // The archive holds one sequence with an empty D and one with no result.
                GraphicAnalyzer view = Open(main, TestArchive.Write("no-d", new Seq { D = "" }, new Seq { Functionality = "No result" }));
                // Null leaves the gene list unselected; with no functionality class chosen either,
                // Load gives the first warning. With D chosen, the set has no D usage, which gives
                // the second warning.
                view.geneUsageListbox.SelectedItem = gene;
                view.chartComboBox.SelectedItem = "Column";
                Ui.AnswerMessageBox(DialogResult.OK);
                view.loadButton.PerformClick();
                Assert.Equal(warning, Ui.Messages.Last());
                // Neither case draws a series or enables Pin.
                Assert.Empty(Ui.Field<Chart>(view, "basicsChart").Series);
                Assert.False(view.pinButton.Enabled);
            }
        }
    }
}
