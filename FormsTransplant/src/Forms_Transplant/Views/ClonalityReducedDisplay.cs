using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using Importer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    /// <summary>
    /// Clone analysis of one IMGT set: the clonotypes of the chosen kind (CDR1, CDR2, CDR3, V-J
    /// pairing or nucleotide sequence) and functionality with their count and share of all clones,
    /// and the most frequent ones as a histogram. Pin files the result under "Clone Analysis
    /// Results"; a pinned result reopens read-only.
    /// </summary>
    public partial class ClonalityReducedDisplay : UserControl
    {
        private SequenceAnalyzer analyzer;
        private ProblemWindow problem;
        private CloneDetail content;

        public ClonalityReducedDisplay(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
            InitializeComponent();
            this.analyzer = analyzer;
            this.problem = problem;
            clonotypeComboBox.SelectedItem = "CDR3";
            functionalityComboBox.SelectedItem = "all";
        }

        public ClonalityReducedDisplay(CloneDetail content, ProblemWindow problem)
        {
            InitializeComponent();
            this.problem = problem;
            this.content = content;
            clonotypeComboBox.SelectedItem = content.clonotype;
            functionalityComboBox.SelectedItem = content.functionality;
            topClonesUpDown.Value = content.topClones;
            // ProblemWindow's fillClonalityView disables nothing, so the reopened view is made
            // read-only here.
            clonotypeComboBox.Enabled = false;
            functionalityComboBox.Enabled = false;
            topClonesUpDown.Enabled = false;
            analyseButton.Enabled = false;
            pinButton.Enabled = false;
            showClones();
        }

        private void analyseButton_Click(object sender, EventArgs e)
        {
            string clonotype = clonotypeComboBox.SelectedItem.ToString();
            string functionality = functionalityComboBox.SelectedItem.ToString();
            Dictionary<string, SequenceAnalyzer.CloneList> clones = selectClones(analyzer, clonotype, functionality).ElementAt(0);

            List<KeyValuePair<string, SequenceAnalyzer.CloneList>> ordered = clones.OrderByDescending(clone => clone.Value.cloneCounter).ToList();
            content = new CloneDetail();
            content.clonotype = clonotype;
            content.functionality = functionality;
            content.topClones = (int)topClonesUpDown.Value;
            content.clonotypes = ordered.Select(clone => clone.Key).ToArray();
            content.counts = ordered.Select(clone => clone.Value.cloneCounter).ToArray();
            content.totalClones = analyzer.calculateTotalClonesNumber(clones);
            showClones();
            pinButton.Enabled = true;
        }

        /// <summary>
        /// The clones of the chosen clonotype and functionality ("all" or lower case, as the lists
        /// show them). As in setCloneBasics, CDR clonotypes come from the amino acid table the set
        /// was loaded with (the loader reads the gapped or the ungapped one), the V-J pairings and
        /// nucleotide sequences from the summary.
        /// </summary>
        internal static List<Dictionary<string, SequenceAnalyzer.CloneList>> selectClones(SequenceAnalyzer analyzer, string clonotype, string functionality)
        {
            LoadIMGTFiles loader = analyzer.loader;
            bool gapped = loader.gappedAAData != null;
            MySequenceData data = !clonotype.Contains("CDR") ? loader.mySequenceData : gapped ? loader.gappedAAData : loader.ungappedAAData;
            // selectClonalitySelection knows the CDR functionalities in upper case only; the V-J
            // and nucleotide branches lower-case them again.
            return analyzer.createDiversityClones(data, gapped, clonotype, functionality == "all" ? functionality : functionality.ToUpper());
        }

        /// <summary>
        /// Lists every clonotype of content and charts the top ones. The share is taken of all
        /// clones of the selection, as the clone reports of printCloneLists take it.
        /// </summary>
        private void showClones()
        {
            double[] shares = new double[content.counts.Length];
            cloneListView.Items.Clear();
            for (int i = 0; i < content.counts.Length; i++)
            {
                shares[i] = content.counts[i] / Convert.ToDouble(content.totalClones) * 100.0;
                cloneListView.Items.Add(new ListViewItem(new[] { content.clonotypes[i], content.counts[i].ToString(), Math.Round(shares[i], 2).ToString() }));
            }
            summaryLabel.Text = "Clonotypes: " + content.counts.Length + "    Clones: " + content.totalClones;

            int top = Math.Min(content.topClones, content.counts.Length);
            new GraphicalViews().simpleHistogramView(content.clonotypes.Take(top).ToArray(), shares.Take(top).ToArray(), cloneChart,
                "Top " + top + " " + content.clonotype + " clones (" + content.functionality + ")", "clonotype", "share of all clones [%]", "Clones", 0);
        }

        private void pinButton_Click(object sender, EventArgs e)
        {
            problem.addClonalityViewToTree(content);
        }
    }
}
