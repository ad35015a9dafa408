using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views {
    /// <summary>
    /// Charts the sequence basics of an IMGT set: the shares of the chosen functionality classes,
    /// or the V, D or J usage at gene or allele level, as pie, doughnut, column or bar chart. Pin
    /// files the drawn chart as a BasicsVisualizer into the problem's tree, which reopens it here.
    /// </summary>
    public partial class GraphicAnalyzer : UserControl {
        private SequenceAnalyzer analyzer;
        private ProblemWindow problem;
        private BasicsVisualizer content;
        private GraphicalViews viewer = new GraphicalViews();
        private Color color = Color.Lime;

        public GraphicAnalyzer(SequenceAnalyzer analyzer, ProblemWindow problem) {
            InitializeComponent();
            this.analyzer = analyzer;
            this.problem = problem;
            chartComboBox.SelectedIndex = 0;
            colorTextbox.Text = color.Name;
            // Nothing to pin until Load has drawn a chart.
            pinButton.Enabled = false;
        }

        /// <summary>
        /// Reopens a pinned chart: shows the choice and labels it was drawn with and redraws it
        /// from the stored values.
        /// </summary>
        public GraphicAnalyzer(BasicsVisualizer content, ProblemWindow problem) {
            InitializeComponent();
            this.content = content;
            this.problem = problem;
            if (content.functionalities != null) {
                foreach (string functionality in content.functionalities) {
                    functionalityListBox.SelectedItems.Add(functionality);
                }
            } else {
                geneUsageListbox.SelectedItem = content.gene;
            }
            includeAllelsCheckBox.Checked = content.alleles;
            chartComboBox.SelectedItem = content.chartType;
            titleTextbox.Text = content.title;
            xAxisTextBox.Text = content.xLabel;
            yAxisTextbox.Text = content.yLabel;
            commentTextbox.Text = content.comment;
            color = content.color;
            colorTextbox.Text = color.Name;
            draw();
        }

        /// <summary>
        /// A chart shows either functionality classes or one gene usage, so choosing in one list
        /// clears the other.
        /// </summary>
        private void functionalityListBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (functionalityListBox.SelectedItems.Count > 0) {
                geneUsageListbox.ClearSelected();
            }
        }

        private void geneUsageListbox_SelectedIndexChanged(object sender, EventArgs e) {
            if (geneUsageListbox.SelectedItem != null) {
                functionalityListBox.ClearSelected();
            }
        }

        /// <summary>
        /// The "name\tcount\tpercent" lines of the chosen gene usage. The allele lists are
        /// computed here for all sequences, because the analysis leaves them holding one
        /// functionality's alleles.
        /// </summary>
        private List<string> geneUsage(string gene, bool alleles) {
            SequenceBasics basics = analyzer.basicInformation;
            if (alleles) {
                analyzer.doAllelCalculations("", "allel");
                return gene == "V" ? basics.vAllelList : gene == "D" ? basics.dAllelList : basics.jAllelList;
            }
            return gene == "V" ? basics.vGenList : gene == "D" ? basics.dGenList : basics.jGenList;
        }

        /// <summary>
        /// Share of a functionality class in percent of the classified sequences, as the sequence
        /// analysis shows it.
        /// </summary>
        private double functionalityShare(string functionality) {
            SequenceBasics basics = analyzer.basicInformation;
            switch (functionality) {
                case "productive": return basics.perProdSeq;
                case "unproductive": return basics.perNonProdSeq;
                case "unknown": return basics.perUnknownSeq;
                default: return basics.perNoResultSeq;
            }
        }

        private void loadButton_Click(object sender, EventArgs e) {
            BasicsVisualizer chart = new BasicsVisualizer();
            if (geneUsageListbox.SelectedItem != null) {
                chart.gene = geneUsageListbox.SelectedItem.ToString();
                chart.alleles = includeAllelsCheckBox.Checked;
                chart.seriesName = chart.gene + (chart.alleles ? " allele usage" : " gene usage");
                string[][] lines = geneUsage(chart.gene, chart.alleles).Select(line => line.Split('\t')).ToArray();
                chart.types = lines.Select(line => line[0]).ToArray();
                // The percentages were written with the current culture, so they are read with it.
                chart.values = lines.Select(line => Convert.ToDouble(line[2])).ToArray();
            } else if (functionalityListBox.SelectedItems.Count > 0) {
                chart.functionalities = functionalityListBox.SelectedItems.Cast<string>().ToArray();
                chart.seriesName = "Functionality";
                chart.types = chart.functionalities;
                chart.values = chart.functionalities.Select(functionalityShare).ToArray();
            } else {
                MessageBox.Show("Please select functionality classes or a gene usage!", "Warning");
                return;
            }
            if (chart.types.Length == 0) {
                MessageBox.Show("The IMGT set holds no " + chart.seriesName + "!", "Warning");
                return;
            }
            chart.chartType = chartComboBox.SelectedItem.ToString();
            chart.title = titleTextbox.Text;
            chart.xLabel = xAxisTextBox.Text;
            chart.yLabel = yAxisTextbox.Text;
            chart.color = color;
            content = chart;
            draw();
            pinButton.Enabled = true;
        }

        /// <summary>
        /// Draws content: pie and doughnut with pieChartSequenceView, column and bar with
        /// histogramViewDouble in the chosen colour.
        /// </summary>
        private void draw() {
            if (content.chartType == "Pie" || content.chartType == "Doughnut") {
                viewer.pieChartSequenceView(content.title, content.types, content.values, basicsChart, content.chartType);
            } else {
                viewer.histogramViewDouble(content.types, content.values, basicsChart, content.xLabel, content.yLabel, content.title, content.color, content.seriesName, content.chartType);
            }
        }

        private void colorButton_Click(object sender, EventArgs e) {
            if (colorDialog1.ShowDialog() == DialogResult.OK) {
                color = colorDialog1.Color;
                colorTextbox.Text = color.Name;
            }
        }

        /// <summary>
        /// Files the drawn chart with the comment under the selected IMGT set; Load makes the next
        /// one, so a chart is filed once.
        /// </summary>
        private void pinButton_Click(object sender, EventArgs e) {
            content.comment = commentTextbox.Text;
            problem.addNewBasicsView(content);
            pinButton.Enabled = false;
        }
    }
}
