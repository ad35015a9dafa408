using System;
using System.Windows.Forms;
using Analyzer.Sequence_Detail_Analyzer;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.Views;
using Transplant.GUI;

namespace Forms_Transplant.User_Controlls {
    /// <summary>
    /// Starts the analyses of the selected IMGT set: each button opens its live view in a tab of an
    /// analysis result window, and each view's pin files its result back into the problem's tree.
    /// </summary>
    public partial class AnalyzerSelection : UserControl {
        private SequenceAnalyzer analyzerValue;
        private ProblemWindow problemValue;
        private AnalysisResultWindow results = new AnalysisResultWindow();

        public SequenceAnalyzer analyzer {
            get { return analyzerValue; }
            set { analyzerValue = value; }
        }

        /// <summary>
        /// Setting the problem window shows the patient ID and data information of its loader.
        /// </summary>
        public ProblemWindow problem {
            get { return problemValue; }
            set {
                problemValue = value;
                showInformation(value.loader.patientID, value.loader.dataInformation);
            }
        }

        public AnalyzerSelection() {
            InitializeComponent();
        }

        public AnalyzerSelection(SequenceAnalyzer analyzer, ProblemWindow problem, string patientID, string dataInformation) {
            InitializeComponent();
            this.analyzerValue = analyzer;
            this.problemValue = problem;
            showInformation(patientID, dataInformation);
        }

        private void showInformation(string patientID, string dataInformation) {
            patientLabel.Text = "Patient ID: " + patientID;
            dataInformationLabel.Text = "Data Information: " + dataInformation;
        }

        private void openView(Control view, string title) {
            view.Dock = DockStyle.Fill;
            TabPage tab = new TabPage();
            tab.Text = title;
            tab.Controls.Add(view);

            // Like the problem window's reopened results, the live views share one result window
            // until the user closes it.
            if (!results.Visible) {
                results = new AnalysisResultWindow();
                results.MdiParent = problem.MdiParent;
                results.Visible = true;
                results.Show();
            }
            results.tabControl1.Controls.Add(tab);
            results.tabControl1.SelectedTab = tab;
        }

        private void sequenceButton_Click(object sender, EventArgs e) {
            openView(new SequenceView(analyzer, problem), "Sequence Analysis");
        }

        private void graphicsButton_Click(object sender, EventArgs e) {
            openView(new GraphicAnalyzer(analyzer, problem), "Sequence Graphics");
        }

        private void primerButton_Click(object sender, EventArgs e) {
            openView(new PrimerView(analyzer, problem), "Primer Analysis");
        }

        private void cloneButton_Click(object sender, EventArgs e) {
            openView(new ClonalityReducedDisplay(analyzer, problem), "Clone Analysis");
        }

        private void diversityButton_Click(object sender, EventArgs e) {
            openView(new DiversityReducedDisplay(analyzer, problem), "Diversity Analysis");
        }

        private void vdjButton_Click(object sender, EventArgs e) {
            problem.detailAnalyser = new DetailAnalysis(analyzer);
            openView(new VDJCombinationView(problem.detailAnalyser, problem), "V(D)J Visualizer");
        }
    }
}
