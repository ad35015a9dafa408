/*
 * Draws the histogram through GraphicalViews when built, then adds the stored title and axis
 * labels if a title exists. A picked colour waits in selectedColor until Update runs. Update swaps
 * content for a fresh PrimerVisualizer with the text-box labels, and Pin hands the current content
 * to the problem window, so edits that Update has not applied are not filed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Analyzer.Datatypes;
using Analyzer.Graphical_Analyzer;
using Transplant.GUI;

namespace Forms_Transplant.Views
{
    /// <summary>
    /// The primer histogram: one column per primer, its share of the set's sequences. Update
    /// applies the title, axis labels and colour; Pin files the chart as shown.
    /// </summary>
    public partial class GeneralGraphicalView : UserControl
    {
        /// <summary>
        /// Replaced on each Update, never changed in place; Pin files whatever this holds at that
        /// moment.
        /// </summary>
        private PrimerVisualizer content;
        private ProblemWindow problem;
        /// <summary>
        /// Set by the colour dialog; it reaches the chart and content only when Update runs.
        /// </summary>
        private Color selectedColor;
        private GraphicalViews viewer = new GraphicalViews();

        public GeneralGraphicalView(PrimerVisualizer content, ProblemWindow problem)
        {
            InitializeComponent();
            this.content = content;
            this.problem = problem;
            selectedColor = content.color;
            colorButton.BackColor = content.color;
            // Drawn first with empty labels; the stored labels are applied only by the title
            // branch below.
            viewer.primerHistogramView(content.primerNames, content.frequencies, chart1, "", "", "", content.color);
            // With a null title, the axis fields are not read either, and the text boxes keep
            // their designer defaults.
            if (content.title != null)
            {
                titleTextBox.Text = content.title;
                xAxisTextBox.Text = content.xAxis;
                yAxisTextbox.Text = content.yAxis;
                viewer.updateLegendsCharts(content.title, content.xAxis, content.yAxis, chart1, content.color);
            }
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                selectedColor = colorDialog1.Color;
                colorButton.BackColor = selectedColor;
            }
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            viewer.updateLegendsCharts(titleTextBox.Text, xAxisTextBox.Text, yAxisTextbox.Text, chart1, selectedColor);
            // A new object, so a chart pinned before keeps its labels.
            PrimerVisualizer updated = new PrimerVisualizer();
            updated.primerNames = content.primerNames;
            updated.frequencies = content.frequencies;
            updated.title = titleTextBox.Text;
            updated.xAxis = xAxisTextBox.Text;
            updated.yAxis = yAxisTextbox.Text;
            updated.color = selectedColor;
            content = updated;
        }

        private void pinButton_Click(object sender, EventArgs e)
        {
            // Until Update runs, this files the content passed to the constructor, not unapplied
            // text-box edits.
            problem.addNewPrimerVisualizerAnalysisNode(content);
        }
    }
}
