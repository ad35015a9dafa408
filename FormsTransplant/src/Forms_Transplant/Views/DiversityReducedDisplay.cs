using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Analyzer.Datatypes;
using Analyzer.Evolution_Strategy;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    /// <summary>
    /// Diversity analysis of an IMGT set: the number of distinct clonotypes against the number of
    /// sequences read, fitted with the evolution strategy of y = a(1 - e^(-bx)) + kx. Live from the
    /// analyzer selection; Pin files the result under "Diversity Analysis Results", and a
    /// double-click there reopens it read-only.
    /// </summary>
    public partial class DiversityReducedDisplay : UserControl
    {
        private SequenceAnalyzer analyzer;
        private ProblemWindow problem;
        private DiversityDetails content;

        public DiversityReducedDisplay(SequenceAnalyzer analyzer, ProblemWindow problem)
        {
            InitializeComponent();
            this.analyzer = analyzer;
            this.problem = problem;
            clonotypeComboBox.SelectedItem = "CDR3";
            functionalityComboBox.SelectedItem = "all";
        }

        public DiversityReducedDisplay(DiversityDetails content, ProblemWindow problem)
        {
            InitializeComponent();
            this.content = content;
            this.problem = problem;
            clonotypeComboBox.SelectedItem = content.clonotype;
            functionalityComboBox.SelectedItem = content.functionality;
            // ProblemWindow.fillDiversityView disables nothing, so the reopened view does it here.
            clonotypeComboBox.Enabled = false;
            functionalityComboBox.Enabled = false;
            startButton.Enabled = false;
            pinButton.Enabled = false;
            drawDiversity();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            string clonotype = clonotypeComboBox.SelectedItem.ToString();
            string functionality = functionalityComboBox.SelectedItem.ToString();
            List<Dictionary<string, SequenceAnalyzer.CloneList>> clones = ClonalityReducedDisplay.selectClones(analyzer, clonotype, functionality);

            // Each clone list holds its sequence numbers in file order: sorted together they give
            // the order the sequences were read in, and a clonotype is new at its first number.
            var reads = clones.SelectMany(d => d.Values).SelectMany(c => c.seqIdentifierClones.Select(n => new { n, first = n == c.seqIdentifierClones[0] })).OrderBy(r => r.n).ToList();
            if (reads.Count == 0)
            {
                MessageBox.Show("The IMGT set holds no " + functionality + " sequences with a " + clonotype + " clonotype.", "Warning");
                return;
            }
            List<double> xValues = new List<double>();
            List<double> yValues = new List<double>();
            double distinct = 0;
            for (int i = 0; i < reads.Count; i++)
            {
                if (reads[i].first)
                    distinct++;
                xValues.Add(i + 1);
                yValues.Add(distinct);
            }

            Cursor = Cursors.WaitCursor;
            // The solutions come sorted best first.
            Solution best = new ESCalculation(new Problem(xValues, yValues), analyzer.loader.patientID).performEvolutionStrategy()[0];
            Cursor = Cursors.Default;

            content = new DiversityDetails
            {
                clonotype = clonotype,
                functionality = functionality,
                filename = analyzer.loader.patientID,
                xValues = xValues,
                yValues = yValues,
                estimatedValues = best.yList_.ToList(),
                a = best.a,
                b = best.b,
                k = best.k,
                quality = best.quality
            };
            drawDiversity();
            pinButton.Enabled = true;
        }

        private void drawDiversity()
        {
            List<DataPoint> points = new List<DataPoint>();
            for (int i = 0; i < content.xValues.Count; i++)
            {
                points.Add(new DataPoint(content.xValues[i], content.yValues[i]));
            }
            new GraphicalViews().diversityPointChart(points, diversityChart, content.estimatedValues, content.xValues, "", "", "", content.filename, content.a, new List<Color>());
            fitLabel.Text = "y = a(1 - e^(-bx)) + kx:   a = " + content.a.ToString("G4") + ",   b = " + content.b.ToString("G4") + ",   k = " + content.k.ToString("G4") + ",   mean squared error = " + content.quality.ToString("G4");
        }

        private void pinButton_Click(object sender, EventArgs e)
        {
            problem.addDiversityToTree(content);
        }
    }
}
