/*
 * Checks the multi-sample comparer, opened from the main window's File menu and fed archives
 * through its load button. Archives writes two small TRB samples whose shares can be worked by
 * hand. The tests then check the table and chart for each gene and functionality choice, the
 * warnings, the colour and title controls, the JPEG export, and the tab context menu. Gene-list
 * files in the output's "current" folder supply the V and J names for VJ rows. One test moves that
 * folder aside and must restore it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Forms_Transplant.GUI_Forms;
using Transplant.GUI;
using Xunit;

namespace Tests
{
    public class ComparerTests
    {
        /// <summary>
        /// Two TRB samples: a has clonotype X three times (V20-1 J2-1) and Y once (V5-1 J1-1);
        /// b has X once, Z twice (V6-5 J2-7) and the unproductive W once (V5-1 J2-1).
        /// </summary>
        private static string[] Archives()
        {
            return new[]
            {
                TestArchive.Write("cmp-a",
                    TestArchive.S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSX"),
                    TestArchive.S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSX"),
                    TestArchive.S("productive (see comment)", "TRBV20-1*01", "TRBJ2-1*01", "CASSX"),
                    TestArchive.S("productive", "TRBV5-1*01", "TRBJ1-1*01", "CASSY")),
                TestArchive.Write("cmp-b",
                    TestArchive.S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSX"),
                    TestArchive.S("productive", "TRBV6-5*01", "TRBJ2-7*01", "CASSZ"),
                    TestArchive.S("productive", "TRBV6-5*01", "TRBJ2-7*01", "CASSZ"),
                    TestArchive.S("unproductive", "TRBV5-1*01", "TRBJ2-1*01", "CASSW"))
            };
        }

        /// <summary>
        /// Path of a list file in the "current" folder under the test output, where the comparer is
        /// expected to find the gene lists.
        /// </summary>
        private static string Current(string list)
        {
            return Path.Combine(TestArchive.Output, "current", list);
        }

        /// <summary>
        /// Opens the comparer from the main window's File menu and loads the archives with its
        /// load button.
        /// </summary>
        private static MultiClonalityComparer Open(MainWindow main, params string[] archives)
        {
            main.Show();
            Ui.Field<ToolStripMenuItem>(main, "comparerToolStripMenuItem").PerformClick();
            // The newest comparer child is taken, since each menu click can open another one.
            MultiClonalityComparer comparer = main.MdiChildren.OfType<MultiClonalityComparer>().Last();
            if (archives.Length > 0)
            {
                // The dialog's answer quotes each path and joins them with spaces, the form a
                // multi-select file name string takes.
                Ui.AnswerFileDialog(Ui.Field<OpenFileDialog>(comparer, "openFileDialog1"), string.Join(" ", archives.Select(a => "\"" + a + "\"")));
                Ui.Click(comparer, "loadButton");
            }
            return comparer;
        }

        private static TabControl Tabs(MultiClonalityComparer comparer)
        {
            return Ui.Field<TabControl>(comparer, "tabControl1");
        }

        [Theory]
        [InlineData("CDR3", "all", 0, "CASSX 75/25 CASSY 25/0 CASSZ 0/50 CASSW 0/25", 4)]
        [InlineData("CDR3", "productive", 0, "CASSX 75/33.3 CASSY 25/0 CASSZ 0/66.7", 3)]
        [InlineData("CDR3", "all", 1, "CASSX 75/25 CASSZ 0/50", 2)]
        [InlineData("VJ", "all", 0, "V20-1 J2-1 75/25 V5-1 J1-1 25/0 V5-1 J2-1 0/25 V6-5 J2-7 0/50", 9)]
        [InlineData("VJ", "productive", 1, "V20-1 J2-1 75/33.3 V6-5 J2-7 0/66.7", 2)]
        public void Start_compares_the_loaded_archives_in_a_chart_a_table_and_statistics(string gene, string functionality, int threshold, string rows, int total)
        {
            // Three V and three J genes give 3 × 3 = 9 possible pairs, which is the VJ total of 9
            // rows even though only four pairs occur.
            File.WriteAllLines(Current("TRBV.txt"), new[] { "TRBV20-1", "TRBV5-1", "TRBV6-5" });
            File.WriteAllLines(Current("TRBJ.txt"), new[] { "TRBJ1-1", "TRBJ2-1", "TRBJ2-7" });
            using (MainWindow main = new MainWindow())
            {
                MultiClonalityComparer comparer = Open(main, Archives());
                Assert.Equal(2, Ui.Field<ListBox>(comparer, "listBox1").Items.Count);
                // Enum.Parse turns the InlineData text into the enum member and throws if the name
                // matches none.
                comparer.pgClass.GeneSelector = (ComparerParameters.GeneCombination)Enum.Parse(typeof(ComparerParameters.GeneCombination), gene);
                comparer.pgClass.FunctionalitySelector = (ComparerParameters.Functionality)Enum.Parse(typeof(ComparerParameters.Functionality), functionality);
                comparer.pgClass.TopCloneThreshold = threshold;
                // Table view adds a second "Table View" tab next to the histogram.
                comparer.pgClass.Tableview = true;
                Ui.Click(comparer, "analysisButton");

                TabControl tabs = Tabs(comparer);
                Assert.Equal(new[] { "Histogram View", "Table View" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                DataTable table = (DataTable)tabs.TabPages[1].Controls.OfType<DataGridView>().Single().DataSource;
                Assert.Equal(new[] { "Sequence/Gene", "Sample: cmp-a.zip", "Sample: cmp-b.zip" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // For CDR3 with all functionalities the rows are X, Y, Z and W, so 4. A threshold
                // of 1 leaves each sample's largest clonotype, X for a and Z for b, so 2.
                Assert.Equal(total, table.Rows.Count);
                // Rows of keys that no sample holds (gene pairs from the lists only) stay 0 in both.
                Assert.Equal(rows, string.Join(" ", table.Rows.Cast<DataRow>()
                    .Where(r => r[1].ToString() != "0" || r[2].ToString() != "0")
                    .Select(r => r[0] + " " + Math.Round(double.Parse(r[1].ToString()), 1) + "/" + Math.Round(double.Parse(r[2].ToString()), 1))));

                // One series per loaded archive, each with one point per table row.
                Chart chart = tabs.TabPages[0].Controls.OfType<Chart>().Single();
                Assert.Equal(new[] { "cmp-a.zip", "cmp-b.zip" }, chart.Series.Select(s => s.Name));
                Assert.All(chart.Series, s => Assert.Equal(total, s.Points.Count));

                // Only X (or its pair V20-1 J2-1) is in both samples.
                string[] statistics = Ui.Field<TextBox>(comparer, "textBox1").Lines;
                // The statistics lines are expected in this order: keys in total, keys shared by
                // both samples, then the shared key itself.
                Assert.EndsWith(": " + total, statistics[0]);
                Assert.EndsWith(": 1", statistics[1]);
                Assert.EndsWith(gene == "CDR3" ? "CASSX" : "V20-1 J2-1", statistics[2]);
                Assert.Equal(100, Ui.Field<ProgressBar>(comparer, "progressBar1").Value);
                Assert.True(Ui.Field<Button>(comparer, "updateButton").Enabled);
            }
        }

        [Fact]
        public void Eight_archives_are_drawn_with_the_default_colours_repeating()
        {
            // Each archive holds a single empty sequence, enough for the comparer to load and draw
            // eight series.
            string[] archives = Enumerable.Range(1, 8).Select(i => TestArchive.Write("eight-" + i, new Seq())).ToArray();
            using (MainWindow main = new MainWindow())
            {
                MultiClonalityComparer comparer = Open(main, archives);
                Ui.Click(comparer, "analysisButton");
                Chart chart = Tabs(comparer).TabPages[0].Controls.OfType<Chart>().Single();
                Assert.Equal(8, chart.Series.Count);
                // With eight series the default colour of the first is expected again on the
                // eighth.
                Assert.Equal(chart.Series[0].Color, chart.Series[7].Color);
            }
        }

        [Theory]
        [InlineData(false, "CDR3", "Please add IMGT preprocessed files into listbox!")]
        [InlineData(true, "VJ", "The genelists are not downloaded now, please go to Settings > Update IMGT Gene Lists and ensure that you have a valid internet connection.")]
        public void Start_warns_without_files_and_without_gene_lists(bool files, string gene, string warning)
        {
            // The real "current" folder is moved aside and an empty one put in its place, so the
            // comparer finds no gene lists.
            string current = Path.Combine(TestArchive.Output, "current");
            string aside = Path.Combine(TestArchive.Folder, "current-aside");
            Directory.Move(current, aside);
            Directory.CreateDirectory(current);
            // The finally block deletes the empty folder and moves the original back, even if an
            // assertion fails, so later tests see the gene lists again.
            try
            {
                using (MainWindow main = new MainWindow())
                {
                    // Without files the CDR3 case is expected to stop at the missing-files
                    // warning. With files, VJ needs the gene lists and warns that they are
                    // missing.
                    MultiClonalityComparer comparer = files ? Open(main, Archives()) : Open(main);
                    comparer.pgClass.GeneSelector = (ComparerParameters.GeneCombination)Enum.Parse(typeof(ComparerParameters.GeneCombination), gene);
                    // The answer is set before the click that raises the message box.
                    Ui.AnswerMessageBox(DialogResult.OK);
                    Ui.Click(comparer, "analysisButton");
                    Assert.Equal(warning, Ui.Messages.Last());
                    // After a warning no result tab is created.
                    Assert.Equal(0, Tabs(comparer).TabCount);
                }
            }
            finally
            {
                Directory.Delete(current, true);
                Directory.Move(aside, current);
            }
        }

        [Fact]
        public void Colours_titles_update_and_download_act_on_the_chart()
        {
            using (MainWindow main = new MainWindow())
            {
                MultiClonalityComparer comparer = Open(main, Archives());
                Ui.Click(comparer, "analysisButton");
                ColorDialog dialog = Ui.Field<ColorDialog>(comparer, "colorDialog1");
                // Each click of the colour button takes the dialog's answer and adds one colour,
                // Orange for the first sample and Purple for the second.
                foreach (Color colour in new[] { Color.Orange, Color.Purple })
                {
                    Ui.AnswerColorDialog(dialog, colour);
                    Ui.Click(comparer, "colorButton");
                }
                Ui.AnswerMessageBox(DialogResult.OK);
                // A third colour with only two files loaded is refused, and the list stays at two.
                Ui.Click(comparer, "colorButton");
                Assert.Equal("You can only select as many colors as files are loaded in!", Ui.Messages.Last());
                Assert.Equal(2, Ui.Field<ListBox>(comparer, "colorListBox").Items.Count);

                Ui.Field<TextBox>(comparer, "xAxisTextbox").Text = "CDR3 (AA)";
                Ui.Field<TextBox>(comparer, "yAxisTextbox").Text = "% of sequences";
                Ui.Click(comparer, "updateButton");
                Chart chart = Tabs(comparer).TabPages[0].Controls.OfType<Chart>().Single();
                // Colours are compared by ARGB value, because Color equality also compares whether
                // a colour is named.
                Assert.Equal(new[] { Color.Orange.ToArgb(), Color.Purple.ToArgb() }, chart.Series.Select(s => s.Color.ToArgb()));
                Assert.Equal("CDR3 (AA)", chart.ChartAreas["Area"].AxisX.Title);
                Assert.Equal("% of sequences", chart.ChartAreas["Area"].AxisY.Title);

                Ui.Click(comparer, "deleteColorButton");
                Ui.Click(comparer, "updateButton");
                // After the colour delete and update, the series are expected back on Red and
                // Green.
                Assert.Equal(new[] { Color.Red, Color.Green }, chart.Series.Select(s => s.Color));

                string picture = Path.Combine(TestArchive.Folder, "comparison");
                Ui.AnswerFileDialog(Ui.Field<SaveFileDialog>(comparer, "saveFileDialog1"), picture);
                Ui.Click(comparer, "downloadButton");
                // The saved picture gets a ".jpeg" extension and must begin with the JPEG
                // start-of-image bytes FF D8.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(picture + ".jpeg").Take(2));
            }
        }

        [Fact]
        public void Right_click_Rename_and_Close_act_on_the_clicked_tab()
        {
            using (MainWindow main = new MainWindow())
            {
                MultiClonalityComparer comparer = Open(main, Archives());
                comparer.pgClass.Tableview = true;
                Ui.Click(comparer, "analysisButton");
                TabControl tabs = Tabs(comparer);
                // The mouse-down handler is called directly with a right-button click at the
                // centre of the tab's rectangle, standing in for a real click on that tab.
                Action<int> rightClick = index =>
                {
                    Rectangle tab = tabs.GetTabRect(index);
                    Ui.Call(comparer, "tabControl_MouseDown", tabs, new MouseEventArgs(MouseButtons.Right, 1, tab.X + tab.Width / 2, tab.Y + tab.Height / 2, 0));
                };

                // Selecting tab 1 and then right-clicking tab 0 shows that rename acts on the
                // clicked tab, not the selected one.
                tabs.SelectedIndex = 1;
                rightClick(0);
                // The rename window's answer is set before the menu click that opens it.
                Ui.AnswerForm<RenameWindow>(rename =>
                {
                    Ui.Field<TextBox>(rename, "nameTextBox").Text = "donors";
                    Ui.Click(rename, "okButton");
                });
                // Menu item 1 renames the tab and item 0 closes it.
                tabs.ContextMenu.MenuItems[1].PerformClick();
                Assert.Equal(new[] { "donors", "Table View" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                rightClick(1);
                tabs.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(new[] { "donors" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            }
        }
    }
}
