/*
 * Tests the V(D)J visualizer through the main window. Most tests write gene lists into the
 * output's "current" folder, import TestArchive.Sample through ScreenTests and open the view from
 * the analysis window's "vdjButton". They then press buttons by field name through Ui and read
 * back the chart, the heat map picture, the table window or the problem window's tree. A message
 * box or dialog shown modally is answered by a Ui timer that must be set up before the click that
 * shows it. The last two theories build the view on its own and call its coordinate transforms on
 * counts parsed from "gene gene=count;..." strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.User_Controlls;
using Transplant.GUI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The V(D)J visualizer, opened as the analysis window's selection panel opens it, on
    /// TestArchive.Sample(): V20-1 J2-1 twice, V5-1 J1-1, V5-1 J2-1 and V20-1 J1-1 once each, all
    /// with D1, five sequences. The gene lists add V6-1, which the sample lacks.
    /// </summary>
    public class VdjTests
    {
        /// <summary>
        /// The six V-J pairs from the three V and two J genes that WriteLists names, in the order
        /// an unsorted histogram with cutoff 0 lists them.
        /// </summary>
        private static readonly string[] AllVJ = { "V20-1 J2-1", "V20-1 J1-1", "V5-1 J2-1", "V5-1 J1-1", "V6-1 J2-1", "V6-1 J1-1" };

        /// <summary>
        /// Reading TestArchive.Output first sets up the run's folder structure, so "current" exists
        /// before the lists are written. V6-1 is named but absent from the sample, so its pairs
        /// count 0. V5-1 has two alleles, so an allele histogram splits it into *01 and *02.
        /// </summary>
        private static void WriteLists()
        {
            string current = Path.Combine(TestArchive.Output, "current");
            File.WriteAllLines(Path.Combine(current, "TRBV.txt"), new[] { "TRBV20-1", "TRBV5-1", "TRBV6-1" });
            File.WriteAllLines(Path.Combine(current, "TRBJ.txt"), new[] { "TRBJ2-1", "TRBJ1-1" });
            File.WriteAllLines(Path.Combine(current, "TRBD.txt"), new[] { "TRBD1" });
            File.WriteAllLines(Path.Combine(current, "TRBVAllele.txt"), new[] { "TRBV20-1*01", "TRBV5-1*01", "TRBV5-1*02" });
            File.WriteAllLines(Path.Combine(current, "TRBJAllele.txt"), new[] { "TRBJ2-1*01", "TRBJ1-1*01" });
        }

        /// <summary>
        /// Imports the sample, clicks New Analysis and "V(D)J Visualizer", and returns the view.
        /// </summary>
        private static VDJCombinationView Open(MainWindow main, out ProblemWindow problem)
        {
            // The lists are written before the view opens; the test that deletes them does so
            // after opening and rewrites them at its end.
            WriteLists();
            main.Show();
            // Sample writes sample.zip, and that file name shows up in chart titles and series
            // names.
            problem = ScreenTests.Import(main, TestArchive.Sample());
            return ScreenTests.NewAnalysis<VDJCombinationView>(problem, "vdjButton");
        }

        private static VDJCombinationView Open(MainWindow main)
        {
            return Open(main, out ProblemWindow problem);
        }

        private static Chart Chart(VDJCombinationView view)
        {
            return Ui.Field<Chart>(view, "vdjChart");
        }

        private static string[] Labels(VDJCombinationView view)
        {
            // The axis labels of the first series' points, in drawing order.
            return Chart(view).Series[0].Points.Select(p => p.AxisLabel).ToArray();
        }

        /// <summary>
        /// Reads a public property by reflection; the heat map theory uses it on the object
        /// transformHeatMapCoordinates returns, whose type is not named here.
        /// </summary>
        private static T Property<T>(object owner, string name)
        {
            return (T)owner.GetType().GetProperty(name).GetValue(owner);
        }

        /// <summary>
        /// Parses "V1 J1=2;V2 J1=3" into {"V1 J1": 2, "V2 J1": 3}; a repeated key or an entry
        /// without "=" throws.
        /// </summary>
        private static Dictionary<string, int> Counts(string counts)
        {
            return counts.Split(';').Select(c => c.Split('=')).ToDictionary(c => c[0], c => int.Parse(c[1]));
        }

        /// <summary>
        /// Shares are out of the five sequences that have a result: V20-1 J2-1 is 2/5 = 0.4, the
        /// other sample pairs 1/5 = 0.2. Cutoff 0 keeps the zero-count V6-1 pairs; cutoff 2 keeps
        /// only the pair counted twice; allele mode with cutoff 1 drops the zero pairs and splits
        /// V5-1.
        /// </summary>
        [Theory]
        [InlineData(false, "0", "V20-1 J2-1,V20-1 J1-1,V5-1 J2-1,V5-1 J1-1,V6-1 J2-1,V6-1 J1-1", "0.4,0.2,0.2,0.2,0,0")]
        [InlineData(false, "2", "V20-1 J2-1", "0.4")]
        [InlineData(true, "1", "V20-1*01 J2-1*01,V20-1*01 J1-1*01,V5-1*01 J1-1*01,V5-1*02 J2-1*01", "0.4,0.2,0.2,0.2")]
        public void Update_draws_the_histogram_of_the_gene_list_combinations_down_to_the_cutoff(bool alleles, string cutoff, string labels, string shares)
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                view.alleleRadioButton.Checked = alleles;
                view.cutOfHistoTextBox.Text = cutoff;
                // okButton runs the update with the options just set.
                Ui.Click(view, "okButton");

                Assert.Equal(labels.Split(','), Labels(view));
                Assert.Equal(shares.Split(',').Select(double.Parse), Chart(view).Series[0].Points.Select(p => p.YValues[0]));
                Assert.Equal("V(D)J Allele Frequencies - TRB Tube B: sample.zip", Ui.Title(Chart(view)));
                // Pinning becomes possible once a chart has been drawn; the test without gene
                // lists sees it stay disabled.
                Assert.True(view.pinButton.Enabled);
            }
        }

        [Fact]
        public void Update_without_gene_lists_warns_and_draws_nothing()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                foreach (string list in Directory.GetFiles(Path.Combine(TestArchive.Output, "current")))
                {
                    File.Delete(list);
                }
                // The answer must be in place before the click, since the modal box blocks Click
                // until it closes.
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(view, "okButton");
                // Output is shared by the whole process, so the lists are put back for later
                // tests.
                WriteLists();

                Assert.StartsWith("The genelists are not downloaded now", Ui.Messages.Last());
                Assert.Empty(Chart(view).Series);
                Assert.False(view.pinButton.Enabled);
            }
        }

        /// <summary>
        /// Rows of the grid are the V genes (x, V20-1 then V5-1), columns the J genes (y, J2-1
        /// then J1-1); V20-1 J2-1 is the largest count, V5-1 J1-1 one of the smallest.
        /// </summary>
        [Fact]
        public void Heat_map_draws_the_grid_in_grey_or_colour_with_a_tooltip_per_cell()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                view.bubblePlot.Checked = true;
                view.heatMap.Checked = true;
                CheckBox color = Ui.Field<CheckBox>(view, "colorCheckBox");
                Assert.True(color.Enabled);
                PictureBox picture = Ui.Field<PictureBox>(view, "pictureBox1");
                var grid = Ui.Field<Analyzer.Graphical_Analyzer.GraphicalViews>(view, "viewerHeatmap");
                // Centre pixel of grid column x and row y, using the view's offsets and step
                // sizes; the 0.5 moves from a cell's corner to its middle.
                Func<int, int, Point> cell = (x, y) => new Point((int)(grid.xOffset + (x + 0.5) * grid.stepWidth), (int)(grid.yOffset + (y + 0.5) * grid.stepHeigth));
                Func<int, int, Color> pixel = (x, y) => ((Bitmap)picture.Image).GetPixel(cell(x, y).X, cell(x, y).Y);

                Ui.Click(view, "okButton");
                Assert.True(picture.Visible);
                // In grey, V20-1 J2-1 (count 2) is black and V5-1 J1-1 (count 1) is white.
                Assert.Equal(Color.FromArgb(0, 0, 0), pixel(0, 0));
                Assert.Equal(Color.FromArgb(255, 255, 255), pixel(1, 1));

                color.Checked = true;
                Ui.Click(view, "okButton");
                // In colour the same two cells are drawn near red and blue.
                Assert.Equal(Color.FromArgb(255, 3, 0), pixel(0, 0));
                Assert.Equal(Color.FromArgb(0, 0, 255), pixel(1, 1));

                ToolTip tip = Ui.Field<ToolTip>(view, "toolTip1");
                // A point five pixels left of the grid gives no tooltip; null and "" are treated
                // alike.
                Ui.Call(view, "pictureBox1_MouseMove", picture, new MouseEventArgs(MouseButtons.None, 0, grid.xOffset - 5, cell(0, 0).Y, 0));
                Assert.Equal("", tip.GetToolTip(picture) ?? "");
                // Cell (0,1) is V20-1 with J1-1, counted once.
                Ui.Call(view, "pictureBox1_MouseMove", picture, new MouseEventArgs(MouseButtons.None, 0, cell(0, 1).X, cell(0, 1).Y, 0));
                Assert.Equal("Combination: V20-1 J1-1\nCombination Frequency: 1", tip.GetToolTip(picture));
            }
        }

        [Fact]
        public void Bubble_plot_places_each_gene_list_combination_with_a_size_for_its_count()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                view.bubblePlot.Checked = true;
                Ui.Click(view, "okButton");

                Chart chart = Chart(view);
                Assert.Equal("Combination Plot", Ui.Title(chart));
                Assert.Equal(new[] { "sample.zip" }, chart.Series.Select(s => s.Name));
                Assert.Equal(new[] { "V20-1", "V20-1", "V5-1", "V5-1", "V6-1", "V6-1" }, Labels(view));
                // Each point reads as x,y,marker size, with "-" for empty points. V genes take x
                // 5, 6, 7 and J genes y 1 and 6. Count 2 gets size 5 and count 1 size 3, while the
                // zero-count V6-1 pairs are empty points.
                Assert.Equal("5,1,2 5,6,3 6,1,3 6,6,3 7,1,- 7,6,-", string.Join(" ", chart.Series[0].Points.Select(p => p.XValue + "," + p.YValues[0] + "," + (p.IsEmpty ? "-" : p.MarkerSize.ToString()))));
            }
        }

        [Fact]
        public void Sorting_orders_the_next_histogram_by_count()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                Ui.Click(view, "okButton");
                // The ordering dialog is modal, so its answer is set up before sortButton opens
                // it.
                Ui.AnswerForm<XAxisGenOrdering>(dialog =>
                {
                    Ui.Field<RadioButton>(dialog, "ascendingRadioButton").Checked = true;
                    Ui.Click(dialog, "okButton");
                });
                Ui.Click(view, "sortButton");
                // Sorting changes nothing until the next histogram is drawn.
                Assert.Equal(AllVJ, Labels(view));

                Ui.Click(view, "okButton");
                // Ascending by count: the two zeros, then the three ones, then the two. Within a
                // tie, these data keep the order of AllVJ.
                Assert.Equal(new[] { "V6-1 J2-1", "V6-1 J1-1", "V20-1 J1-1", "V5-1 J2-1", "V5-1 J1-1", "V20-1 J2-1" }, Labels(view));
            }
        }

        [Fact]
        public void Show_table_lists_each_combination_with_count_and_share()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                // Disposing the timer after the click withdraws the answer, so it cannot catch a
                // later box.
                using (Ui.AnswerMessageBox(DialogResult.OK))
                    Ui.Click(view, "tableButton");
                Assert.Equal("Please run a histogram analysis first!", Ui.Messages.Last());
                Assert.Empty(Application.OpenForms.OfType<TableView>());
                Ui.Click(view, "okButton");
                Ui.Click(view, "tableButton");

                using (TableView table = Application.OpenForms.OfType<TableView>().Single())
                {
                    DataGridView grid = Ui.Field<DataGridView>(table, "combinationGridView");
                    Assert.Equal(new[] { "VJ Combination", "Count", "%" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // Each row is pair, count and percent of the five sequences, e.g. 2 of 5 gives
                    // 40.
                    Assert.Equal(new[] { "V20-1 J2-1 2 40", "V20-1 J1-1 1 20", "V5-1 J2-1 1 20", "V5-1 J1-1 1 20", "V6-1 J2-1 0 0", "V6-1 J1-1 0 0" },
                        grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                }
            }
        }

        [Theory]
        [InlineData("histogram")]
        [InlineData("bubblePlot")]
        public void Update_chart_relabels_the_chart(string chartType)
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                // The chart type radio buttons are fields named "histogram" and "bubblePlot".
                Ui.Field<RadioButton>(view, chartType).Checked = true;
                Ui.Click(view, "okButton");
                view.titleTextbox.Text = "VJ of tube B";
                view.xAxisTextBox.Text = "pairs";
                view.yAxisTextBox.Text = "share";
                Ui.Click(view, "updateChartButton");

                Chart chart = Chart(view);
                Assert.Equal("VJ of tube B", Ui.Title(chart));
                Assert.Equal("pairs share", chart.ChartAreas["Area"].AxisX.Title + " " + chart.ChartAreas["Area"].AxisY.Title);
                // Relabelling leaves the six drawn points in place.
                Assert.Equal(6, chart.Series[0].Points.Count);
            }
        }

        [Fact]
        public void Download_saves_the_chart_as_png()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                Ui.Click(view, "okButton");
                string path = Path.Combine(TestArchive.Folder, "vdj-chart");
                // The dialog is given a ".jpg" name, yet the check reads the ".png" file.
                Ui.AnswerFileDialog(Ui.Field<SaveFileDialog>(view, "saveFileDialog1"), path + ".jpg");
                Ui.Click(view, "downloadButton");

                // The first four bytes of a PNG file are 0x89 followed by "PNG".
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(path + ".png").Take(4));
            }
        }

        [Fact]
        public void Collapse_hides_and_shows_the_settings_panel()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main);
                SplitContainer split = Ui.Field<SplitContainer>(view, "splitContainer1");
                // Each click flips Panel2Collapsed and swaps the button text between "<<" and
                // ">>".
                Ui.Click(view, "collapseButton");
                Assert.True(split.Panel2Collapsed);
                Assert.Equal("<<", Ui.Field<Button>(view, "collapseButton").Text);
                Ui.Click(view, "collapseButton");
                Assert.False(split.Panel2Collapsed);
                Assert.Equal(">>", Ui.Field<Button>(view, "collapseButton").Text);
            }
        }

        [Fact]
        public void Pin_files_the_chart_and_a_double_click_reopens_it_read_only()
        {
            using (MainWindow main = new MainWindow())
            {
                VDJCombinationView view = Open(main, out ProblemWindow problem);
                // VD pairs: V20-1 D1 counts 3 and V5-1 D1 counts 2, while V6-1 D1 counts 0 and
                // falls below cutoff 1.
                view.xAxisComboBox.SelectedItem = "VD";
                view.cutOfHistoTextBox.Text = "1";
                Ui.Click(view, "okButton");
                Ui.Click(view, "pinButton");

                // The fifth child of the root's last node holds the pinned V(D)J results.
                TreeNode category = Ui.Field<TreeView>(problem, "treeView1").Nodes[0].LastNode.Nodes[4];
                Assert.Equal("V(D)J Visualizer Results", category.Text);
                TreeNode pinned = category.Nodes.Cast<TreeNode>().Single();
                VDJCombinationView reopened = ScreenTests.Reopen<VDJCombinationView>(problem, pinned);
                Assert.NotSame(view, reopened);
                Assert.Equal(new[] { "V20-1 D1", "V5-1 D1" }, Labels(reopened));
                Assert.Equal(new[] { "VD", "1" }, new[] { reopened.xAxisComboBox.SelectedItem, reopened.cutOfHistoTextBox.Text });
                // The reopened view keeps the pinned settings and disables the controls that would
                // redraw or pin it again.
                Assert.False(reopened.okButton.Enabled || reopened.pinButton.Enabled || reopened.histogram.Enabled);
            }
        }

        /// <summary>
        /// The grid is indexed [first gene, second gene] in order of first appearance; negative
        /// counts are left out.
        /// </summary>
        [Theory]
        [InlineData("V1 J1=2;V2 J1=3;V1 J2=4", "V1,V2", "J1,J2", "2,4;3,0")]
        [InlineData("V1 J1=-1;V2 J2=5;V2 J1=1", "V2", "J2,J1", "5,1")]
        public void Heat_map_grid_holds_each_count_at_its_genes(string counts, string rows, string columns, string grid)
        {
            using (VDJCombinationView view = new VDJCombinationView())
            {
                // In the second case "V1 J1=-1" is dropped, so V1 is no row and J2, from "V2 J2",
                // comes first among the columns. The first case gives data[0,1] = 4 for V1 J2, and
                // V2 J2, never given, stays 0.
                object lists = Ui.Call(view, "transformHeatMapCoordinates", Counts(counts));
                int[,] data = Property<int[,]>(lists, "data");
                Assert.Equal(rows.Split(','), Property<string[]>(lists, "xAxis"));
                Assert.Equal(columns.Split(','), Property<string[]>(lists, "yAxis"));
                // Rows of the grid joined by ";", cells by ",".
                Assert.Equal(grid, string.Join(";", Enumerable.Range(0, data.GetLength(0)).Select(x => string.Join(",", Enumerable.Range(0, data.GetLength(1)).Select(y => data[x, y])))));
            }
        }

        /// <summary>
        /// Pairs: the first gene's x counts up by 1 from 5, the second gene's y by 5 from 1.
        /// Triples: the first gene's y counts up by 5 from 5, the other two genes' x by 1 from 1.
        /// </summary>
        [Theory]
        [InlineData("V1 J1=7;V2 J1=1;V1 J2=2;V2 J2=3", "5,1,7 6,1,1 5,6,2 6,6,3")]
        [InlineData("V1 D1 J1=4;V2 D1 J1=0;V1 D2 J1=1", "1,5,4 1,10,0 2,5,1")]
        public void Bubbles_share_the_column_and_row_of_their_genes(string counts, string bubbles)
        {
            using (VDJCombinationView view = new VDJCombinationView())
            {
                // One x,y,count triple per input entry, in input order. In "V1 D2 J1=1", V1 takes
                // y 5 and the new D2 J1 pair takes x 2. Zero counts are kept, as "V2 D1 J1=0"
                // shows.
                var coordinates = (List<double[]>)Ui.Call(view, "transformBubbleCoordinates", Counts(counts));
                Assert.Equal(bubbles, string.Join(" ", coordinates.Select(c => string.Join(",", c))));
            }
        }
    }
}
