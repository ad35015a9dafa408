/*
 * Turns V, D and J gene or allele combination counts from a loaded analysis into a histogram,
 * bubble plot, heat map or 3D histogram, and can also redraw a chart that was saved earlier. The
 * Update button reads the options through setParameter, gets counts from VDJBasics, merges them
 * with the reference maximum list where the chart needs it, and turns them into chart coordinates
 * with the transform methods. Every input to the drawn chart is recorded in a VDJVisualizer held
 * in content. The pin, table and label-update buttons reuse that object, and the constructor
 * taking a VDJVisualizer redraws from it without recomputing. The chart-type radio handlers reset
 * the cutoff and the offered combinations, so values restored from content must be applied after
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using Chart3DControlTest.Utility;
using Forms_Transplant.GUI_Forms;
using Forms_Transplant.Properties;
using Forms_Transplant.Views;
using Transplant.GUI;
using Utilities = Forms_Transplant.GUI_Forms.Utilities;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace Forms_Transplant.User_Controlls
{
    /// <summary>
    /// The control has three constructors: one without arguments that only sets defaults, one that
    /// restores a chart from a VDJVisualizer, and one that works on a DetailAnalysis. Only the last
    /// one sets analysis, which okButton_Click reads for the loader, totals and clone lists.
    /// </summary>
    public class VDJCombinationView : UserControl
    {
        private SplitContainer splitContainer1;
    private GroupBox groupBox2;
    private System.Windows.Forms.DataVisualization.Charting.Chart vdjChart;
    public RadioButton histogram;
    private GroupBox sequenceGroupBox;
    public ComboBox functionalityComboBox;
    private Label label1;
    public RadioButton genRadioButton;
    public RadioButton alleleRadioButton;
    private GroupBox groupBox1;
    private Panel panel1;
    private Panel panel2;
    public TextBox cutOfHistoTextBox;
    private Label label4;
    private Label label5;
    private Label label6;
    public ComboBox xAxisComboBox;
    public ComboBox yAxisComboBox;
    private CheckBox colorCheckBox;
    public Button okButton;
    private System.Windows.Forms.Integration.ElementHost elementHostHistogram;
    /// <summary>
    /// Rebuilt on each Update from the current options. Its genAllelInfo supplies the raw sample
    /// counts the charts start from.
    /// </summary>
    public Analyzer.Sequence_Detail_Analyzer.VDJBasics basics;
    public RadioButton heatMap;
    public RadioButton scatter;
    /// <summary>
    /// Kept for the life of the control because pictureBox1_MouseMove reads its data, axis labels
    /// and grid geometry to build tooltips for the heat map drawn last.
    /// </summary>
    private readonly GraphicalViews viewerHeatmap = new GraphicalViews();
    public RadioButton bubblePlot;
    private ToolTip toolTip;
    private PictureBox pictureBox1;
    private TableLayoutPanel tableLayoutPanel2;
    /// <summary>
    /// Supplies the loader, basic information and clone lists for every chart built by
    /// okButton_Click.
    /// </summary>
    private DetailAnalysis analysis;
    private ToolTip toolTip1;
    /// <summary>
    /// Copies of viewerHeatmap's grid geometry, taken in the DetailAnalysis constructor and when a
    /// heat map is restored.
    /// </summary>
    private int yOffset, xOffset;
    private double stepWidth, stepHeigth;
    private GroupBox groupBox3;
    public Button pinButton;
    public Button tableButton;
    private Button collapseButton;
    public Button sortButton;
    /// <summary>
    /// File labels handed to the viewer with each histogram or bubble plot. Slot 0 holds the loaded
    /// sample.
    /// </summary>
    private string[] mergedata = new string[1];
    private TableLayoutPanel tableLayoutPanel3;
    private TableLayoutPanel tableLayoutPanel1;
    private Button downloadButton;
    private TableLayoutPanel tableLayoutPanel4;
    private SaveFileDialog saveFileDialog1;
    /// <summary>
    /// Next free slot in mergedata. It is set to 1 after a bubble or scatter run fills slot 0.
    /// </summary>
    private int counter = 0;
    /// <summary>
    /// Set by the histogram and bubble branches of okButton_Click. linkLabel1_LinkClicked reads its
    /// combinationsMaximum again later, so that handler needs one of those runs first.
    /// </summary>
    private GenCombinationGenerator comGenerator;
    /// <summary>
    /// Histograms can use the three-part VDJ combination. Bubble plots and heat maps get the
    /// two-part list through verifyRadioButtonOptions.
    /// </summary>
    private readonly string[] xAxisStdItems = {"VJ", "VD", "JD", "VDJ"};
    private readonly string[] xAxisBubbleItems = {"VJ", "VD", "JD"};
    /// <summary>
    /// Replaced on every Update and on every restore. updateChartButton_Click redraws through
    /// whichever instance was set last.
    /// </summary>
    private GraphicalViews viewer;
    private GroupBox groupBox4;
    private TableLayoutPanel tableLayoutPanel5;
    private Label label2;
    private Label label3;
    private Label label7;
    private Label label8;
    public TextBox commentTextBox;
    public TextBox yAxisTextBox;
    public TextBox xAxisTextBox;
    public TextBox titleTextbox;
    private Button updateChartButton;
    /// <summary>
    /// Receives the content of this view when the pin button is clicked.
    /// </summary>
    private ProblemWindow problem;
    /// <summary>
    /// Holds everything needed to redraw the current chart. okButton_Click replaces it with a new
    /// instance on each run.
    /// </summary>
    private VDJVisualizer content;
    /// <summary>
    /// Owns the two ToolTips created in InitializeComponent and is disposed in Dispose.
    /// </summary>
    private IContainer components = null;
    private List<string> _labelsScatter;
    private int _totalAmountSequences;
    private string _gen;
    private string _functionality;
    private string _graphicType;
    private string _combination;
    private int _cutOfHisto;
    /// <summary>
    /// combinations holds the raw sample counts from VDJBasics. combinationsNew holds what the last
    /// histogram or bubble plot showed and is what the sort dialog receives.
    /// </summary>
    private Dictionary<string, int> _combinations;
    private Dictionary<string, int> _combinationsNew;
    private Dictionary<string, int> _combinationsDouble;
    private List<Dictionary<string, SequenceAnalyzer.CloneList>> _clonesListFirst;
    /// <summary>
    /// Set by the sort dialog and read only by the histogram branch of okButton_Click.
    /// </summary>
    private bool _ascending;
    private bool _descending;

    /// <summary>
    /// The private properties below only wrap the underscore fields and do no checks.
    /// </summary>
    private List<string> labelsScatter
        {
            get { return _labelsScatter; }
            set { _labelsScatter = value; }
        }
    private int totalAmountSequences
        {
            get { return _totalAmountSequences; }
            set { _totalAmountSequences = value; }
        }

    private string gen
        {
            get { return _gen; }
            set { _gen = value; }
        }

    private string functionality
        {
            get { return _functionality; }
            set { _functionality = value; }
        }

    private string graphicType
        {
            get { return _graphicType; }
            set { _graphicType = value; }
        }
    private string combination
        {
            get { return _combination; }
            set { _combination = value; }
        }

    private int cutOfHisto
        {
            get { return _cutOfHisto; }
            set { _cutOfHisto = value; }
        }

    private Dictionary<string, int> combinations
        {
            get { return _combinations; }
            set { _combinations = value; }
        }

    private Dictionary<string, int> combinationsNew
        {
            get { return _combinationsNew; }
            set { _combinationsNew = value; }
        }

    private Dictionary<string, int> combinationsDouble
        {
            get { return _combinationsDouble; }
            set { _combinationsDouble = value; }
        }

    private List<Dictionary<string, SequenceAnalyzer.CloneList>> clonesListFirst
        {
            get { return _clonesListFirst; }
            set { _clonesListFirst = value; }
        }

    private bool ascending
        {
            get { return _ascending; }
            set { _ascending = value; }
        }

    private bool descending
        {
            get { return _descending; }
            set { _descending = value; }
        }

    /// <summary>
    /// Only sets the default selections. analysis, problem and content stay null.
    /// </summary>
    public VDJCombinationView()
        {
            InitializeComponent();
            initializeDefaultParameters();
        }
        /// <summary>
        /// Setting Content runs fillVDJInformation, so the controls must already exist, which is
        /// why InitializeComponent comes first.
        /// </summary>
        public VDJCombinationView(VDJVisualizer details, ProblemWindow problem)
        {
            InitializeComponent();
            // Assigning through the property rather than the field is what triggers the restore
            // through OnContentChanged.
            this.Content=(details);
            this.problem = problem;
        }

        /// <summary>
        /// Setting null stores null and draws nothing.
        /// </summary>
        public VDJVisualizer Content
        {
            get { return content; }
            set
            {
                content = value;
                OnContentChanged();
            }
        }

        private void OnContentChanged()
        {
            if (content != null)
            {
                fillVDJInformation();
            }
        }

        /// <summary>
        /// Restores a pinned chart from content without recomputing it. The label boxes are made
        /// read-only afterwards because the restored chart is fixed.
        /// </summary>
        private void fillVDJInformation()
        {
            // "All" is the only item the combo box holds.
            functionalityComboBox.SelectedItem = "All";
            // A fresh viewer is needed because updateChartButton_Click redraws through this field.
            viewer = new GraphicalViews();
            
            // Any value other than "gen" restores allele level. setParameter only ever writes
            // "gen" or "allel".
            if (this.content.genAllel == "gen")
            {
                genRadioButton.Checked = true;
            }
            else
            {
                alleleRadioButton.Checked = true;
            }
            // "Count" is the only y axis item.
            yAxisComboBox.SelectedItem = "Count";
            titleTextbox.Text = this.content.histotitle;
            xAxisTextBox.Text = this.content.histoxLabel;
            yAxisTextBox.Text = this.content.histoyLabel;
            commentTextBox.Text = this.content.comment;
            // content.element holds the checked radio button's text as setParameter read it, so
            // these literals must match the button texts exactly.
            if (this.content.element == "Histogram")
            {
                    // Checking the button also re-enables tableButton, so tableButton_Click can
                    // serve the table from the restored content.
                    histogram.Checked = true;
                
                vdjChart.Enabled = true;
                vdjChart.Visible = true;
                pictureBox1.Visible = false;
                elementHostHistogram.Visible = false;

                // Redraws from the stored keys and values, so the current cutoff and sort order
                // are not applied again.
                viewer.histogramView(this.content.histogramTypes, this.content.histogramValues, vdjChart, this.content.histoxLabel, this.content.histoyLabel, this.content.histotitle,this.content.filename,this.content.mergeData,this.content.totalNuberSequences);
            }
            else if(this.content.element == "Bubble Plot")
            {
                vdjChart.Enabled = true;
                vdjChart.Visible = true;
                pictureBox1.Visible = false;
                elementHostHistogram.Visible = false;
                tableButton.Enabled = false;
                // bubblePlot_CheckedChanged rebuilds the x axis list with only two-part items
                // before the combination is restored below.
                bubblePlot.Checked = true;
                viewer.bubbleView(this.content.maximumCombinations, this.content.coordinatesNew, this.content.maxValue, vdjChart, this.content.histotitle,this.content.combination,"V Genes", this.content.mergeData);
            }
            else if (this.content.element == "Heat Map")
                {
                    heatMap.Checked = true;
                    // The grid geometry is copied before drawHeatmap runs, so these fields hold
                    // the values from before the draw.
                    yOffset = viewerHeatmap.yOffset;
                    xOffset = viewerHeatmap.xOffset;
                    stepHeigth = viewerHeatmap.stepHeigth;
                    stepWidth = viewerHeatmap.stepWidth;
                    // colorOn is read as okButton_Click stored it, where true means the heat map
                    // is drawn in colour.
                    Bitmap imageHeatMap = viewerHeatmap.drawHeatmap(this.content.heatmapData, this.content.heatmapXAxis, this.content.heatmapYAxis, pictureBox1, this.content.colorOn);
                    elementHostHistogram.Visible = false;
                    tableButton.Enabled = false;
                    // Only one of vdjChart, pictureBox1 and elementHostHistogram is meant to be
                    // visible at a time. downloadButton_Click picks what to save from
                    // pictureBox1.Visible.
                    vdjChart.Visible = false;
                    pictureBox1.Visible = true;
                    pictureBox1.Image = imageHeatMap;
                    pictureBox1.Update();
                }
            // Set after the chart type, whose CheckedChanged resets the combination and the cutoff.
            xAxisComboBox.SelectedItem = this.content.combination;
            // The cutoff is restored as a plain integer string, which setParameter can parse
            // again.
            cutOfHistoTextBox.Text = this.content.cutOf.ToString();
            titleTextbox.ReadOnly = true;
            xAxisTextBox.ReadOnly = true;
            yAxisTextBox.ReadOnly = true;
        }

        /// <summary>
        /// Pin and download stay disabled until okButton_Click has produced a chart.
        /// </summary>
        public VDJCombinationView(DetailAnalysis analysis, ProblemWindow problem)
        {
            InitializeComponent();
            this.analysis = analysis;
            this.problem = problem;

            // Captured from the newly built viewerHeatmap, before any heat map has been drawn on
            // this control.
            yOffset = viewerHeatmap.yOffset;
            xOffset = viewerHeatmap.xOffset;
            stepHeigth = viewerHeatmap.stepHeigth;
            stepWidth = viewerHeatmap.stepWidth;
            pinButton.Enabled = false;
            downloadButton.Enabled = false;
            // Runs last, so the CheckedChanged handlers it triggers find every control already
            // created and configured.
            initializeDefaultParameters();
        }

        /// <summary>
        /// Selecting the histogram triggers histogram_CheckedChanged, which rebuilds the x axis
        /// items and selects "VJ". The later SelectedIndex = 0 then picks the first item of that
        /// rebuilt list.
        /// </summary>
        private void initializeDefaultParameters()
        {
            // Gene level is the default, so setParameter reports "gen" unless the user switches to
            // allele level.
            genRadioButton.Checked = true;
            functionalityComboBox.SelectedIndex = 0;
            histogram.Checked = true;
            yAxisComboBox.SelectedIndex = 0;
            xAxisComboBox.SelectedIndex = 0;
            // okButton_Click does not read these placeholder texts and builds its own labels. Only
            // updateChartButton_Click applies what the user types here.
            titleTextbox.Text = "Title";
            xAxisTextBox.Text = "X Axis";
            yAxisTextBox.Text = "Y Axis";
            cutOfHistoTextBox.Text = "0";

            // Disabled because content holds no chart yet that could be relabeled.
            updateChartButton.Enabled = false;
        }


        /// <summary>
        /// Reads the selected options into fields and returns the checked chart type's text, or ""
        /// when no chart type is checked. An empty cutoff box counts as 0.
        /// </summary>
        private string setParameter()
        {
            // If a check below fails the result stays empty. okButton_Click stores it as
            // content.element, and it then matches none of the chart branches.
            string graphic = "";

            if (functionalityComboBox.SelectedItem != null)
            {
                // The value is lower-cased, so "All" is passed on as "all".
                functionality = functionalityComboBox.SelectedItem.ToString().ToLower();

                if (genRadioButton.Checked)
                {
                    gen = "gen";
                }
                else
                {
                    gen = "allel";
                }

                // panel1 holds only the chart-type radio buttons, so the first checked one is the
                // chart type. The hidden Scatter Plot button still counts.
                var radioButton = panel1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);

                if (radioButton != null)
                {
                    graphic = radioButton.Text;
                    // Scatter Plot is not in this list, so for it the text is returned without
                    // reading the combination or the cutoff.
                    if (radioButton.Text == "Histogram" || radioButton.Text =="3D Histogram" || radioButton.Text =="Heat Map" || radioButton.Text == "Bubble Plot")
                    {
                        // xAxisComboBox must hold a selection here, otherwise ToString is called
                        // on null.
                        combination = xAxisComboBox.SelectedItem.ToString();
                        if (cutOfHistoTextBox.Text != "")
                        {
                            // The KeyPress filter admits only digits, but pasted text or a number
                            // too long for an int keeps the last cutoff, which the box shows again.
                            int cutOf;
                            if (int.TryParse(cutOfHistoTextBox.Text, out cutOf))
                            {
                                cutOfHisto = cutOf;
                            }
                            else
                            {
                                MessageBox.Show("The cutoff must be a whole number!", "Warning");
                                cutOfHistoTextBox.Text = cutOfHisto.ToString();
                            }
                        }
                        else
                        {
                            cutOfHisto = 0;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select a gene/allele combination!", "Warning");

                }
            }
            else
            {
                MessageBox.Show("Please select a sequence type!", "Warning");
            }

            return graphic;
        }


        /// <summary>
        /// Returns the largest count, which is index 2 of each {x, y, count} array. Max throws on
        /// an empty list, so callers must pass at least one bubble.
        /// </summary>
        private double maxVDJValue(List<double[]> transformedBubbles)
        {
            // For bubbles {1,5,3} and {2,10,7} the result is 7.
            var listOfValues=new List<double>();
            for (int i = 0; i < transformedBubbles.Count; i++)
            {
                listOfValues.Add(transformedBubbles.ElementAt(i)[2]);
            }
            return listOfValues.Max();
        }

        /// <summary>
        /// Blocks every key except digits and control keys such as Backspace.
        /// </summary>
        private void cutOfHistoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }
        

        /// <summary>
        /// Scales each bubble's count against the largest count, so the largest bubble gets exactly
        /// factor. With factor 10 and max 40, a count of 20 gives 10 / 40 * 20 = 5. An empty list
        /// makes Max throw.
        /// </summary>
        private List<double> calculatePercentrageRadius(List<double[]> transformedBubbles, double factor)
        {
            var listOfValues = new List<double>();
            var percentageValues = new List<double>();
            for (int i = 0; i < transformedBubbles.Count; i++)
            {
                listOfValues.Add(transformedBubbles.ElementAt(i)[2]);
            }
            var max = listOfValues.Max();

            for (int i = 0; i < listOfValues.Count; i++)
            {
                // When every count is 0, each one equals max and gets factor, so the division
                // never runs.
                if (transformedBubbles.ElementAt(i)[2] != max)
                {
                   
                    percentageValues.Add(factor / max * transformedBubbles.ElementAt(i)[2]);
                }
                else
                {
                    percentageValues.Add(factor);
                }
            }
            return  percentageValues;
        }


        /// <summary>
        /// Places one two-part key (such as "V J") on the bubble grid and returns two arrays: the
        /// bubble as {x, y, count} and the advanced counters as {counterX, counterY}. The first
        /// part gets a new x and the x counter steps by 1. The second part gets a new y and the y
        /// counter steps by 5. A part that is already in its mapper reuses its coordinate, so
        /// repeated genes line up in one column or row.
        /// </summary>
        private List<double[]> transform2DBubbleCoordinates(Dictionary<string, int> mxCombinations, string[] elements, Dictionary<string, double> GenMapper1, Dictionary<string, double> GenMapper2, int i, double counterXOrg, double counterYOrg)
        {
            double[] bubbelCoordinates = new double[3];
            double counterX = counterXOrg;
            double counterY = counterYOrg;
            List<double[]> resultCoordinates = new List<double[]>();
            double[] countersCoordinates = new double[2];

            // There are four cases: both parts new, only the first new, only the second new, or
            // both known. Only a new part gets a fresh coordinate and advances its own counter.
            if (!GenMapper1.ContainsKey(elements[0]) && !GenMapper2.ContainsKey(elements[1]))
            {
                GenMapper1[elements[0]] = counterX;
                GenMapper2[elements[1]] = counterY;
                bubbelCoordinates[0] = counterX;
                bubbelCoordinates[1] = counterY;
                // ElementAt(i) reads the same dictionary the caller split, so i must be the index
                // of that key.
                bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
                counterX += 1;
                counterY += 5;
            }
            else if (!GenMapper1.ContainsKey(elements[0]) && GenMapper2.ContainsKey(elements[1]))
            {
                GenMapper1[elements[0]] = counterX;
                bubbelCoordinates[0] = counterX;
                bubbelCoordinates[1] = GenMapper2[elements[1]];
                bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
                counterX += 1;
            }
            else if (GenMapper1.ContainsKey(elements[0]) && !GenMapper2.ContainsKey(elements[1]))
            {
                GenMapper2[elements[1]] = counterY;
                bubbelCoordinates[0] = GenMapper1[elements[0]];
                bubbelCoordinates[1] = counterY;
                bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
                counterY += 5;
            }
            else
            {
                bubbelCoordinates[0] = GenMapper1[elements[0]];
                bubbelCoordinates[1] = GenMapper2[elements[1]];
                bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
            }

            // The advanced counters are returned because the double parameters are copies. The
            // caller must carry them over to the next key.
            countersCoordinates[0] = counterX;
            countersCoordinates[1] = counterY;
            resultCoordinates.Add(bubbelCoordinates);
            resultCoordinates.Add(countersCoordinates);
            return resultCoordinates;
        }
        /// <summary>
        /// The two-part call passes counterYOrg as its counterX and counterXOrg as its counterY,
        /// and reads the results back the same way round, so the pairing stays consistent. For keys
        /// "V1 J1", "V2 J1", "V1 J2" the bubbles land at (5,1), (6,1) and (5,6).
        /// </summary>
        private List<double[]> transformBubbleCoordinates(Dictionary<string, int> mxCombinations)
        {
            var result = new List<double[]>();
            // GenMapper1 maps first parts to a coordinate, and GenMapper2 maps second parts or the
            // joined second and third parts. A gene seen again reuses its coordinate, so it lines
            // up with earlier bubbles.
            var GenMapper1 = new Dictionary<string, double>();
            var GenMapper2 = new Dictionary<string, double>();
            // These running counters persist across keys, so each new gene lands one step past the
            // last new gene placed on the same axis.
            double counterYOrg = 5;
            double counterXOrg = 1;

            

            // Each key is split on whitespace, so every combination key must hold two or three
            // space-separated parts. Fewer parts would index past the end of the array.
            for (int i = 0; i < mxCombinations.Count; i++)
            {
                string[] elements = mxCombinations.ElementAt(i).Key.Split();
                // A fresh array is built for each key because result keeps a reference to every
                // array it is given.
                double[] bubbelCoordinates = new double[3];
                if (elements.Length == 2)
                {
                    var bubbleAndCounters = transform2DBubbleCoordinates(mxCombinations, elements, GenMapper1, GenMapper2, i, counterYOrg, counterXOrg);
                    counterYOrg = bubbleAndCounters[1][0];
                    counterXOrg = bubbleAndCounters[1][1];
                    bubbelCoordinates = bubbleAndCounters[0];
                }
                else
                {
                    // Keys with three parts map the first part to y, starting at 5 and stepping by
                    // 5, and the joined second and third parts to x, starting at 1 and stepping by
                    // 1. For "V1 D1 J1" then "V2 D1 J1" the bubbles land at (x=1, y=5) and (x=1,
                    // y=10).
                    if (!GenMapper1.ContainsKey(elements[0]) && !GenMapper2.ContainsKey(elements[1] + " " + elements[2]))
                    {
                        GenMapper1[elements[0]] = counterYOrg;
                        GenMapper2[elements[1] + " " + elements[2]] = counterXOrg;
                        bubbelCoordinates[1] = counterYOrg;
                        bubbelCoordinates[0] = counterXOrg;
                        bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;

                        counterYOrg += 5;
                        counterXOrg += 1;
                    }
                    else if (!GenMapper1.ContainsKey(elements[0]) && GenMapper2.ContainsKey(elements[1] + " " + elements[2]))
                    {
                        GenMapper1[elements[0]] = counterYOrg;
                        bubbelCoordinates[1] = counterYOrg;
                        bubbelCoordinates[0] = GenMapper2[elements[1] + " " + elements[2]];
                        bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
                        counterYOrg += 5;
                    }
                    else if (GenMapper1.ContainsKey(elements[0]) && !GenMapper2.ContainsKey(elements[1] + " " + elements[2]))
                    {
                        GenMapper2[elements[1] + " " + elements[2]] = counterXOrg;
                        bubbelCoordinates[1] = GenMapper1[elements[0]];
                        bubbelCoordinates[0] = counterXOrg;
                        bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
                        counterXOrg += 1;
                    }
                    else
                    {
                        bubbelCoordinates[1] = GenMapper1[elements[0]];
                        bubbelCoordinates[0] = GenMapper2[elements[1] + " " + elements[2]];
                        bubbelCoordinates[2] = mxCombinations.ElementAt(i).Value;
                    }
                }
             
                // result gets one entry per key, in the dictionary's enumeration order, so it
                // stays aligned with the keys passed to the viewer.
                result.Add(bubbelCoordinates);
            }
            return result;
        }


        /// <summary>
        /// Holds a heat map grid together with its row and column labels, indexed as data[row,
        /// column].
        /// </summary>
        class HeatMapLists
        {
            public List<double> geneFrequencies { get; set; }
            public List<double> valuesToFrequencies { get; set; }
            public int[,] data { get; set; }
            public string[] xAxis { get; set; }
            public string[] yAxis { get; set; }
        }
        /// <summary>
        /// Fills a rows-by-columns count grid from two-part keys, skipping negative counts. One
        /// mapper holds both first and second parts, so a gene name that appears on both sides
        /// shares a single index. Rows and columns are assigned in order of first appearance.
        /// </summary>
        private HeatMapLists transformHeatMapCoordinates(Dictionary<string, int> combinations)
        {
            // counterX is the next free row and counterY the next free column, and they advance
            // independently.
            int counterX = 0;
            int counterY = 0;
            HeatMapLists result = new HeatMapLists();
            // The grid is sized from the distinct first and second parts counted by
            // getRowColumnNumber. Both methods walk the same dictionary with the same > -1 filter,
            // so their orderings agree.
            List<string[]> rowsColumns = getRowColumnNumber(combinations);
            int[,] heatmapData = new int[rowsColumns[0].Length, rowsColumns[1].Length];
            Dictionary<string, int> addedGenMapper = new Dictionary<string, int>();
            for (int i = 0; i < combinations.Count; i++)
            {
                if (combinations.ElementAt(i).Value > -1)
                {
                    string[] elements = combinations.ElementAt(i).Key.Split();

                    // For "V1 J1", "V2 J1", "V1 J2", V1 gets row 0 and J1 column 0. V2 gets row 1
                    // and reuses column 0. J2 gets column 1 and reuses row 0. The counts land in
                    // data[0,0], data[1,0] and data[0,1] of a 2 by 2 grid.
                    if (!addedGenMapper.ContainsKey(elements[0]) && !addedGenMapper.ContainsKey(elements[1]))
                    {
                        addedGenMapper.Add(elements[0], counterX);
                        addedGenMapper.Add(elements[1], counterY);
                        heatmapData[counterX, counterY] = combinations.ElementAt(i).Value;
                        counterX++;
                        counterY++;
                    }
                    else if (!addedGenMapper.ContainsKey(elements[0]) && addedGenMapper.ContainsKey(elements[1]))
                    {
                        addedGenMapper.Add(elements[0], counterX);
                        heatmapData[counterX, addedGenMapper[elements[1]]] = combinations.ElementAt(i).Value;
                        counterX += 1;
                    }
                    else if (addedGenMapper.ContainsKey(elements[0]) && !addedGenMapper.ContainsKey(elements[1]))
                    {
                        addedGenMapper.Add(elements[1], counterY);
                        heatmapData[addedGenMapper[elements[0]], counterY] = combinations.ElementAt(i).Value;
                        counterY++;
                    }
                    else
                    {
                        heatmapData[addedGenMapper[elements[0]], addedGenMapper[elements[1]]] =
                            combinations.ElementAt(i).Value;
                    }
                }
            }

            // xAxis labels the first index of data and yAxis the second, which is how
            // pictureBox1_MouseMove reads data[col, row] together with xAxis[col].
            result.data = heatmapData;
            result.xAxis = rowsColumns[0];
            result.yAxis = rowsColumns[1];
            return result;
        }

        /// <summary>
        /// Collects the distinct first parts as row labels and the distinct second parts as column
        /// labels, in order of first appearance. For "V1 J1", "V2 J1" the rows are {V1, V2} and the
        /// columns are {J1}.
        /// </summary>
        private List<string[]> getRowColumnNumber(Dictionary<string, int> combinations)
        {
            List<string> row = new List<string>();
            List<string> column = new List<string>();
            List<string[]> result = new List<string[]>();
            for (int i = 0; i < combinations.Count; i++)
            {
                if (combinations.ElementAt(i).Value > -1)
                {
                    string[] elements = combinations.ElementAt(i).Key.Split();
                    if (!row.Contains(elements[0]))
                    {
                        row.Add(elements[0]);
                    }
                    if (!column.Contains(elements[1]))
                    {
                        column.Add(elements[1]);
                    }
                }
            }
            // Index 0 holds the row labels and index 1 the column labels.
            // transformHeatMapCoordinates sizes its grid from their lengths.
            result.Add(row.ToArray());
            result.Add(column.ToArray());
            return result;
        }

        /// <summary>
        /// Builds 3D histogram points from two-part keys, with coordinates starting at 1. The empty
        /// label added at index 0 of each axis keeps label positions aligned with those 1-based
        /// coordinates.
        /// </summary>
        private TransformationPoints mapGenesToCoordinates(Dictionary<string, int> combinations)
        {
            int counterX = 1;
            int counterY = 1;

            var result = new TransformationPoints();
            // A single mapper serves both parts, as in transformHeatMapCoordinates. It is returned
            // as genesDictionary with each gene's 1-based coordinate.
            Dictionary<string, int> addedGenMapper = new Dictionary<string, int>();
            List<Point3D> dataPoints = new List<Point3D>();
            List<string> yAxisLabels = new List<string>();
            List<string> xAxisLabels = new List<string>();
            xAxisLabels.Add("");
            yAxisLabels.Add("");
            for (int i = 0; i < combinations.Count; i++)
            {
                if (combinations.ElementAt(i).Value > -1)
                {
                    Point3D dataPoint = new Point3D();
                    string[] elements = combinations.ElementAt(i).Key.Split();

                    // For "V1 J1" then "V2 J1": the first point is (1, 1, count). Then V2 gets Y
                    // coordinate 2 and J1 keeps X coordinate 1, giving (1, 2, count).
                    if (!addedGenMapper.ContainsKey(elements[0]) && !addedGenMapper.ContainsKey(elements[1]))
                    {
                        addedGenMapper.Add(elements[0], counterX);
                        addedGenMapper.Add(elements[1], counterY);
                        // A new pair is stored as (counterY, counterX, count), so the second part
                        // lies on the point's X and the first part on its Y.
                        dataPoint = new Point3D(counterY, counterX, combinations.ElementAt(i).Value);
                        // yAxisLabels collects first parts and xAxisLabels second parts, each
                        // added together with its counter step, so label k names coordinate k.
                        yAxisLabels.Add(elements[0]);
                        xAxisLabels.Add(elements[1]);
                        counterX++;
                        counterY++;
                    }
                    else if (!addedGenMapper.ContainsKey(elements[0]) && addedGenMapper.ContainsKey(elements[1]))
                    {
                        addedGenMapper.Add(elements[0], counterX);
                        yAxisLabels.Add(elements[0]);
                        dataPoint = new Point3D(addedGenMapper[elements[1]], counterX, combinations.ElementAt(i).Value);
                        counterX += 1;
                    }
                    else if (addedGenMapper.ContainsKey(elements[0]) && !addedGenMapper.ContainsKey(elements[1]))
                    {
                        addedGenMapper.Add(elements[1], counterY);
                        xAxisLabels.Add(elements[1]);
                        dataPoint = new Point3D(counterY, addedGenMapper[elements[0]], combinations.ElementAt(i).Value);
                        counterY++;
                    }
                    else
                    {
                        // Every point, like a new pair, has the second part on X and the first on Y.
                        dataPoint = new Point3D(addedGenMapper[elements[1]], addedGenMapper[elements[0]],
                            combinations.ElementAt(i).Value);
                    }

                    dataPoints.Add(dataPoint);
                }
            }

            result.dataPoints = dataPoints;
            result.xAxisLabels = xAxisLabels;
            result.yAxisLabels = yAxisLabels;
            result.genesDictionary = addedGenMapper;
            return result;
        }
        /// <summary>
        /// Overwrites maxList in place with the sample's counts and returns the same instance. Keys
        /// missing from the sample keep their maxList value, and keys found only in the sample are
        /// added.
        /// </summary>
        private Dictionary<string, int> dictComparer(Dictionary<string, int> maxList, Dictionary<string, int> combinations)
        {
            // For maxList {"V1 J1": 0, "V2 J1": 0} and sample {"V1 J1": 5, "V3 J1": 2}, the result
            // is {"V1 J1": 5, "V2 J1": 0, "V3 J1": 2}.
            for (int i = 0; i < combinations.Count; i++)
            {
       

             if (maxList.ContainsKey(combinations.ElementAt(i).Key))
                {
                    maxList[combinations.ElementAt(i).Key] = combinations.ElementAt(i).Value;
                }
                else
                {
                    maxList.Add(combinations.ElementAt(i).Key, combinations.ElementAt(i).Value);
                }
            }

            return maxList;
        }

        /// <summary>
        /// maxListMerged holds the per-key difference values.
        /// </summary>
        class DiffInformation
        {
            public Dictionary<string, double> maxListMerged { get; set; }
            public List<double> thickness { get; set; }
        }
        /// <summary>
        /// For each key, thickness is |org - curr| / mean of the two relative frequencies. With org
        /// 0.2 and curr 0.1 the mean is 0.15 and the thickness is 0.1 / 0.15 ≈ 0.667. maxList is
        /// changed in place.
        /// </summary>
        private DiffInformation dictDiffComparer(Dictionary<string, double> maxList, Dictionary<string, int> combinations, int totalSequencesOriginal, int totalSequencesSecond)
        {
            var result = new DiffInformation();
            var borderThickness = new List<double>();
            var borderColors = new List<string>();
            for (int i = 0; i < combinations.Count; i++)
            {
                if (maxList.ContainsKey(combinations.ElementAt(i).Key))
                {

                    // A zero reference would make the mean half the current frequency and the
                    // thickness always 2. For example, org 0 and curr 0.1 give 0.1 / 0.05 = 2.
                    // That case is therefore handled separately.
                    if (maxList[combinations.ElementAt(i).Key] != 0)
                    {
                        double relFrequOrg = maxList[combinations.ElementAt(i).Key];
                        // The cast comes before the division, so this is not integer division.
                        // maxList must already hold relative frequencies for the comparison to
                        // make sense.
                        double relFrequCurr = (double)combinations.ElementAt(i).Value /
                                              (double)totalSequencesSecond;
                        double thickness = 0;

                        double mean = (relFrequOrg + relFrequCurr) / 2;
                        thickness = Math.Abs(relFrequOrg - relFrequCurr) / mean;
                        maxList[combinations.ElementAt(i).Key] = thickness;
                        borderColors.Add(combinations.ElementAt(i).Key);
                    }
                    else
                    {
                        // Value divided by itself yields 1 for any nonzero count, which marks a
                        // combination present in only one of the two samples.
                        maxList[combinations.ElementAt(i).Key] = (double) combinations.ElementAt(i).Value /
                                                                       (double) combinations.ElementAt(i).Value;
                        borderColors.Add(combinations.ElementAt(i).Key);
                    }
                }
                else
                {
                    maxList.Add(combinations.ElementAt(i).Key, (double) combinations.ElementAt(i).Value /
                                                         (double) combinations.ElementAt(i).Value);
                    borderColors.Add(combinations.ElementAt(i).Key);
                }
            }

            // Keys are copied to an array first because the loop writes to maxList, and changing a
            // dictionary while enumerating it would throw.
            var missingKeys = maxList.Keys.ToArray();
            foreach (string key in missingKeys)
            {
                // Entries found only in maxList with a nonzero value are also set to 1. Zero
                // entries stay 0.
                if (!combinations.Keys.Contains(key) && maxList[key]!= 0)
                {
                    maxList[key] = 1;
                }
            }

            result.maxListMerged = maxList;
            result.thickness = borderThickness;


            return result;
        }
        /// <summary>
        /// EnumerateFileSystemEntries throws if the folder does not exist, so the folder must be
        /// present before this is called.
        /// </summary>
        public bool IsDirectoryEmpty()
        {
            // Any file or subfolder counts, so a single entry in the folder is enough for it to
            // count as filled.
            Utilities utilities=new Utilities();
            string currentPath = utilities.parseOutputPath() + "\\current\\";
            return !Directory.EnumerateFileSystemEntries(currentPath).Any();
        }
        /// <summary>
        /// Building the charts needs gene lists under the output path's "current" folder. An empty
        /// folder stops the run before any state is touched.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (IsDirectoryEmpty() == true)
            {
                MessageBox.Show("The genelists are not downloaded now, please go to Settings > Update IMGT Gene Lists and ensure that you have a valid internet connection.", "Warning");
            }
            else
            {
                // A fresh VDJVisualizer is created on every run, so a view pinned earlier keeps
                // its own data.
                content = new VDJVisualizer();
                this.Cursor = Cursors.WaitCursor;
                // Created only to read its label and title values. This method does not show it.
                Graphical_Settings settingsWindow = new Graphical_Settings();
                // Must run before VDJBasics is built, because it fills functionality, gen and
                // combination.
                string graphic = setParameter();
                content.element = graphic;

                basics = new VDJBasics(analysis.analyzer.loader, functionality, gen, combination, false);

                // Raw sample counts, keyed by space-separated gene names. This is the key format
                // every transform method splits.
                combinations = basics.genAllelInfo.vdjCombinationInformation;
                viewer = new GraphicalViews();
                Dictionary<string, int> filteredCombinations = new Dictionary<string, int>();
                // Chart areas and series are cleared before drawing so that the previous chart
                // type does not remain underneath the new one.
                vdjChart.ChartAreas.Clear();
                vdjChart.Series.Clear();


                // These are stored for every chart type, so a pinned view keeps the selections
                // even for chart types that fill nothing else in content.
                content.combination = combination;
                content.cutOf = cutOfHisto;
                content.functionality = functionality;
                content.genAllel = gen;

                if (graphic == "Histogram")
                {
                    // Rebuilt per run because the reference maximum list depends on the cell type,
                    // the level and the combination.
                    comGenerator = new GenCombinationGenerator(analysis.analyzer.loader.receptorCell, gen,combination);
                    var maxList = comGenerator.combinationsMaximum;
                    combinationsDouble = combinations;
                    // The reference maximum list is merged with the sample counts, so the
                    // histogram includes combinations that appear in the maximum list even when
                    // the sample lacks them.
                    maxList = dictComparer(maxList, combinations);

                    elementHostHistogram.Visible = false;
                    elementHostHistogram.Enabled = false;

                    var listKeys = new List<string>();
                    var listValues = new List<int>();


                    // With a cutoff of 3, entries counting 2, 3 and 7 keep only the 3 and the 7.
                    for (int i = 0; i < maxList.Count; i++)
                    {
                        // The cutoff is inclusive, so with a cutoff of 0 every non-negative count
                        // is kept.
                        if (maxList.ElementAt(i).Value >=
                            cutOfHisto)
                        {
                            filteredCombinations.Add(maxList.ElementAt(i).Key, maxList.ElementAt(i).Value);
                        }
                    }
                    // combinationsNew feeds the sort dialog, and content.combinationsNew feeds the
                    // table view.
                    combinationsNew = filteredCombinations;

                    content.combinationsNew = filteredCombinations;
                    content.tableTotalSequences = analysis.analyzer.basicInformation.totalSequences;
                    // Ascending takes precedence if both flags are set. With neither set, the
                    // dictionary's enumeration order is used.
                    if (ascending)
                    {
                        // LINQ OrderBy is stable, so combinations with equal counts keep their
                        // dictionary order.
                        var sort = filteredCombinations.OrderBy(pair => pair.Value);
                        foreach (var pair in sort)
                        {
                            listKeys.Add(pair.Key);
                            listValues.Add(pair.Value);
                        }
                    }
                    else if (descending)
                    {
                        var sort = filteredCombinations.OrderByDescending(pair => pair.Value);
                        foreach (var pair in sort)
                        {
                            listKeys.Add(pair.Key);
                            listValues.Add(pair.Value);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < filteredCombinations.Count; i++)
                        {
                            listKeys.Add(filteredCombinations.ElementAt(i).Key);
                            listValues.Add(filteredCombinations.ElementAt(i).Value);
                        }
                    }

                    vdjChart.Enabled = true;
                    vdjChart.Visible = true;
                    pictureBox1.Visible = false;
                    // Writes index 0 of mergedata, so the array must already have at least one
                    // slot. The field starts with length 1.
                    mergedata[0] = analysis.analyzer.loader.patientID.ToString();
                    // The title is built from the patient ID. titleTextbox is not read here.
                    var histotitle = "V(D)J Allele Frequencies - TRB Tube B: " + analysis.analyzer.loader.patientID;
                    var histoxLabel = combination + " combination count";
                    var histoyLabel = "relative frequency in [%]";
                    // linkLabel1_LinkClicked divides reference counts by this total, so it depends
                    // on a histogram run having set it.
                    totalAmountSequences = analysis.analyzer.basicInformation.totalSequences;
                    clonesListFirst = analysis.analyzer.basicInformation.clonesList;
                    content.histogramValues = listValues.ToArray();
                    content.histogramTypes = listKeys.ToArray();
                    content.histotitle = histotitle;
                    content.histoxLabel = histoxLabel;
                    content.histoyLabel = histoyLabel;
                    content.filename = analysis.analyzer.loader.fileName;
                    content.mergeData = mergedata;
                    content.totalNuberSequences = totalAmountSequences;
                    // The same arguments were stored on content above, so updateChartButton_Click
                    // and a restore can redraw the same histogram.
                    viewer.histogramView(listKeys.ToArray(), listValues.ToArray(), vdjChart, histoxLabel,
                        histoyLabel, histotitle, analysis.analyzer.loader.fileName, mergedata, totalAmountSequences);
                }
                else if (graphic == "3D Histogram")
                {
                    // Uses the raw sample counts, without the maximum list, the cutoff or the
                    // sort.
                    TransformationPoints chartNewLabels = mapGenesToCoordinates(combinations);
                    chartNewLabels.xLabel = settingsWindow.xAxisLabel;
                    chartNewLabels.yLabel = settingsWindow.xAxisLabel;
                    chartNewLabels.title = settingsWindow.xAxisLabel;
                    groupBox2.Controls.Add(elementHostHistogram);
                    threeDHistogram threeDView = new threeDHistogram(chartNewLabels);
                    threeDView.InitializeComponent();
                    elementHostHistogram.Child = threeDView;
                    elementHostHistogram.Show();
                    elementHostHistogram.Visible = true;
                    vdjChart.Enabled = false;
                    vdjChart.Visible = false;
                    pictureBox1.Visible = false;
                }
                else if (graphic == "Heat Map")
                {
                    // A checked Color box turns colour off for the heat map.
                    bool colorOn = true;
                    if (colorCheckBox.Checked)
                    {
                        colorOn = false;
                    }
                    content.colorOn = colorOn;
                    // An empty combination set would give a zero-sized grid, so the user is asked
                    // to pick another combination instead.
                    if (combinations.Count == 0)
                    {
                        MessageBox.Show("There are no " + combination + " combinations available. Please choose another one!", "Important Message");
                    }
                    else
                    {
                        // The grid and labels go into content before drawing, so
                        // fillVDJInformation can redraw the same heat map.
                        HeatMapLists lists = transformHeatMapCoordinates(combinations);
                        content.heatmapData = lists.data;
                        content.heatmapXAxis = lists.xAxis;
                        content.heatmapYAxis = lists.yAxis;
                        content.colorOn = colorOn;
                        // viewerHeatmap is reused across runs, so the tooltips always follow the
                        // heat map drawn last.
                        Bitmap imageHeatMap = viewerHeatmap.drawHeatmap(lists.data, lists.xAxis, lists.yAxis, pictureBox1,
                            colorOn);
                        elementHostHistogram.Visible = false;

                        vdjChart.Visible = false;
                        pictureBox1.Visible = true;
                        pictureBox1.Image = imageHeatMap;
                        pictureBox1.Update();
                    }
                }
                else if (graphic == "Bubble Plot")
                {
                    elementHostHistogram.Visible = false;
                    elementHostHistogram.Enabled = false;
                    vdjChart.ChartAreas.Clear();
                    vdjChart.Series.Clear();
                    var listKeys = new List<string>();
                    var listValues = new List<int>();
                    // mergedata is reset to a single entry for the loaded sample, and counter
                    // moves to 1 so the next added file takes the next slot.
                    counter = 0;
                    mergedata = new string[1];
                    mergedata[0] = analysis.analyzer.loader.patientID.ToString();
                    counter++;
                    comGenerator = new GenCombinationGenerator(analysis.analyzer.loader.receptorCell, gen, combination);
                    var maxList = comGenerator.combinationsMaximum;
                    // Merged with the sample the same way as the histogram, but without a cutoff
                    // or a sort, so every merged key gets a bubble.
                    maxList = dictComparer(maxList, combinations);

                    var bubbleCoordinates = transformBubbleCoordinates(maxList);
                    // maxVDJValue calls Max, so the merged list must contain at least one key.
                    var maxValue = maxVDJValue(bubbleCoordinates);
                    combinationsNew = maxList;
                    vdjChart.Enabled = true;
                    vdjChart.Visible = true;
                    pictureBox1.Visible = false;
                    content.maximumCombinations = maxList;
                    content.coordinatesNew = bubbleCoordinates;
                    content.maxValue = maxValue;
                    // The title comes from settingsWindow, not from titleTextbox.
                    content.histotitle = settingsWindow.title;
                    content.combination = combination;
                    content.mergeData = mergedata;
                    viewer.bubbleView(maxList, bubbleCoordinates, maxValue, vdjChart, settingsWindow.title, combination, "V Genes",
                        mergedata);
                }
                else if (graphic == "Scatter Plot")
                {
                    List<Dictionary<string, SequenceAnalyzer.CloneList>>
                        cloneListFile1 = analysis.analyzer.basicInformation.clonesList;
                    List<double> valuesPresentCloneList = new List<double>();
                    List<string> labelsPresentCloneList = new List<string>();
                    counter = 0;
                    mergedata = new string[1];
                    // The scatter label carries a "File 0:" prefix, unlike the plain patient ID
                    // written for the histogram and bubble plot.
                    mergedata[counter] = "File " + counter + ":" + analysis.analyzer.loader.patientID;
                    counter++;

                    for (int l = 0; l < cloneListFile1.Count; l++)
                    {
                        for (int m = 0; m < cloneListFile1.ElementAt(l).Count; m++)
                        {
                            labelsPresentCloneList.Add(cloneListFile1.ElementAt(l).ElementAt(m).Key);
                            // Each clone's counter is divided by the size of the dictionary it
                            // belongs to. With 4 clones and a counter of 2, the value is 0.5.
                            valuesPresentCloneList.Add((double) cloneListFile1.ElementAt(l).ElementAt(m).Value
                                                              .cloneCounter /
                                                          (double) cloneListFile1.ElementAt(l).Count);
                        }
                    }

                }
                // Pin, download and label updates stay disabled until a chart has been produced at
                // least once.
                pinButton.Enabled = true;
                downloadButton.Enabled = true;

                updateChartButton.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Only stores the chosen sort direction. The chart is re-sorted on the next Update.
        /// </summary>
        private void sortButton_Click(object sender, EventArgs e)
        {
            // Without an earlier histogram or bubble run combinationsNew is null, and the click
            // does nothing.
            if (combinationsNew != null)
            {
                using (XAxisGenOrdering orderingWindow = new XAxisGenOrdering(combinationsNew))
                {
                    orderingWindow.ShowDialog(this);
                    // Both flags are copied once the dialog closes, whichever way it was closed.
                    ascending = orderingWindow.ascending;
                    descending = orderingWindow.descending;
                }
            }

        }

        private void vdjChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Tooltips are skipped while any mouse button is held, for example during a drag.
            if ((Control.MouseButtons != MouseButtons.None)) return;

            // HitTest finds the chart element under the pointer, so only data points produce a
            // tooltip.
            HitTestResult result = vdjChart.HitTest(e.X, e.Y);

            string tooltip = String.Empty;

            if (result.ChartElementType == ChartElementType.DataPoint)
            {
                // Each data point carries its tooltip text in Tag, which is set when the chart is
                // built.
                // Update tooltip text.
                tooltip = (string)((DataPoint)result.Object).Tag;
            }

            string currentTooltip = toolTip.GetToolTip(vdjChart);

            // Setting the tooltip only when the text changes avoids restarting it on every mouse
            // move.
            if (tooltip != currentTooltip) toolTip.SetToolTip(vdjChart, tooltip);

        }

        /// <summary>
        /// Maps the mouse position to a heat map cell. With xOffset 50 and stepWidth 20, X = 95
        /// gives (95 - 50) / 20 = 2.25, which rounds down to column 2. A point left of the offset
        /// rounds down to a negative column, outside the grid.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((Control.MouseButtons != MouseButtons.None)) return;

            // Convert mouse position to heat map grid
            int col = (int)Math.Floor((e.X - viewerHeatmap.xOffset) / viewerHeatmap.stepWidth);
            int row = (int)Math.Floor((e.Y - viewerHeatmap.yOffset) / viewerHeatmap.stepHeigth);

            string tooltip = String.Empty;

            string currentTooltip = toolTip1.GetToolTip(pictureBox1);


            // Update the tooltip text only if the mouse points to a valid grid location

            if (col >= 0 && row >= 0 && col < viewerHeatmap.data.GetLength(0) && row < viewerHeatmap.data.GetLength(1))
            {
                tooltip = "Combination: " + viewerHeatmap.xAxis[col] + " " + viewerHeatmap.yAxis[row] + "\nCombination Frequency: " + viewerHeatmap.data[col, row];
                if (tooltip != currentTooltip) toolTip1.SetToolTip(pictureBox1, tooltip);

            }


        }

        /// <summary>
        /// The arrow text shows which way the next click moves the panel.
        /// </summary>
        private void collapseButton_Click_1(object sender, EventArgs e)
        {
            if (splitContainer1.Panel2Collapsed==true)
            {
                splitContainer1.Panel2Collapsed = false;
                splitContainer1.Panel2.Show();
                collapseButton.Text = @">>";
                this.Refresh();
            }
            else
            {
                splitContainer1.Panel2Collapsed = true;
                splitContainer1.Panel2.Hide();
                collapseButton.Text = @"<<";
                this.Refresh();
            }

        }

        /// <summary>
        /// Size is 1 - |org - curr| / max(org, curr), so 1 means identical frequencies and values
        /// near 0 mean very different ones. With 0.2 and 0.1 the size is 1 - 0.1 / 0.2 = 0.5, and
        /// the label is log10(0.15) ≈ -0.82. Keys whose maxList value is 0 are skipped, which keeps
        /// the division and the log away from zero.
        /// </summary>
        private List<List<double>> scatterTransformation(Dictionary<string, double> maxList,Dictionary<string,int> combinations, int totalSequences)
        {
            List<List<double>> result=new List<List<double>>();
            var thickness = new List<double>();
            var labels = new List<double>();
            var gens =  new List<string>();

            for (int i = 0; i < combinations.Count; i++)
            {
                if (maxList.ContainsKey(combinations.ElementAt(i).Key))
                {

                    if (maxList[combinations.ElementAt(i).Key] != 0)
                    {
                        double relFrequOrg = maxList[combinations.ElementAt(i).Key];
                        double relFrequCurr = (double)combinations.ElementAt(i).Value /
                                              (double)totalSequences;

                        double mean = (relFrequOrg + relFrequCurr) / 2;
                        double diff = Math.Abs(relFrequOrg - relFrequCurr);

                        double size = 1-(diff / Math.Max(relFrequOrg,relFrequCurr));
                        thickness.Add(size);
                        labels.Add(Math.Log10(mean));
                        gens.Add(combinations.ElementAt(i).Key);

                    }

                }


            }

            result.Add(thickness);
            result.Add(labels);
            // labelsScatter is index-aligned with both returned lists.
            labelsScatter = gens;
            return result;
        }

    /// <summary>
    /// Adds a second file to the current chart. It relies on comGenerator and totalAmountSequences
    /// from a previous Update run.
    /// </summary>
    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The dialog receives the current functionality, level and combination, so the added file
        // is read with the same options as the loaded sample.
        using (FileAdderComparison fileAdder=new FileAdderComparison(functionality,gen,combination))
        {
            fileAdder.ShowDialog(this);
           var addedFileInfo = fileAdder.vdjInfoParser;
           var maxList = comGenerator.combinationsMaximum;
            var maxListDouble=new Dictionary<string,double>();
            // maxListDouble is filled with its own copy of the keys, and the integer maxList is
            // not changed by this loop.
            for (int i = 0; i < maxList.Count; i++)
            {
                // Counts are turned into relative frequencies of the loaded sample's total.
                maxListDouble[maxList.ElementAt(i).Key] = (double)maxList.ElementAt(i).Value / (double)totalAmountSequences;
            }
                // The added file's name is written at slot counter, and counter then advances.
                mergedata[counter] = "File " + counter + ":" + fileAdder.filename;
                counter++;
            if (bubblePlot.Checked)
            {
                 // The added file's counts overwrite the reference counts, the same merge
                 // okButton_Click applies to the loaded sample.
                 maxList=dictComparer(maxList, addedFileInfo.vdjCombinationInformation);
                var bubbleCoordinates = transformBubbleCoordinates(maxList);
                var maxValue = maxVDJValue(bubbleCoordinates);
                
                // Empty strings are passed for the title and the axis labels of the combined
                // bubble plot.
                viewer.bubbleView(maxList, bubbleCoordinates, maxValue, vdjChart, "", "", "",mergedata);
            }
           else if (histogram.Checked)
            {
                maxList = dictComparer(maxList, addedFileInfo.vdjCombinationInformation);
                var listKeys = new List<string>();
                var listValues = new List<int>();
               Dictionary<string,int> filteredCombinations=new Dictionary<string, int>();

                for (int i = 0; i < maxList.Count; i++)
                {
                    // The cutoff from the last setParameter run also applies to the added file.
                    if (maxList.ElementAt(i).Value >=
                        cutOfHisto)
                    {
                        filteredCombinations.Add(maxList.ElementAt(i).Key, maxList.ElementAt(i).Value);
                    }
                }
                combinationsNew = filteredCombinations;

                for (int i = 0; i < combinationsNew.Count; i++)
                {
                    listKeys.Add(combinationsNew.ElementAt(i).Key);
                    listValues.Add(combinationsNew.ElementAt(i).Value);
                }
                // The added file's own total is passed here, not the loaded sample's total.
                viewer.histogramView(listKeys.ToArray(), listValues.ToArray(), vdjChart, "",
                    "Log10(absolute frequencies)", "",
                    "", mergedata, addedFileInfo.totalNumberOfSequences);
            }
            else if (scatter.Checked)
            {
            }
        }
    }

    /// <summary>
    /// relativeValuesCloneList and CDRInformation are index-aligned.
    /// </summary>
    public class ScatterCloneInformation
        {
            public List<double> relativeValuesCloneList { get; set; }
            public List<string> CDRInformation { get; set; }
        }

        /// <summary>
        /// Removes the common sequences from the passed dictionary itself, so the caller's clone
        /// list is changed. The remaining counts are divided by cloneFile1 to give relative values.
        /// </summary>
        private ScatterCloneInformation getFilteredCDRSequences(Dictionary<string, SequenceAnalyzer.CloneList> cloneListFile1,Dictionary<string,List<double>> commonCDR3Sequences,int cloneFile1)
        {
            var result=new ScatterCloneInformation();
            var tempCDR3SeqFile1 = new List<double>();
            var tempLabels = new List<string>();
            // Only cloneListFile1 changes here, so looping by index over commonCDR3Sequences is
            // unaffected by the removals.
            for (int i = 0; i < commonCDR3Sequences.Count; i++)
            {
                cloneListFile1.Remove(commonCDR3Sequences.ElementAt(i).Key);
            }

            for (int i = 0; i < cloneListFile1.Count; i++)
            {
                // The cast comes first, so a clone counted 5 times with cloneFile1 = 200 gives
                // 0.025 instead of integer 0.
                tempCDR3SeqFile1.Add((double)cloneListFile1.ElementAt(i).Value.cloneCounter / cloneFile1);
                tempLabels.Add(cloneListFile1.ElementAt(i).Key);             
            }


            result.relativeValuesCloneList = tempCDR3SeqFile1;
           result.CDRInformation=tempLabels;
            return result;
        }
        /// <summary>
        /// Only the first dictionary of each list is compared. Each common key maps to {count1 /
        /// totalFile1, count2 / totalFile2}.
        /// </summary>
        public Dictionary<string, List<double>> filterExactSequences(List<Dictionary<string, SequenceAnalyzer.CloneList>> cloneListFile1,List<Dictionary<string,SequenceAnalyzer.CloneList>> cloneListFile2,int totalFile1,int totalFile2)
        {

           
            var commonCDR3Sequences= new  Dictionary<string, List<double>>();
                var cloneFile1 = cloneListFile1[0];
                // ToDictionary(x => x.Key) keeps each whole key-value pair as the value, so
                // downSampleDic only serves as the set of keys shared by both files.
                var downSampleDic = cloneFile1.Where(x => cloneListFile2[0].ContainsKey(x.Key))
                    .ToDictionary(x => x.Key);
                for (int i = 0; i < downSampleDic.Count; i++)
                {
          
                    var relativeValues = new List<double>();

                    // With a counter of 3 and a totalFile1 of 200, the first entry is 0.015.
                    relativeValues.Add((double)cloneListFile1[0][downSampleDic.ElementAt(i).Key].cloneCounter / totalFile1);

                    relativeValues.Add((double)cloneListFile2[0][downSampleDic.ElementAt(i).Key].cloneCounter / totalFile2);
                    commonCDR3Sequences.Add(downSampleDic.ElementAt(i).Key, relativeValues);

                }
               
            
                return commonCDR3Sequences;
        }

    /// <summary>
    /// The table shows the data of the last run or the pinned content, not the current selections;
    /// it needs a histogram of either.
    /// </summary>
    private void tableButton_Click(object sender, EventArgs e)
    {
        if (content == null || content.combinationsNew == null)
        {
            MessageBox.Show("Please run a histogram analysis first!", "Warning");
            return;
        }
        // Show(this) opens the table as a window owned by this control without blocking it, unlike
        // ShowDialog.
        TableView tableView = new TableView(content.combinationsNew, content.combination, content.tableTotalSequences);
        tableView.Show(this);
    }

    /// <summary>
    /// Changing the chart type resets the cutoff and disables label updates until the next run.
    /// </summary>
    private void histogram_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged fires when the button is unchecked as well as when it is checked, so this
        // handler also runs when another chart type is chosen.
        sortButton.Enabled = true;
        tableButton.Enabled = true;
        cutOfHistoTextBox.Text = "0";
        // The cutoff box is editable only here, because okButton_Click applies the cutoff only to
        // histograms.
        cutOfHistoTextBox.ReadOnly = false;
        tableButton.Enabled = true;
        titleTextbox.Enabled = true;
        xAxisTextBox.Enabled = true;
        yAxisTextBox.Enabled = true;
        updateChartButton.Enabled = false;
        verifyRadioButtonOptions();
    }

    /// <summary>
    /// Only sorting is disabled. The other controls keep whatever state the previous chart type
    /// left.
    /// </summary>
    private void scatter_CheckedChanged(object sender, EventArgs e)
    {
        sortButton.Enabled = false;
    }

    /// <summary>
    /// The heat map branch reads neither the cutoff nor the label texts, and
    /// updateChartButton_Click does not handle heat maps, so these controls are locked.
    /// </summary>
    private void heatMap_CheckedChanged(object sender, EventArgs e)
    {
        sortButton.Enabled = false;
        // The colour option only affects heat maps. The bubble handler disables it again.
        colorCheckBox.Enabled = true;
        cutOfHistoTextBox.Text = "0";
        cutOfHistoTextBox.ReadOnly = true;
        tableButton.Enabled = false;
        titleTextbox.Enabled = false;
        xAxisTextBox.Enabled = false;
        yAxisTextBox.Enabled = false;
        updateChartButton.Enabled = false;
        verifyRadioButtonOptions();
    }

    /// <summary>
    /// Bubble plots skip the cutoff, so the box is locked at 0. The labels stay editable because
    /// updateChartButton_Click can relabel a bubble plot.
    /// </summary>
    private void bubblePlot_CheckedChanged(object sender, EventArgs e)
    {
        sortButton.Enabled = false;
        tableButton.Enabled = false;
        colorCheckBox.Enabled = false;
        cutOfHistoTextBox.Text = "0";
        cutOfHistoTextBox.ReadOnly = true;
        tableButton.Enabled = false;
        titleTextbox.Enabled = true;
        xAxisTextBox.Enabled = true;
        yAxisTextBox.Enabled = true;
        updateChartButton.Enabled = false;
        verifyRadioButtonOptions();
    }

    /// <summary>
    /// Bubble plots and heat maps place each combination on two axes, so only two-part combinations
    /// are offered and VDJ is left out.
    /// </summary>
    private void verifyRadioButtonOptions()
    {
        if (bubblePlot.Checked || heatMap.Checked)
        {
            // Clearing the items also drops the selection, so "VJ" is selected again. Both lists
            // contain it.
            xAxisComboBox.Items.Clear();
            xAxisComboBox.Items.AddRange(xAxisBubbleItems);
            xAxisComboBox.SelectedItem = "VJ";
        }
        else
        {
            xAxisComboBox.Items.Clear();
            xAxisComboBox.Items.AddRange(xAxisStdItems);
            xAxisComboBox.SelectedItem = "VJ";
        }
    }

    /// <summary>
    /// Any extension the user typed is replaced with .png. A shown heat map saves its image,
    /// otherwise vdjChart is saved; the 3D view is not.
    /// </summary>
    private void downloadButton_Click(object sender, EventArgs e)
    {

        //If the filedialog ok-button is pressed
        saveFileDialog1.Filter = @"Image (*.png)|*.png|All files (*.*)|*.*";
        DialogResult result = saveFileDialog1.ShowDialog();
        if (result == DialogResult.OK)
        {
            // If the user picks "chart.jpg" in a folder, the file is saved as "chart.png" in that
            // folder.
            string selected = Path.Combine(Path.GetDirectoryName(saveFileDialog1.FileName), Path.GetFileNameWithoutExtension(saveFileDialog1.FileName));

            // Both branches force the PNG format, whichever filter the user chose.
            if (pictureBox1.Visible)
                pictureBox1.Image.Save(selected + ".png", System.Drawing.Imaging.ImageFormat.Png);
            else
                vdjChart.SaveImage(selected + ".png", System.Drawing.Imaging.ImageFormat.Png);
        }
    }

    private void pinButton_Click(object sender, EventArgs e)
    {
        // problem is only set by the two constructors that take a ProblemWindow.
        problem.addNewVDJView(content);
    }

    /// <summary>
    /// Redraws the histogram or bubble plot from the stored content with the new labels and keeps
    /// those labels in content so a pinned view shows them.
    /// </summary>
    private void updateChartButton_Click(object sender, EventArgs e)
    {
        // Only histograms and bubble plots are redrawn. For other chart types the click changes
        // nothing.
        if (histogram.Checked)
        {
            content.histoxLabel = xAxisTextBox.Text;
            content.histoyLabel = yAxisTextBox.Text;
            content.histotitle = titleTextbox.Text;
            // The comment is only kept on content and is not passed to the viewer.
            content.comment = commentTextBox.Text;
            viewer.histogramView(content.histogramTypes,content.histogramValues,vdjChart,content.histoxLabel,content.histoyLabel,content.histotitle,content.filename,content.mergeData,content.totalNuberSequences);
        }
        else if (bubblePlot.Checked)
        {
            content.histoxLabel = xAxisTextBox.Text;
            content.histoyLabel = yAxisTextBox.Text;
            content.histotitle = titleTextbox.Text;
            content.comment = commentTextBox.Text;
            // The bubble plot takes the x and y axis labels in the slots that okButton_Click fills
            // with the combination and "V Genes".
            viewer.bubbleView(content.maximumCombinations,content.coordinatesNew,content.maxValue,vdjChart,content.histotitle,content.histoxLabel,content.histoyLabel,content.mergeData);
        }
      
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the ToolTips. Child controls in Controls are disposed by base.Dispose.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. The left split panel stacks the chart, the picture box and the 3D
    /// host at the same spot, and the right panel holds the option groups and the pin, download,
    /// table and Update buttons. It wires every event handler named in this class and creates the
    /// scatter button hidden. It must run before any other member touches a control.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ChartArea chartArea1 = new ChartArea();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (VDJCombinationView));
      this.splitContainer1 = new SplitContainer();
      this.groupBox2 = new GroupBox();
      this.pictureBox1 = new PictureBox();
      this.elementHostHistogram = new System.Windows.Forms.Integration.ElementHost();
      this.vdjChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.tableLayoutPanel3 = new TableLayoutPanel();
      this.groupBox1 = new GroupBox();
      this.tableLayoutPanel2 = new TableLayoutPanel();
      this.panel2 = new Panel();
      this.colorCheckBox = new CheckBox();
      this.sortButton = new Button();
      this.panel1 = new Panel();
      this.scatter = new RadioButton();
      this.histogram = new RadioButton();
      this.heatMap = new RadioButton();
      this.bubblePlot = new RadioButton();
      this.cutOfHistoTextBox = new TextBox();
      this.label4 = new Label();
      this.xAxisComboBox = new ComboBox();
      this.yAxisComboBox = new ComboBox();
      this.label5 = new Label();
      this.label6 = new Label();
      this.sequenceGroupBox = new GroupBox();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.label1 = new Label();
      this.functionalityComboBox = new ComboBox();
      this.genRadioButton = new RadioButton();
      this.alleleRadioButton = new RadioButton();
      this.groupBox4 = new GroupBox();
      this.tableLayoutPanel5 = new TableLayoutPanel();
      this.commentTextBox = new TextBox();
      this.yAxisTextBox = new TextBox();
      this.xAxisTextBox = new TextBox();
      this.label2 = new Label();
      this.label3 = new Label();
      this.label7 = new Label();
      this.label8 = new Label();
      this.titleTextbox = new TextBox();
      this.updateChartButton = new Button();
      this.groupBox3 = new GroupBox();
      this.tableLayoutPanel4 = new TableLayoutPanel();
      this.pinButton = new Button();
      this.okButton = new Button();
      this.downloadButton = new Button();
      this.tableButton = new Button();
      this.toolTip = new ToolTip(this.components);
      this.toolTip1 = new ToolTip(this.components);
      this.collapseButton = new Button();
      this.saveFileDialog1 = new SaveFileDialog();
      ((ISupportInitialize) this.splitContainer1).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      ((ISupportInitialize) this.pictureBox1).BeginInit();
      ((ISupportInitialize) this.vdjChart).BeginInit();
      this.tableLayoutPanel3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.sequenceGroupBox.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.tableLayoutPanel5.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.SuspendLayout();
      this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.splitContainer1.Location = new Point(3, 3);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
      this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
      this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
      this.splitContainer1.Size = new Size(805, 573);
      this.splitContainer1.SplitterDistance = 559;
      this.splitContainer1.TabIndex = 0;
      this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.groupBox2.Controls.Add(this.pictureBox1);
      this.groupBox2.Controls.Add(this.elementHostHistogram);
      this.groupBox2.Controls.Add(this.vdjChart);
      this.groupBox2.Location = new Point(3, 3);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new Size(553, 567);
      this.groupBox2.TabIndex = 0;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Plotting";
      this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.pictureBox1.Location = new Point(7, 20);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(536, 541);
      this.pictureBox1.TabIndex = 3;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
      this.elementHostHistogram.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.elementHostHistogram.Location = new Point(7, 20);
      this.elementHostHistogram.Name = "elementHostHistogram";
      this.elementHostHistogram.Size = new Size(536, 541);
      this.elementHostHistogram.TabIndex = 2;
      this.elementHostHistogram.Text = "elementHost1";
      this.elementHostHistogram.Child = null;
      this.vdjChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      chartArea1.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
      chartArea1.Name = "Area";
      this.vdjChart.ChartAreas.Add(chartArea1);
      this.vdjChart.Location = new Point(6, 20);
      this.vdjChart.Name = "vdjChart";
      this.vdjChart.Size = new Size(537, 541);
      this.vdjChart.TabIndex = 1;
      this.vdjChart.Text = "chart1";
      this.vdjChart.MouseMove += new MouseEventHandler(this.vdjChart_MouseMove);
      this.tableLayoutPanel3.ColumnCount = 1;
      this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 1);
      this.tableLayoutPanel3.Controls.Add(this.sequenceGroupBox, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.groupBox4, 0, 2);
      this.tableLayoutPanel3.Dock = DockStyle.Fill;
      this.tableLayoutPanel3.Location = new Point(0, 0);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      this.tableLayoutPanel3.RowCount = 3;
      this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 29.85612f));
      this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 70.14388f));
      this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 229f));
      this.tableLayoutPanel3.Size = new Size(242, 508);
      this.tableLayoutPanel3.TabIndex = 40;
      this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.groupBox1.Controls.Add(this.tableLayoutPanel2);
      this.groupBox1.Location = new Point(3, 86);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new Size(236, 189);
      this.groupBox1.TabIndex = 8;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Graphical Settings";
      this.tableLayoutPanel2.ColumnCount = 2;
      this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.82609f));
      this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52.17391f));
      this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.cutOfHistoTextBox, 1, 3);
      this.tableLayoutPanel2.Controls.Add(this.label4, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.xAxisComboBox, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.yAxisComboBox, 1, 2);
      this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
      this.tableLayoutPanel2.Controls.Add(this.label6, 1, 1);
      this.tableLayoutPanel2.Dock = DockStyle.Fill;
      this.tableLayoutPanel2.Location = new Point(3, 16);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 4;
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 38.23529f));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.94118f));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 22.35294f));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25.88235f));
      this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
      this.tableLayoutPanel2.Size = new Size(230, 170);
      this.tableLayoutPanel2.TabIndex = 37;
      this.panel2.Controls.Add(this.colorCheckBox);
      this.panel2.Controls.Add(this.sortButton);
      this.panel2.Dock = DockStyle.Fill;
      this.panel2.Location = new Point(113, 3);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(114, 59);
      this.panel2.TabIndex = 41;
      this.colorCheckBox.AutoSize = true;
      this.colorCheckBox.Location = new Point(3, 17);
      this.colorCheckBox.Name = "colorCheckBox";
      this.colorCheckBox.Size = new Size(50, 17);
      this.colorCheckBox.TabIndex = 38;
      this.colorCheckBox.Text = "Color";
      this.colorCheckBox.UseVisualStyleBackColor = true;
      this.sortButton.Dock = DockStyle.Bottom;
      this.sortButton.FlatAppearance.MouseDownBackColor = Color.Gray;
      this.sortButton.FlatStyle = FlatStyle.Flat;
      this.sortButton.Location = new Point(0, 35);
      this.sortButton.Name = "sortButton";
      this.sortButton.Size = new Size(114, 24);
      this.sortButton.TabIndex = 40;
      this.sortButton.Text = "Sorting";
      this.sortButton.TextImageRelation = TextImageRelation.TextBeforeImage;
      this.sortButton.UseVisualStyleBackColor = true;
      this.sortButton.Click += new EventHandler(this.sortButton_Click);
      this.panel1.Controls.Add(this.scatter);
      this.panel1.Controls.Add(this.histogram);
      this.panel1.Controls.Add(this.heatMap);
      this.panel1.Controls.Add(this.bubblePlot);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new Point(3, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(104, 59);
      this.panel1.TabIndex = 0;
      this.scatter.AutoSize = true;
      this.scatter.Dock = DockStyle.Fill;
      this.scatter.Location = new Point(0, 51);
      this.scatter.Name = "scatter";
      this.scatter.Size = new Size(104, 8);
      this.scatter.TabIndex = 44;
      this.scatter.TabStop = true;
      this.scatter.Text = "Scatter Plot";
      this.scatter.UseVisualStyleBackColor = true;
      this.scatter.Visible = false;
      this.scatter.CheckedChanged += new EventHandler(this.scatter_CheckedChanged);
      this.histogram.AutoSize = true;
      this.histogram.Dock = DockStyle.Top;
      this.histogram.Location = new Point(0, 34);
      this.histogram.Name = "histogram";
      this.histogram.Size = new Size(104, 17);
      this.histogram.TabIndex = 39;
      this.histogram.TabStop = true;
      this.histogram.Text = "Histogram";
      this.histogram.UseVisualStyleBackColor = true;
      this.histogram.CheckedChanged += new EventHandler(this.histogram_CheckedChanged);
      this.heatMap.AutoSize = true;
      this.heatMap.Dock = DockStyle.Top;
      this.heatMap.Location = new Point(0, 17);
      this.heatMap.Name = "heatMap";
      this.heatMap.Size = new Size(104, 17);
      this.heatMap.TabIndex = 41;
      this.heatMap.TabStop = true;
      this.heatMap.Text = "Heat Map";
      this.heatMap.UseVisualStyleBackColor = true;
      this.heatMap.CheckedChanged += new EventHandler(this.heatMap_CheckedChanged);
      this.bubblePlot.AutoSize = true;
      this.bubblePlot.Dock = DockStyle.Top;
      this.bubblePlot.Location = new Point(0, 0);
      this.bubblePlot.Name = "bubblePlot";
      this.bubblePlot.Size = new Size(104, 17);
      this.bubblePlot.TabIndex = 42;
      this.bubblePlot.TabStop = true;
      this.bubblePlot.Text = "Bubble Plot";
      this.bubblePlot.UseVisualStyleBackColor = true;
      this.bubblePlot.CheckedChanged += new EventHandler(this.bubblePlot_CheckedChanged);
      this.cutOfHistoTextBox.Dock = DockStyle.Fill;
      this.cutOfHistoTextBox.Location = new Point(113, 128);
      this.cutOfHistoTextBox.Name = "cutOfHistoTextBox";
      this.cutOfHistoTextBox.Size = new Size(114, 20);
      this.cutOfHistoTextBox.TabIndex = 26;
      this.cutOfHistoTextBox.TextAlign = HorizontalAlignment.Right;
      this.cutOfHistoTextBox.KeyPress += new KeyPressEventHandler(this.cutOfHistoTextBox_KeyPress);
      this.label4.AutoSize = true;
      this.label4.Location = new Point(3, 125);
      this.label4.Name = "label4";
      this.label4.Size = new Size(81, 26);
      this.label4.TabIndex = 27;
      this.label4.Text = "Cutoff Value (Absolut Value):";
      this.xAxisComboBox.Dock = DockStyle.Fill;
      this.xAxisComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.xAxisComboBox.FormattingEnabled = true;
      this.xAxisComboBox.Items.AddRange(new object[4]
      {
        "VJ",
        "VD",
        "JD",
        "VDJ"
      });
      this.xAxisComboBox.Location = new Point(3, 90);
      this.xAxisComboBox.Name = "xAxisComboBox";
      this.xAxisComboBox.Size = new Size(104, 21);
      this.xAxisComboBox.TabIndex = 24;
      this.yAxisComboBox.Dock = DockStyle.Fill;
      this.yAxisComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.yAxisComboBox.FormattingEnabled = true;
      this.yAxisComboBox.Items.AddRange(new object[1]{ "Count"});
      this.yAxisComboBox.Location = new Point(113, 90);
      this.yAxisComboBox.Name = "yAxisComboBox";
      this.yAxisComboBox.Size = new Size(114, 21);
      this.yAxisComboBox.TabIndex = 25;
      this.label5.AutoSize = true;
      this.label5.Dock = DockStyle.Fill;
      this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label5.Location = new Point(3, 65);
      this.label5.Name = "label5";
      this.label5.Size = new Size(104, 22);
      this.label5.TabIndex = 33;
      this.label5.Text = "X Axis";
      this.label5.TextAlign = ContentAlignment.MiddleCenter;
      this.label6.AutoSize = true;
      this.label6.Dock = DockStyle.Fill;
      this.label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.label6.Location = new Point(113, 65);
      this.label6.Name = "label6";
      this.label6.Size = new Size(114, 22);
      this.label6.TabIndex = 34;
      this.label6.Text = "Y Axis";
      this.label6.TextAlign = ContentAlignment.MiddleCenter;
      this.sequenceGroupBox.Controls.Add(this.tableLayoutPanel1);
      this.sequenceGroupBox.Dock = DockStyle.Fill;
      this.sequenceGroupBox.Location = new Point(3, 3);
      this.sequenceGroupBox.Name = "sequenceGroupBox";
      this.sequenceGroupBox.Size = new Size(236, 77);
      this.sequenceGroupBox.TabIndex = 7;
      this.sequenceGroupBox.TabStop = false;
      this.sequenceGroupBox.Text = "Sequence Settings";
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.89916f));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52.10084f));
      this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.functionalityComboBox, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.genRadioButton, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.alleleRadioButton, 1, 1);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(3, 16);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
      this.tableLayoutPanel1.Size = new Size(230, 58);
      this.tableLayoutPanel1.TabIndex = 0;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(3, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(34, 13);
      this.label1.TabIndex = 9;
      this.label1.Text = "Type:";
      this.functionalityComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.functionalityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      this.functionalityComboBox.FormattingEnabled = true;
      this.functionalityComboBox.Items.AddRange(new object[1]
      {
        "All"
      });
      this.functionalityComboBox.Location = new Point(113, 3);
      this.functionalityComboBox.Name = "functionalityComboBox";
      this.functionalityComboBox.Size = new Size(114, 21);
      this.functionalityComboBox.TabIndex = 8;
      this.genRadioButton.AutoSize = true;
      this.genRadioButton.Location = new Point(3, 32);
      this.genRadioButton.Name = "genRadioButton";
      this.genRadioButton.Size = new Size(80, 17);
      this.genRadioButton.TabIndex = 10;
      this.genRadioButton.TabStop = true;
      this.genRadioButton.Text = "Gene Level";
      this.genRadioButton.UseVisualStyleBackColor = true;
      this.alleleRadioButton.AutoSize = true;
      this.alleleRadioButton.Location = new Point(113, 32);
      this.alleleRadioButton.Name = "alleleRadioButton";
      this.alleleRadioButton.Size = new Size(79, 17);
      this.alleleRadioButton.TabIndex = 11;
      this.alleleRadioButton.TabStop = true;
      this.alleleRadioButton.Text = "Allele Level";
      this.alleleRadioButton.TextAlign = ContentAlignment.MiddleCenter;
      this.alleleRadioButton.UseVisualStyleBackColor = true;
      this.groupBox4.Controls.Add(this.tableLayoutPanel5);
      this.groupBox4.Dock = DockStyle.Fill;
      this.groupBox4.Location = new Point(3, 281);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new Size(236, 224);
      this.groupBox4.TabIndex = 9;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Chart Settings";
      this.tableLayoutPanel5.ColumnCount = 2;
      this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel5.Controls.Add(this.commentTextBox, 1, 3);
      this.tableLayoutPanel5.Controls.Add(this.yAxisTextBox, 1, 2);
      this.tableLayoutPanel5.Controls.Add(this.xAxisTextBox, 1, 1);
      this.tableLayoutPanel5.Controls.Add(this.label2, 0, 0);
      this.tableLayoutPanel5.Controls.Add(this.label3, 0, 1);
      this.tableLayoutPanel5.Controls.Add(this.label7, 0, 2);
      this.tableLayoutPanel5.Controls.Add(this.label8, 0, 3);
      this.tableLayoutPanel5.Controls.Add(this.titleTextbox, 1, 0);
      this.tableLayoutPanel5.Controls.Add(this.updateChartButton, 1, 4);
      this.tableLayoutPanel5.Dock = DockStyle.Fill;
      this.tableLayoutPanel5.Location = new Point(3, 16);
      this.tableLayoutPanel5.Name = "tableLayoutPanel5";
      this.tableLayoutPanel5.RowCount = 5;
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 67f));
      this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
      this.tableLayoutPanel5.Size = new Size(230, 205);
      this.tableLayoutPanel5.TabIndex = 0;
      this.commentTextBox.Dock = DockStyle.Fill;
      this.commentTextBox.Location = new Point(118, 105);
      this.commentTextBox.Multiline = true;
      this.commentTextBox.Name = "commentTextBox";
      this.commentTextBox.Size = new Size(109, 61);
      this.commentTextBox.TabIndex = 7;
      this.yAxisTextBox.Dock = DockStyle.Fill;
      this.yAxisTextBox.Location = new Point(118, 73);
      this.yAxisTextBox.Name = "yAxisTextBox";
      this.yAxisTextBox.Size = new Size(109, 20);
      this.yAxisTextBox.TabIndex = 6;
      this.xAxisTextBox.Dock = DockStyle.Fill;
      this.xAxisTextBox.Location = new Point(118, 38);
      this.xAxisTextBox.Name = "xAxisTextBox";
      this.xAxisTextBox.Size = new Size(109, 20);
      this.xAxisTextBox.TabIndex = 5;
      this.label2.AutoSize = true;
      this.label2.Location = new Point(3, 0);
      this.label2.Name = "label2";
      this.label2.Size = new Size(30, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "Title:";
      this.label3.AutoSize = true;
      this.label3.Location = new Point(3, 35);
      this.label3.Name = "label3";
      this.label3.Size = new Size(39, 13);
      this.label3.TabIndex = 1;
      this.label3.Text = "X Axis:";
      this.label7.AutoSize = true;
      this.label7.Location = new Point(3, 70);
      this.label7.Name = "label7";
      this.label7.Size = new Size(39, 13);
      this.label7.TabIndex = 2;
      this.label7.Text = "Y Axis:";
      this.label8.AutoSize = true;
      this.label8.Location = new Point(3, 102);
      this.label8.Name = "label8";
      this.label8.Size = new Size(54, 13);
      this.label8.TabIndex = 3;
      this.label8.Text = "Comment:";
      this.titleTextbox.Dock = DockStyle.Fill;
      this.titleTextbox.Location = new Point(118, 3);
      this.titleTextbox.Name = "titleTextbox";
      this.titleTextbox.Size = new Size(109, 20);
      this.titleTextbox.TabIndex = 4;
      this.updateChartButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
      this.updateChartButton.Image = (Image) componentResourceManager.GetObject("updateChartButton.Image");
      this.updateChartButton.Location = new Point(177, 172);
      this.updateChartButton.Name = "updateChartButton";
      this.updateChartButton.Size = new Size(50, 30);
      this.updateChartButton.TabIndex = 8;
      this.toolTip1.SetToolTip(this.updateChartButton, "Update chart labeling.");
      this.updateChartButton.UseVisualStyleBackColor = true;
      this.updateChartButton.Click += new EventHandler(this.updateChartButton_Click);
      this.groupBox3.Controls.Add(this.tableLayoutPanel4);
      this.groupBox3.Dock = DockStyle.Bottom;
      this.groupBox3.Location = new Point(0, 508);
      this.groupBox3.Margin = new Padding(2);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new Size(242, 65);
      this.groupBox3.TabIndex = 39;
      this.groupBox3.TabStop = false;
      this.tableLayoutPanel4.ColumnCount = 4;
      this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
      this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
      this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
      this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
      this.tableLayoutPanel4.Controls.Add(this.pinButton, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.okButton, 3, 0);
      this.tableLayoutPanel4.Controls.Add(this.downloadButton, 1, 0);
      this.tableLayoutPanel4.Controls.Add(this.tableButton, 2, 0);
      this.tableLayoutPanel4.Dock = DockStyle.Fill;
      this.tableLayoutPanel4.Location = new Point(3, 16);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      this.tableLayoutPanel4.RowCount = 1;
      this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tableLayoutPanel4.Size = new Size(236, 46);
      this.tableLayoutPanel4.TabIndex = 0;
      this.pinButton.Dock = DockStyle.Fill;
      this.pinButton.Image = (Image) componentResourceManager.GetObject("pinButton.Image");
      this.pinButton.Location = new Point(3, 3);
      this.pinButton.Name = "pinButton";
      this.pinButton.Size = new Size(53, 40);
      this.pinButton.TabIndex = 2;
      this.toolTip.SetToolTip(this.pinButton, "Pin and save the analysis.");
      this.pinButton.UseVisualStyleBackColor = true;
      this.pinButton.Click += new EventHandler(this.pinButton_Click);
      this.okButton.Dock = DockStyle.Fill;
      this.okButton.Location = new Point(180, 3);
      this.okButton.Name = "okButton";
      this.okButton.Size = new Size(53, 40);
      this.okButton.TabIndex = 42;
      this.okButton.Text = "Update";
      this.toolTip1.SetToolTip(this.okButton, "Run V(D)J analysis.");
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new EventHandler(this.okButton_Click);
      this.downloadButton.Dock = DockStyle.Fill;
      this.downloadButton.Image = Resources.Download_icon;
      this.downloadButton.Location = new Point(62, 3);
      this.downloadButton.Name = "downloadButton";
      this.downloadButton.Size = new Size(53, 40);
      this.downloadButton.TabIndex = 3;
      this.toolTip.SetToolTip(this.downloadButton, "Download the chart.");
      this.downloadButton.UseVisualStyleBackColor = true;
      this.downloadButton.Click += new EventHandler(this.downloadButton_Click);
      this.tableButton.Dock = DockStyle.Fill;
      this.tableButton.Location = new Point(121, 3);
      this.tableButton.Name = "tableButton";
      this.tableButton.Size = new Size(53, 40);
      this.tableButton.TabIndex = 1;
      this.tableButton.Text = "Show Table";
      this.toolTip.SetToolTip(this.tableButton, "Show results in tabular view.");
      this.tableButton.UseVisualStyleBackColor = true;
      this.tableButton.Click += new EventHandler(this.tableButton_Click);
      this.collapseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.collapseButton.FlatAppearance.BorderColor = Color.Black;
      this.collapseButton.FlatAppearance.BorderSize = 0;
      this.collapseButton.FlatAppearance.MouseDownBackColor = Color.Gray;
      this.collapseButton.FlatStyle = FlatStyle.Flat;
      this.collapseButton.Location = new Point(813, 7);
      this.collapseButton.Name = "collapseButton";
      this.collapseButton.Size = new Size(35, 26);
      this.collapseButton.TabIndex = 2;
      this.collapseButton.Text = ">>";
      this.collapseButton.UseVisualStyleBackColor = true;
      this.collapseButton.Click += new EventHandler(this.collapseButton_Click_1);
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.collapseButton);
      this.Controls.Add(this.splitContainer1);
      this.Name = "VDJCombinationView";
      this.Size = new Size(852, 579);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((ISupportInitialize) this.splitContainer1).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      ((ISupportInitialize) this.pictureBox1).EndInit();
      ((ISupportInitialize) this.vdjChart).EndInit();
      this.tableLayoutPanel3.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.sequenceGroupBox.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.tableLayoutPanel5.ResumeLayout(false);
      this.tableLayoutPanel5.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.tableLayoutPanel4.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
