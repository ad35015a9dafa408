/*
 * Shows sequence category counts and percentages, plus V, D and J gene frequency lists, from one
 * SequenceBasics object, and saves any one list to a semicolon-separated file. Assigning Content
 * drives the display: the setter calls OnContentChanged, which fills the text boxes and appends
 * the list rows when the value is not null. The three download buttons each pass the current
 * content and a list letter to downloadLists, which writes the matching list once the user
 * confirms a file name. The pin button hands the same content object to the problem window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using System.IO;

namespace Forms_Transplant.Views {
    /// <summary>
    /// A user control whose layout puts the statistics grid above a row of three gene groups,
    /// ordered V, D, J from left to right, each with its own download button above its list box.
    /// </summary>
    public class SequenceView : UserControl {
        private SequenceAnalyzer analyzer;
        /// <summary>
        /// Backing field shared by the display fill, the three exports and the pin action, so all
        /// of them work on one object.
        /// </summary>
        private SequenceBasics content;
        /// <summary>
        /// Receives pinned analyses through addNewAnalysisNode; both constructors set it only after
        /// Content has been assigned.
        /// </summary>
        private Transplant.GUI.ProblemWindow problem;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label9;
        private Label label11;
        private Label label10;
        private Label label8;
        private TextBox totalSeqTextBox;
        private TextBox perTotalSeqTextBox;
        private TextBox perProdSeqTextBox;
        private TextBox perNonProdTextBox;
        private Label label1;
        private Label label3;
        private Label label2;
        private TextBox unknownTextbox;
        private TextBox perUnknownTextBox;
        private TextBox nonProdSeqTextBox;
        private TextBox prodSeqTextBox;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private ListBox vGenListView;
        private TableLayoutPanel tableLayoutPanel5;
        private Button button1;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel9;
        private Button button3;
        private ListBox jGenListView;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private Button button2;
        private ListBox dGenListView;
        private SaveFileDialog saveFileDialog1;
        private Label label4;
        private TextBox noResultCountTextBox;
        private TextBox perNoResultTextBox;
        public Button button4;
        private ToolTip toolTip1;
        
        /// <summary>
        /// Assign through this property rather than the field, because only the setter runs the
        /// fill; the getter hands back the stored object itself.
        /// </summary>
        public SequenceBasics Content {
            get { return content; }
            set {
                content = value;
                OnContentChanged();               
            }
        }

        private void OnContentChanged() {
            // A null Content leaves the text boxes and lists as they were.
            if (content != null) {
                fillBasicTextBoxes();
            }
        }

        /// <summary>
        /// Shows the basic information gathered by the given SequenceAnalyzer
        /// </summary>
        public SequenceView(SequenceAnalyzer analyzer,Transplant.GUI.ProblemWindow problem)
        {
            // The controls must exist before Content is set, since the setter writes straight into
            // the text boxes and list boxes.
            InitializeComponent();
            this.analyzer = analyzer;
            this.Dock = DockStyle.Fill;
            // Shows the analyzer's basicInformation; assigning it here runs the whole fill during
            // construction.
            Content = analyzer.basicInformation;
            // problem is assigned after Content, so the fill triggered by Content must not use it.
            this.problem = problem;
        }
        /// <summary>
        /// This overload leaves analyzer null and does not set Dock to Fill, unlike the other
        /// constructor.
        /// </summary>
        public SequenceView(SequenceBasics basics, Transplant.GUI.ProblemWindow problem) {
            InitializeComponent();
            Content = basics;
            this.problem = problem;
        }

        /// <summary>
        /// Fills textboxes on the page with gathered basic information
        /// </summary>
        private void fillBasicTextBoxes() {
            // Setting this flag is a side effect of every fill on the shared SequenceBasics
            // object, not only of the first.
            content.tabPageLeft = true;
            //Fill values of labels
            totalSeqTextBox.Text = content.totalSequences.ToString();
            prodSeqTextBox.Text = content.productiveSequences.ToString();
            nonProdSeqTextBox.Text = content.nonproductiveSequences.ToString();
            noResultCountTextBox.Text = content.noResultSequences.ToString();
            unknownTextbox.Text = content.unknownSequences.ToString();

            // Sum of the four categories; the total shown above comes from content.totalSequences
            // and is not used as the divisor.
            int sequenceSum = content.productiveSequences + content.nonproductiveSequences + content.noResultSequences + content.unknownSequences;
            // These four percentages come ready-made from content and are only rounded to two
            // decimals here, so 33.3333 shows as 33.33; ToString uses the current culture, so the
            // decimal separator may be a comma.
            perTotalSeqTextBox.Text = Math.Round(content.perTotalSeq, 2).ToString();
            perProdSeqTextBox.Text = Math.Round(content.perProdSeq, 2).ToString();
            perNonProdTextBox.Text = Math.Round(content.perNonProdSeq, 2).ToString();
            perUnknownTextBox.Text = Math.Round(content.perUnknownSeq, 2).ToString();
            // The no-result percentage is computed here from the four counts rather than read from
            // content like the others, so it can differ from them if the total is derived another
            // way. Example: 40 productive, 30 unproductive, 20 no result, 10 unknown gives 20 /
            // 100 * 100 = 20. If all four counts are zero, the double division yields NaN and the
            // box shows that text.
            perNoResultTextBox.Text = Math.Round((double)content.noResultSequences / sequenceSum * 100, 2).ToString();

            //Fill gene lists, each headed by a column caption
            vGenListView.Items.Add("Gen\t#\t%");
            // Items are only ever added, never cleared, so setting Content again appends the
            // header and all rows a second time.
            foreach (string v in content.vGenList) {
                vGenListView.Items.Add(v);
            }
            // Each list box gets its own header line before the rows; the export below writes only
            // the rows, never this header.
            dGenListView.Items.Add("Gen\t#\t%");
            foreach (string d in content.dGenList) {
                dGenListView.Items.Add(d);
            }
            jGenListView.Items.Add("Gen\t#\t%");
            foreach (string j in content.jGenList) {
                jGenListView.Items.Add(j);
            }
        }

        /// <summary>
        /// Download [V,J or D] genes information
        /// allows downloading the whole list
        /// </summary>
        private void downloadLists(SequenceBasics basics, string listType) {

            //Get file characteristics from user
            saveFileDialog1.Filter = "Excel file (*.csv)|*.csv";
            saveFileDialog1.Title = "Save gene lists in Excel file";
            // Clearing the name keeps the previous export's file name from being offered for the
            // next list.
            saveFileDialog1.FileName = "";

            // Nothing is written unless the user confirms the dialog; the using block closes the
            // file even if a write throws.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                //Create file and write entire lists inTO the file with ';' delimiters
                using (StreamWriter outputFile = new StreamWriter(saveFileDialog1.FileName)) {

                    // Only "V" and "D" are tested; any other letter, including "J", falls through
                    // to the J list.
                    if (listType == "V") {
                        foreach (string row in basics.vGenList) {
                            // Tabs become semicolons, so a row such as "IGHV3\t12\t4.5" is written
                            // as "IGHV3;12;4.5".
                            outputFile.WriteLine(row.Replace('\t', ';'));
                        }
                    } else if (listType == "D") {
                        foreach (string row in basics.dGenList) {
                            outputFile.WriteLine(row.Replace('\t', ';'));
                        }
                    } else {
                        foreach (string row in basics.jGenList) {
                            outputFile.WriteLine(row.Replace('\t', ';'));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The three download handlers differ only in the letter they pass, and each exports from
        /// content rather than from the list box items.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            downloadLists(content, "V");
        }

        private void button2_Click(object sender, EventArgs e) {
            downloadLists(content, "D");
        }

        private void button3_Click(object sender, EventArgs e) {
            downloadLists(content, "J");
        }

        //PIN FOR FRONTPAGE
        private void button4_Click_1(object sender, EventArgs e) {
            // The pin passes the same Content object, not a copy made here.
            problem.addNewAnalysisNode(Content);
        }

        /// <summary>
        /// The components container owns the tool tip, so disposing it releases the tool tip; the
        /// base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the panels, configures every control, wires the four button Click
        /// handlers and attaches the tool tips, then resumes layout. The count and percentage boxes
        /// are read-only, so the user can view the values but not edit them. The pin button's image
        /// is loaded from this control's resource file, while the download buttons share one image
        /// from the project resources.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SequenceView));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label9 = new Label();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.totalSeqTextBox = new TextBox();
            this.perTotalSeqTextBox = new TextBox();
            this.perProdSeqTextBox = new TextBox();
            this.perNonProdTextBox = new TextBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.unknownTextbox = new TextBox();
            this.perUnknownTextBox = new TextBox();
            this.nonProdSeqTextBox = new TextBox();
            this.prodSeqTextBox = new TextBox();
            this.label4 = new Label();
            this.noResultCountTextBox = new TextBox();
            this.perNoResultTextBox = new TextBox();
            this.button4 = new Button();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.vGenListView = new ListBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.button1 = new Button();
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.button3 = new Button();
            this.jGenListView = new ListBox();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.button2 = new Button();
            this.dGenListView = new ListBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.saveFileDialog1 = new SaveFileDialog();
            this.toolTip1 = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.90837F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.9605F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.79779F));
            this.tableLayoutPanel1.Controls.Add(this.label9, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.totalSeqTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.perTotalSeqTextBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.perProdSeqTextBox, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.perNonProdTextBox, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.unknownTextbox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.perUnknownTextBox, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.nonProdSeqTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.prodSeqTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.noResultCountTextBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.perNoResultTextBox, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.button4, 3, 0);
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel1.Size = new Size(635, 175);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(214, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(158, 26);
            this.label9.TabIndex = 9;
            this.label9.Text = "Count";
            this.label9.TextAlign = ContentAlignment.TopCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = DockStyle.Fill;
            this.label11.Location = new Point(3, 113);
            this.label11.Name = "label11";
            this.label11.Size = new Size(205, 29);
            this.label11.TabIndex = 8;
            this.label11.Text = "Number of Unknown Sequences:";
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(378, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(152, 26);
            this.label10.TabIndex = 10;
            this.label10.Text = "Percentage";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = DockStyle.Left;
            this.label8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(71, 26);
            this.label8.TabIndex = 8;
            this.label8.Text = "Statistics";
            // 
            // totalSeqTextBox
            // 
            this.totalSeqTextBox.Dock = DockStyle.Top;
            this.totalSeqTextBox.Location = new Point(214, 29);
            this.totalSeqTextBox.Name = "totalSeqTextBox";
            this.totalSeqTextBox.ReadOnly = true;
            this.totalSeqTextBox.Size = new Size(158, 20);
            this.totalSeqTextBox.TabIndex = 11;
            this.totalSeqTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // perTotalSeqTextBox
            // 
            this.perTotalSeqTextBox.Dock = DockStyle.Top;
            this.perTotalSeqTextBox.Location = new Point(378, 29);
            this.perTotalSeqTextBox.Name = "perTotalSeqTextBox";
            this.perTotalSeqTextBox.ReadOnly = true;
            this.perTotalSeqTextBox.Size = new Size(152, 20);
            this.perTotalSeqTextBox.TabIndex = 19;
            this.perTotalSeqTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // perProdSeqTextBox
            // 
            this.perProdSeqTextBox.Dock = DockStyle.Top;
            this.perProdSeqTextBox.Location = new Point(378, 58);
            this.perProdSeqTextBox.Name = "perProdSeqTextBox";
            this.perProdSeqTextBox.ReadOnly = true;
            this.perProdSeqTextBox.Size = new Size(152, 20);
            this.perProdSeqTextBox.TabIndex = 20;
            this.perProdSeqTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // perNonProdTextBox
            // 
            this.perNonProdTextBox.Dock = DockStyle.Top;
            this.perNonProdTextBox.Location = new Point(378, 87);
            this.perNonProdTextBox.Name = "perNonProdTextBox";
            this.perNonProdTextBox.ReadOnly = true;
            this.perNonProdTextBox.Size = new Size(152, 20);
            this.perNonProdTextBox.TabIndex = 21;
            this.perNonProdTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(205, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Total Number of Sequences:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(3, 84);
            this.label3.Name = "label3";
            this.label3.Size = new Size(205, 29);
            this.label3.TabIndex = 3;
            this.label3.Text = "Number of Unproductive Sequences:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(3, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(205, 29);
            this.label2.TabIndex = 1;
            this.label2.Text = "Number of  Productive Sequences:";
            // 
            // unknownTextbox
            // 
            this.unknownTextbox.Dock = DockStyle.Top;
            this.unknownTextbox.Location = new Point(214, 116);
            this.unknownTextbox.Name = "unknownTextbox";
            this.unknownTextbox.ReadOnly = true;
            this.unknownTextbox.Size = new Size(158, 20);
            this.unknownTextbox.TabIndex = 28;
            this.unknownTextbox.TextAlign = HorizontalAlignment.Right;
            // 
            // perUnknownTextBox
            // 
            this.perUnknownTextBox.Dock = DockStyle.Top;
            this.perUnknownTextBox.Location = new Point(378, 116);
            this.perUnknownTextBox.Name = "perUnknownTextBox";
            this.perUnknownTextBox.ReadOnly = true;
            this.perUnknownTextBox.Size = new Size(152, 20);
            this.perUnknownTextBox.TabIndex = 29;
            this.perUnknownTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // nonProdSeqTextBox
            // 
            this.nonProdSeqTextBox.Dock = DockStyle.Top;
            this.nonProdSeqTextBox.Location = new Point(214, 87);
            this.nonProdSeqTextBox.Name = "nonProdSeqTextBox";
            this.nonProdSeqTextBox.ReadOnly = true;
            this.nonProdSeqTextBox.Size = new Size(158, 20);
            this.nonProdSeqTextBox.TabIndex = 13;
            this.nonProdSeqTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // prodSeqTextBox
            // 
            this.prodSeqTextBox.Dock = DockStyle.Top;
            this.prodSeqTextBox.Location = new Point(214, 58);
            this.prodSeqTextBox.Name = "prodSeqTextBox";
            this.prodSeqTextBox.ReadOnly = true;
            this.prodSeqTextBox.Size = new Size(158, 20);
            this.prodSeqTextBox.TabIndex = 12;
            this.prodSeqTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(3, 142);
            this.label4.Name = "label4";
            this.label4.Size = new Size(205, 33);
            this.label4.TabIndex = 30;
            this.label4.Text = "Number of No Result Sequences:";
            // 
            // noResultCountTextBox
            // 
            this.noResultCountTextBox.Dock = DockStyle.Fill;
            this.noResultCountTextBox.Location = new Point(214, 145);
            this.noResultCountTextBox.Name = "noResultCountTextBox";
            this.noResultCountTextBox.ReadOnly = true;
            this.noResultCountTextBox.Size = new Size(158, 20);
            this.noResultCountTextBox.TabIndex = 31;
            this.noResultCountTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // perNoResultTextBox
            // 
            this.perNoResultTextBox.Dock = DockStyle.Fill;
            this.perNoResultTextBox.Location = new Point(378, 145);
            this.perNoResultTextBox.Name = "perNoResultTextBox";
            this.perNoResultTextBox.ReadOnly = true;
            this.perNoResultTextBox.Size = new Size(152, 20);
            this.perNoResultTextBox.TabIndex = 32;
            this.perNoResultTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // button4
            // 
            this.button4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button4.Image = ((Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new Point(594, 3);
            this.button4.Name = "button4";
            this.button4.Size = new Size(38, 20);
            this.button4.TabIndex = 34;
            this.toolTip1.SetToolTip(this.button4, "Pin and save analysis.");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = AccessibleRole.DropList;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(205, 312);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "V Gene Frequencies";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.vGenListView, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 11.6041F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 88.3959F));
            this.tableLayoutPanel4.Size = new Size(199, 293);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // vGenListView
            // 
            this.vGenListView.Dock = DockStyle.Fill;
            this.vGenListView.FormattingEnabled = true;
            this.vGenListView.Location = new Point(3, 37);
            this.vGenListView.Name = "vGenListView";
            this.vGenListView.ScrollAlwaysVisible = true;
            this.vGenListView.Size = new Size(193, 253);
            this.vGenListView.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel5.Controls.Add(this.button1, 4, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new Size(193, 28);
            this.tableLayoutPanel5.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Fill;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Image = Forms_Transplant.Properties.Resources.Download_icon;
            this.button1.Location = new Point(155, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(35, 22);
            this.button1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.button1, "Download V gene frequencies.");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleRole = AccessibleRole.DropList;
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.tableLayoutPanel8);
            this.groupBox3.Location = new Point(425, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(207, 312);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "J Gene Frequencies";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.jGenListView, 0, 1);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new Point(3, 16);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 11.94539F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 88.05461F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new Size(201, 293);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 5;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel9.Controls.Add(this.button3, 4, 0);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Location = new Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new Size(195, 28);
            this.tableLayoutPanel9.TabIndex = 5;
            // 
            // button3
            // 
            this.button3.Dock = DockStyle.Fill;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Image = Forms_Transplant.Properties.Resources.Download_icon;
            this.button3.Location = new Point(159, 3);
            this.button3.Name = "button3";
            this.button3.Size = new Size(33, 22);
            this.button3.TabIndex = 0;
            this.toolTip1.SetToolTip(this.button3, "Download J gene frequencies.");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // jGenListView
            // 
            this.jGenListView.Dock = DockStyle.Fill;
            this.jGenListView.FormattingEnabled = true;
            this.jGenListView.Location = new Point(3, 37);
            this.jGenListView.Name = "jGenListView";
            this.jGenListView.ScrollAlwaysVisible = true;
            this.jGenListView.Size = new Size(195, 253);
            this.jGenListView.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = AccessibleRole.DropList;
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.tableLayoutPanel6);
            this.groupBox2.Location = new Point(214, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(205, 312);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "D Gene Frequencies";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.dGenListView, 0, 1);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 11.2628F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 88.7372F));
            this.tableLayoutPanel6.Size = new Size(199, 293);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 5;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel7.Controls.Add(this.button2, 4, 0);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new Size(193, 27);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // button2
            // 
            this.button2.Dock = DockStyle.Fill;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Image = Forms_Transplant.Properties.Resources.Download_icon;
            this.button2.Location = new Point(155, 3);
            this.button2.Name = "button2";
            this.button2.Size = new Size(35, 21);
            this.button2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.button2, "Download D gene frequencies.");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // dGenListView
            // 
            this.dGenListView.Dock = DockStyle.Fill;
            this.dGenListView.FormattingEnabled = true;
            this.dGenListView.Location = new Point(3, 36);
            this.dGenListView.Name = "dGenListView";
            this.dGenListView.ScrollAlwaysVisible = true;
            this.dGenListView.Size = new Size(193, 254);
            this.dGenListView.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 184);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(635, 318);
            this.tableLayoutPanel2.TabIndex = 12;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 35.95041F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 64.04958F));
            this.tableLayoutPanel3.Size = new Size(641, 505);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // SequenceView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "SequenceView";
            this.Size = new Size(641, 505);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
