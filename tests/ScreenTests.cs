/*
 * GUI tests of the main window's start, import and problem window, plus helpers that the other
 * test classes share. Import drives the FileImporter as a user would and returns the last problem
 * window, or null when none opened. NewAnalysis and Reopen click the selection panel or
 * double-click a tree node, then return the newest view of the wanted type found through
 * OpenedViews. Each set node in the tree holds Files first and Analyses last, and Analyses holds
 * five result categories.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.User_Controlls;
using Forms_Transplant.Views;
using Transplant.GUI;
using Transplant.GUI.GUI_Forms;
using Xunit;

namespace Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// Imports an archive the way a user does: File > Import, browse, Load Analysis.
        /// </summary>
        public static ProblemWindow Import(MainWindow main, string archive, string dataInformation = "tube B", Action<ParameterSettingGUI> settings = null)
        {
            // The importer is shown as a form owned by main. The file dialog is answered before
            // pathSetButton is clicked, so the browse returns archive.
            FileImporter importer = new FileImporter();
            importer.Show(main);
            Ui.AnswerFileDialog(Ui.Field<OpenFileDialog>(importer, "openFileDialog1"), archive);
            Ui.Click(importer, "pathSetButton");
            // The parameter dialog's answer must be arranged before settingButton opens it. The
            // callback changes the settings and then clicks OK.
            if (settings != null)
            {
                Ui.AnswerForm<ParameterSettingGUI>(dialog =>
                {
                    settings(dialog);
                    Ui.Click(dialog, "okButton");
                });
                Ui.Click(importer, "settingButton");
            }
            // dataInformation becomes the problem window's title and part of its information text.
            Ui.Field<TextBox>(importer, "dataInformationTextBox").Text = dataInformation;
            Ui.Click(importer, "loadAnalysisButton");
            // Returns null when the import opened no problem window, as when the No result
            // question is answered No.
            return main.MdiChildren.OfType<ProblemWindow>().LastOrDefault();
        }

        private static TreeView Tree(ProblemWindow problem)
        {
            return Ui.Field<TreeView>(problem, "treeView1");
        }

        /// <summary>
        /// The views of type T in the main window's analysis result windows, in opening order.
        /// </summary>
        public static IEnumerable<T> OpenedViews<T>(Form main) where T : Control
        {
            // Walks every analysis result window among main's MDI children, each of its tab pages,
            // and the controls of type T on them.
            return main.MdiChildren.OfType<AnalysisResultWindow>().SelectMany(w => w.tabControl1.TabPages.Cast<TabPage>()).SelectMany(t => t.Controls.OfType<T>());
        }

        public static T OpenedView<T>(Form main) where T : Control
        {
            // Last throws when no such view is open, so the caller fails at once.
            return OpenedViews<T>(main).Last();
        }

        /// <summary>
        /// New Analysis, then the selection panel's button; returns the view it opened.
        /// </summary>
        public static T NewAnalysis<T>(ProblemWindow problem, string button) where T : Control
        {
            // New Analysis puts an AnalyzerSelection panel into the second panel of the split
            // container; Single expects exactly one.
            Ui.Click(problem, "newButton");
            Ui.Click(Ui.Field<SplitContainer>(problem, "splitContainer1").Panel2.Controls.OfType<AnalyzerSelection>().Single(), button);
            return OpenedView<T>(problem.MdiParent);
        }

        /// <summary>
        /// Double-clicks a pinned result node; returns the view it reopened.
        /// </summary>
        public static T Reopen<T>(ProblemWindow problem, TreeNode node) where T : Control
        {
            // Calls the tree's double-click handler directly, with an event for node, the left
            // button and two clicks, instead of sending real mouse input.
            Ui.Call(problem, "treeView1_MouseDoubleClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
            return OpenedView<T>(problem.MdiParent);
        }

        [Fact]
        public void The_start_makes_the_settings_file_and_the_output_folders()
        {
            // Output is read before the settings file is deleted; saved keeps the file's text for
            // the finally block.
            string output = TestArchive.Output;
            string home = Environment.GetEnvironmentVariable("HOME");
            string saved = File.ReadAllText(Utilities.settingsFile);
            try
            {
                File.Delete(Utilities.settingsFile);
                // HOME is moved into the test folder. The expected path is taken from MyDocuments
                // after this change, so both sides resolve against the same HOME.
                Environment.SetEnvironmentVariable("HOME", Path.Combine(TestArchive.Folder, "home"));
                using (new MainWindow())
                {
                    // The first line of the recreated settings file holds the output root, ending
                    // with a separator.
                    string made = File.ReadAllLines(Utilities.settingsFile)[0];
                    Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Imex") + Path.DirectorySeparatorChar, made);
                    Assert.True(Directory.Exists(made + "results") && Directory.Exists(made + "current") && Directory.Exists(made + "merger"));
                }
            }
            finally
            {
                // HOME and the settings file are restored even when an assertion fails, so later
                // tests see the old settings.
                Environment.SetEnvironmentVariable("HOME", home);
                File.WriteAllText(Utilities.settingsFile, saved);
            }
        }

        [Fact]
        public void Import_lists_previews_and_opens_the_analysis_window()
        {
            TestArchive.Output.ToString();
            string archive = TestArchive.Sample("patient7.run");
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                FileImporter importer = new FileImporter();
                importer.Show(main);
                // Loading before any archive is chosen only shows a warning and opens no window.
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(importer, "loadAnalysisButton");
                Assert.Equal("Please choose an IMGT archive first!", Ui.Messages.Last());
                Assert.Empty(main.MdiChildren.OfType<ProblemWindow>());
                Ui.AnswerFileDialog(Ui.Field<OpenFileDialog>(importer, "openFileDialog1"), archive);
                Ui.Click(importer, "pathSetButton");
                CheckedListBox entries = Ui.Field<CheckedListBox>(importer, "checkIMGTListBox");
                Assert.Equal(5, entries.Items.Count);
                // Ticking the fourth entry and clicking load shows the start of that entry,
                // beginning with its header columns.
                entries.SetItemChecked(3, true);
                Ui.Click(importer, "loadDataButton");
                Assert.StartsWith("Sequence number\tSequence ID\tFunctionality", Ui.Field<TextBox>(importer, "previewTextbox").Text);

                Ui.AnswerForm<ParameterSettingGUI>(dialog =>
                {
                    // Choosing IGH here must reach the loader as its receptor.
                    Ui.Field<ComboBox>(dialog, "receptorComboBox").SelectedItem = "IGH";
                    Ui.Click(dialog, "okButton");
                });
                Ui.Click(importer, "settingButton");
                Ui.Field<TextBox>(importer, "dataInformationTextBox").Text = "tube B";
                Ui.Click(importer, "loadAnalysisButton");

                ProblemWindow problem = main.MdiChildren.OfType<ProblemWindow>().Single();
                Assert.Equal("tube B", problem.Text);
                Assert.Equal("IGH", problem.loader.receptorCell);
                TreeNode set = Tree(problem).Nodes.Cast<TreeNode>().Single();
                Assert.Equal("IMGT Set: patient7.run.zip", set.Text);
                Assert.Equal(new[] { "Files", "Analyses" }, set.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(5, set.Nodes[0].Nodes.Count);
                // Other tests reach these categories by index: 0 for sequence and graphics
                // results, 1 for primer results.
                Assert.Equal(new[] { "Sequence Analysis Results", "Primer Analysis Results", "Clone Analysis Results", "Diversity Analysis Results", "V(D)J Visualizer Results" }, set.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Patient ID: patient7.run.zip", Ui.Field<Label>(Ui.Field<AnalyzerSelection>(problem, "analyzerSelection1"), "patientLabel").Text);
                Assert.Equal(new[] { "Patient ID:", "patient7.run.zip", "Data Information: ", "tube B", "" }, Ui.Field<TextBox>(problem, "textBox1").Lines);
                // The analysis files its clone reports under the patient ID cut at the first dot.
                Assert.True(Directory.Exists(Path.Combine(TestArchive.Output, "results", "patient7")));
            }
        }

        [Fact]
        public void Sequence_analysis_shows_counts_downloads_a_list_pins_and_reopens()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = Import(main, TestArchive.Sample());
                Ui.Click(problem, "newButton");
                AnalyzerSelection selection = Ui.Field<SplitContainer>(problem, "splitContainer1").Panel2.Controls.OfType<AnalyzerSelection>().Single();
                Assert.Equal("Data Information: tube B", Ui.Field<Label>(selection, "dataInformationLabel").Text);
                Ui.Click(selection, "sequenceButton");

                SequenceView view = OpenedView<SequenceView>(main);
                // Of the 5 sequences with a result, 3 are productive, 1 unproductive and 1
                // unknown. The one No result sequence is counted separately.
                Assert.Equal(new[] { "5", "3", "1", "1", "1" }, new[] { "totalSeqTextBox", "prodSeqTextBox", "nonProdSeqTextBox", "unknownTextbox", "noResultCountTextBox" }.Select(box => Ui.Field<TextBox>(view, box).Text));
                // 3 productive out of 5 gives 60 percent.
                Assert.Equal("60", Ui.Field<TextBox>(view, "perProdSeqTextBox").Text);
                Assert.Equal(new[] { "Gen\t#\t%", "V20-1\t3\t60", "V5-1\t2\t40" }, Ui.Field<ListBox>(view, "vGenListView").Items.Cast<string>());
                Assert.Equal(new[] { "Gen\t#\t%", "J2-1\t3\t60", "J1-1\t2\t40" }, Ui.Field<ListBox>(view, "jGenListView").Items.Cast<string>());

                string csv = Path.Combine(TestArchive.Folder, "v-genes.csv");
                Ui.AnswerFileDialog(Ui.Field<SaveFileDialog>(view, "saveFileDialog1"), csv);
                // Saving the V list writes one gene;count;share line per gene, without the header
                // row of the list box.
                Ui.Click(view, "button1");
                Assert.Equal(new[] { "V20-1;3;60", "V5-1;2;40" }, File.ReadAllLines(csv));

                // button4 pins the view into the first category.
                Ui.Click(view, "button4");
                TreeNode pinned = Tree(problem).Nodes[0].LastNode.Nodes[0].Nodes.Cast<TreeNode>().Single();
                SequenceView reopened = Reopen<SequenceView>(problem, pinned);
                Assert.NotSame(view, reopened);
                // The reopened copy hides its pin button.
                Assert.False(reopened.button4.Visible);
                Assert.Equal("3", Ui.Field<TextBox>(reopened, "prodSeqTextBox").Text);
            }
        }

        [Fact]
        public void Result_nodes_rename_and_delete_but_categories_stay()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = Import(main, TestArchive.Sample());
                TreeView tree = Tree(problem);
                // Files a basic-information result under the first category without opening a
                // view.
                problem.addNewAnalysisNode(problem.analyzer.basicInformation);
                TreeNode category = tree.Nodes[0].LastNode.Nodes[0];
                TreeNode result = category.Nodes[0];

                tree.SelectedNode = result;
                Ui.AnswerForm<RenameWindow>(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "nameTextBox").Text = "first look";
                    Ui.Click(dialog, "okButton");
                });
                Ui.Click(problem, "renameButton");
                Assert.Equal("first look", result.Text);

                // The set node is not an analysis, so renaming it is refused with a message.
                tree.SelectedNode = tree.Nodes[0];
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(problem, "renameButton");
                Assert.Equal("You only can rename an analysis. Please select an analysis!", Ui.Messages.Last());

                // Deleting a category leaves it in place. Deleting the result node removes it,
                // which empties the category while all five categories remain.
                tree.SelectedNode = category;
                Ui.Click(problem, "deleteButton");
                tree.SelectedNode = result;
                Ui.Click(problem, "deleteButton");
                Assert.Empty(category.Nodes);
                Assert.Equal(5, tree.Nodes[0].LastNode.Nodes.Count);
            }
        }

        [Theory]
        [InlineData(3, DialogResult.No, 0)]
        [InlineData(3, DialogResult.Yes, 1)]
        [InlineData(1, DialogResult.No, 1)]
        public void A_set_asks_before_it_opens_when_its_no_result_sequences_reach_the_threshold(int noResults, DialogResult answer, int windows)
        {
            TestArchive.Output.ToString();
            // One ordinary sequence plus noResults sequences without a result.
            Seq[] seqs = new[] { new Seq() }.Concat(Enumerable.Range(0, noResults).Select(i => new Seq { Functionality = "No result" })).ToArray();
            string archive = TestArchive.Write("noresult" + noResults, seqs);
            using (MainWindow main = new MainWindow())
            using (Ui.AnswerMessageBox(answer))
            {
                main.Show();
                int messages = Ui.Messages.Count;
                // With a threshold of 2, three No result sequences reach it and raise the
                // question, so the answer decides the window count (No: 0, Yes: 1). One sequence
                // stays below the threshold, so nothing is asked and the set opens.
                Import(main, archive, settings: dialog => Ui.Field<NumericUpDown>(dialog, "thresholdNumericUpDown").Value = 2);
                // The expected text names 3 because only the three-sequence rows reach the
                // threshold.
                Assert.Equal(noResults >= 2 ? new[] { "The number of 'No result' sequences (3) is over or equal the threshold! Do you still want to open the experiment?" } : new string[0], Ui.Messages.Skip(messages));
                Assert.Equal(windows, main.MdiChildren.OfType<ProblemWindow>().Count());
            }
        }

        [Fact]
        public void Unticking_gapped_after_choosing_the_archive_loads_the_ungapped_analysis()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // Unticking gapped in the parameter dialog after the archive was chosen must still
                // switch the load to the ungapped tables.
                ProblemWindow problem = Import(main, TestArchive.Sample(), settings: dialog => Ui.Field<CheckBox>(dialog, "gappedCheckBox").Checked = false);
                // The clonotypes are counted from the ungapped amino acid table.
                Assert.Null(problem.loader.gappedAAData);
                Assert.Equal(2, problem.analyzer.basicInformation.clonotypesFunctional);
            }
        }

        [Fact]
        public void Pin_and_New_Analysis_with_a_file_entry_selected_warn()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = Import(main, TestArchive.Sample());
                SequenceView view = NewAnalysis<SequenceView>(problem, "sequenceButton");
                TreeNode set = Tree(problem).Nodes[0];
                // Selects the set's second file entry, which is not a set node.
                Tree(problem).SelectedNode = set.Nodes[0].Nodes[1];
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(view, "button4");
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Click(problem, "newButton");
                Assert.Equal(new[] { "Please select an IMGT set for performing analyses!", "Please select an IMGT Set from the treeview!" }, Ui.Messages.Skip(Ui.Messages.Count - 2));
                // The refused pin left the first category empty.
                Assert.Empty(set.LastNode.Nodes[0].Nodes);
            }
        }

        [Fact]
        public void Add_data_set_files_a_second_set_that_analyses_its_own_archive()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                ProblemWindow problem = Import(main, TestArchive.Sample());
                // The second archive holds two sequences. The dialog is answered before the menu
                // item asks for a file.
                Ui.AnswerFileDialog(Ui.Field<OpenFileDialog>(problem, "openFileDialog1"), TestArchive.Write("second", new Seq(), new Seq()));
                Ui.Field<ToolStripMenuItem>(problem, "addDatasetToolStripMenuItem").PerformClick();
                TreeView tree = Tree(problem);
                Assert.Equal(new[] { "IMGT Set: sample.zip", "IMGT Set: second.zip" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Adding a set selects its node, and analyses then work on the selected set.
                Assert.Same(tree.Nodes[1], tree.SelectedNode);
                Assert.Equal("1_Summary_second.txt", tree.Nodes[1].Nodes[0].Nodes[0].Text);

                // New Analysis on the selected second set counts its 2 sequences and shows its
                // archive name as the patient.
                Assert.Equal("2", Ui.Field<TextBox>(NewAnalysis<SequenceView>(problem, "sequenceButton"), "totalSeqTextBox").Text);
                Assert.Equal("Patient ID: second.zip", Ui.Field<Label>(Ui.Field<SplitContainer>(problem, "splitContainer1").Panel2.Controls.OfType<AnalyzerSelection>().Single(), "patientLabel").Text);
                tree.SelectedNode = tree.Nodes[0];
                // Reselecting the first set analyses its 5 sequences again.
                Assert.Equal("5", Ui.Field<TextBox>(NewAnalysis<SequenceView>(problem, "sequenceButton"), "totalSeqTextBox").Text);
            }
        }
    }
}
