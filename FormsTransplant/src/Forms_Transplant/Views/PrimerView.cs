/*
 * Loads a primer file into a list and, on Start, counts for each primer the analyzer's sequences
 * that contain it, showing counts and percentage shares and opening a chart tab. The content field
 * holds the view's state: a load replaces it with names and sequences only, with counts left null,
 * and Start swaps in a new PrimerDetails that adds counts and shares. Pin hands that object to the
 * problem window. The enabled flags keep the order of calls: Start is enabled only after a
 * successful load, and Pin only after Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    /// <summary>
    /// Primer analysis of one IMGT set: loads a primer file (one primer a line: name, tab,
    /// nucleotide sequence) and counts, for each primer, the set's sequences that contain it.
    /// </summary>
    public partial class PrimerView : UserControl
    {
        private SequenceAnalyzer analyzer;
        private ProblemWindow problem;
        private PrimerDetails content;

        public PrimerView(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
            InitializeComponent();
            this.analyzer = analyzer;
            this.problem = problem;
        }

        /// <summary>
        /// Shows a pinned analysis; the problem window disables the buttons.
        /// </summary>
        public PrimerView(PrimerDetails content, ProblemWindow problem)
        {
            InitializeComponent();
            this.content = content;
            this.problem = problem;
            fillList();
        }

        /// <summary>
        /// The lists are parallel by index: primerNames[i] goes with primerSequences[i], and after
        /// Start with counts[i] and shares[i]. Count and share cells appear only once counts is
        /// set, and shares are rounded to two decimals, so 33.3333 shows as 33.33.
        /// </summary>
        private void fillList()
        {
            primerFileTextBox.Text = content.primerFile;
            primerListView.Items.Clear();
            for (int i = 0; i < content.primerNames.Count; i++)
            {
                ListViewItem row = primerListView.Items.Add(content.primerNames[i]);
                row.SubItems.Add(content.primerSequences[i]);
                if (content.counts != null)
                {
                    row.SubItems.Add(content.counts[i].ToString());
                    row.SubItems.Add(Math.Round(content.shares[i], 2).ToString());
                }
            }
        }

        private void loadPrimerFileButton_Click(object sender, EventArgs e)
        {
            // Clearing FileName keeps the last chosen path from being preselected.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            PrimerDetails loaded = new PrimerDetails();
            loaded.primerFile = openFileDialog1.FileName;
            foreach (string line in File.ReadAllLines(openFileDialog1.FileName))
            {
                string[] cells = line.Split('\t');
                // A line needs a name cell and a non-blank second cell, and further cells are
                // ignored: "P1\tACGT\tnote" gives P1 and ACGT, while a line with no tab is
                // skipped.
                if (cells.Length >= 2 && cells[1].Trim() != "")
                {
                    loaded.primerNames.Add(cells[0].Trim());
                    loaded.primerSequences.Add(cells[1].Trim());
                }
            }
            // When no line qualifies, the earlier content and button states stay as they were.
            if (loaded.primerNames.Count == 0)
            {
                MessageBox.Show("The file holds no primers. Write one primer a line: its name, a tab, its sequence.", "Warning");
                return;
            }
            content = loaded;
            fillList();
            startPrimerAnalysis.Enabled = true;
            // Pin stays off because the new content has no counts yet.
            pinAnalysisButton.Enabled = false;
        }

        /// <summary>
        /// Counts the sequences of the productive, unproductive and unknown rows (the rows with a
        /// result) that contain each primer, ignoring case, and opens the chart of the shares.
        /// </summary>
        private void startPrimerAnalysis_Click(object sender, EventArgs e)
        {
            List<string> sequences = new List<string>();
            foreach (SequenceFunctionality functionality in analyzer.basicInformation.functionalityCollection)
            {
                // Sequences are upper-cased here once, and each primer is upper-cased at
                // comparison time, so matching ignores case.
                sequences.AddRange(functionality.productiveList.Concat(functionality.nonProductiveList).Concat(functionality.unknownList).Select(detail => detail.sequence.ToUpperInvariant()));
            }
            PrimerDetails analysis = new PrimerDetails();
            analysis.primerFile = content.primerFile;
            // The name and sequence lists are shared with the loaded content, not copied.
            analysis.primerNames = content.primerNames;
            analysis.primerSequences = content.primerSequences;
            // A sequence counts once per primer however often the primer occurs in it, and one
            // sequence may count for several primers, so the shares can sum to more than 100.
            analysis.counts = content.primerSequences.Select(primer => sequences.Count(sequence => sequence.Contains(primer.ToUpperInvariant()))).ToArray();
            // The share is 100 * count / total, so 3 of 12 sequences gives 25; with no sequences
            // it is 0 rather than the NaN that 0/0 would give.
            analysis.shares = analysis.counts.Select(count => sequences.Count == 0 ? 0 : 100.0 * count / sequences.Count).ToArray();
            content = analysis;
            fillList();
            pinAnalysisButton.Enabled = true;

            // The chart opens in a tab beside this view's tab.
            PrimerVisualizer chart = new PrimerVisualizer();
            chart.primerNames = content.primerNames.ToArray();
            chart.frequencies = content.shares;
            GeneralGraphicalView view = new GeneralGraphicalView(chart, problem);
            view.Dock = DockStyle.Fill;
            TabPage tab = new TabPage("Primer Chart");
            tab.Controls.Add(view);
            // The view must sit in a page of a TabControl, or this cast fails.
            TabControl tabs = (TabControl)Parent.Parent;
            tabs.Controls.Add(tab);
            tabs.SelectedTab = tab;
        }

        private void pinAnalysisButton_Click(object sender, EventArgs e)
        {
            problem.addNewPrimerAnalysisNode(content);
        }
    }
}
