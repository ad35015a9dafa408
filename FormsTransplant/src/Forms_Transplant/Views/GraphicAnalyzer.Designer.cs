namespace Forms_Transplant.Views {
    public partial class GraphicAnalyzer {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.GroupBox dataGroupBox;
        private System.Windows.Forms.Label functionalityLabel;
        public System.Windows.Forms.ListBox functionalityListBox;
        private System.Windows.Forms.Label geneUsageLabel;
        public System.Windows.Forms.ListBox geneUsageListbox;
        public System.Windows.Forms.CheckBox includeAllelsCheckBox;
        private System.Windows.Forms.GroupBox chartGroupBox;
        public System.Windows.Forms.ComboBox chartComboBox;
        public System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.GroupBox labelsGroupBox;
        private System.Windows.Forms.Label titleLabel;
        public System.Windows.Forms.TextBox titleTextbox;
        private System.Windows.Forms.Label xAxisLabel;
        public System.Windows.Forms.TextBox xAxisTextBox;
        private System.Windows.Forms.Label yAxisLabel;
        public System.Windows.Forms.TextBox yAxisTextbox;
        public System.Windows.Forms.Button colorButton;
        public System.Windows.Forms.TextBox colorTextbox;
        private System.Windows.Forms.Label commentLabel;
        public System.Windows.Forms.TextBox commentTextbox;
        public System.Windows.Forms.Button pinButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart basicsChart;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.dataGroupBox = new System.Windows.Forms.GroupBox();
            this.functionalityLabel = new System.Windows.Forms.Label();
            this.functionalityListBox = new System.Windows.Forms.ListBox();
            this.geneUsageLabel = new System.Windows.Forms.Label();
            this.geneUsageListbox = new System.Windows.Forms.ListBox();
            this.includeAllelsCheckBox = new System.Windows.Forms.CheckBox();
            this.chartGroupBox = new System.Windows.Forms.GroupBox();
            this.chartComboBox = new System.Windows.Forms.ComboBox();
            this.loadButton = new System.Windows.Forms.Button();
            this.labelsGroupBox = new System.Windows.Forms.GroupBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextbox = new System.Windows.Forms.TextBox();
            this.xAxisLabel = new System.Windows.Forms.Label();
            this.xAxisTextBox = new System.Windows.Forms.TextBox();
            this.yAxisLabel = new System.Windows.Forms.Label();
            this.yAxisTextbox = new System.Windows.Forms.TextBox();
            this.colorButton = new System.Windows.Forms.Button();
            this.colorTextbox = new System.Windows.Forms.TextBox();
            this.commentLabel = new System.Windows.Forms.Label();
            this.commentTextbox = new System.Windows.Forms.TextBox();
            this.pinButton = new System.Windows.Forms.Button();
            this.basicsChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.settingsPanel.SuspendLayout();
            this.dataGroupBox.SuspendLayout();
            this.chartGroupBox.SuspendLayout();
            this.labelsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.basicsChart)).BeginInit();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.AutoScroll = true;
            this.settingsPanel.Controls.Add(this.labelsGroupBox);
            this.settingsPanel.Controls.Add(this.chartGroupBox);
            this.settingsPanel.Controls.Add(this.dataGroupBox);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.settingsPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(240, 500);
            this.settingsPanel.TabIndex = 0;
            // 
            // dataGroupBox
            // 
            this.dataGroupBox.Controls.Add(this.functionalityLabel);
            this.dataGroupBox.Controls.Add(this.functionalityListBox);
            this.dataGroupBox.Controls.Add(this.geneUsageLabel);
            this.dataGroupBox.Controls.Add(this.geneUsageListbox);
            this.dataGroupBox.Controls.Add(this.includeAllelsCheckBox);
            this.dataGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGroupBox.Location = new System.Drawing.Point(0, 0);
            this.dataGroupBox.Name = "dataGroupBox";
            this.dataGroupBox.Size = new System.Drawing.Size(240, 200);
            this.dataGroupBox.TabIndex = 0;
            this.dataGroupBox.TabStop = false;
            this.dataGroupBox.Text = "Data";
            // 
            // functionalityLabel
            // 
            this.functionalityLabel.AutoSize = true;
            this.functionalityLabel.Location = new System.Drawing.Point(10, 20);
            this.functionalityLabel.Name = "functionalityLabel";
            this.functionalityLabel.Size = new System.Drawing.Size(105, 13);
            this.functionalityLabel.TabIndex = 0;
            this.functionalityLabel.Text = "Functionality classes";
            // 
            // functionalityListBox
            // 
            this.functionalityListBox.FormattingEnabled = true;
            this.functionalityListBox.Items.AddRange(new object[] {
            "productive",
            "unproductive",
            "unknown",
            "no result"});
            this.functionalityListBox.Location = new System.Drawing.Point(10, 38);
            this.functionalityListBox.Name = "functionalityListBox";
            this.functionalityListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.functionalityListBox.Size = new System.Drawing.Size(215, 60);
            this.functionalityListBox.TabIndex = 1;
            this.toolTip1.SetToolTip(this.functionalityListBox, "Chart the shares of these classes.");
            this.functionalityListBox.SelectedIndexChanged += new System.EventHandler(this.functionalityListBox_SelectedIndexChanged);
            // 
            // geneUsageLabel
            // 
            this.geneUsageLabel.AutoSize = true;
            this.geneUsageLabel.Location = new System.Drawing.Point(10, 104);
            this.geneUsageLabel.Name = "geneUsageLabel";
            this.geneUsageLabel.Size = new System.Drawing.Size(64, 13);
            this.geneUsageLabel.TabIndex = 2;
            this.geneUsageLabel.Text = "Gene usage";
            // 
            // geneUsageListbox
            // 
            this.geneUsageListbox.FormattingEnabled = true;
            this.geneUsageListbox.Items.AddRange(new object[] {
            "V",
            "D",
            "J"});
            this.geneUsageListbox.Location = new System.Drawing.Point(10, 122);
            this.geneUsageListbox.Name = "geneUsageListbox";
            this.geneUsageListbox.Size = new System.Drawing.Size(215, 46);
            this.geneUsageListbox.TabIndex = 3;
            this.toolTip1.SetToolTip(this.geneUsageListbox, "Chart the usage of the V, D or J genes instead.");
            this.geneUsageListbox.SelectedIndexChanged += new System.EventHandler(this.geneUsageListbox_SelectedIndexChanged);
            // 
            // includeAllelsCheckBox
            // 
            this.includeAllelsCheckBox.AutoSize = true;
            this.includeAllelsCheckBox.Location = new System.Drawing.Point(10, 175);
            this.includeAllelsCheckBox.Name = "includeAllelsCheckBox";
            this.includeAllelsCheckBox.Size = new System.Drawing.Size(85, 17);
            this.includeAllelsCheckBox.TabIndex = 4;
            this.includeAllelsCheckBox.Text = "Allele level";
            this.toolTip1.SetToolTip(this.includeAllelsCheckBox, "Count the gene usage per allele.");
            this.includeAllelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // chartGroupBox
            // 
            this.chartGroupBox.Controls.Add(this.chartComboBox);
            this.chartGroupBox.Controls.Add(this.loadButton);
            this.chartGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.chartGroupBox.Location = new System.Drawing.Point(0, 200);
            this.chartGroupBox.Name = "chartGroupBox";
            this.chartGroupBox.Size = new System.Drawing.Size(240, 55);
            this.chartGroupBox.TabIndex = 1;
            this.chartGroupBox.TabStop = false;
            this.chartGroupBox.Text = "Chart";
            // 
            // chartComboBox
            // 
            this.chartComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chartComboBox.FormattingEnabled = true;
            this.chartComboBox.Items.AddRange(new object[] {
            "Pie",
            "Doughnut",
            "Column",
            "Bar"});
            this.chartComboBox.Location = new System.Drawing.Point(10, 21);
            this.chartComboBox.Name = "chartComboBox";
            this.chartComboBox.Size = new System.Drawing.Size(130, 21);
            this.chartComboBox.TabIndex = 0;
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(150, 19);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(75, 25);
            this.loadButton.TabIndex = 1;
            this.loadButton.Text = "Load";
            this.toolTip1.SetToolTip(this.loadButton, "Draw the chart.");
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // labelsGroupBox
            // 
            this.labelsGroupBox.Controls.Add(this.titleLabel);
            this.labelsGroupBox.Controls.Add(this.titleTextbox);
            this.labelsGroupBox.Controls.Add(this.xAxisLabel);
            this.labelsGroupBox.Controls.Add(this.xAxisTextBox);
            this.labelsGroupBox.Controls.Add(this.yAxisLabel);
            this.labelsGroupBox.Controls.Add(this.yAxisTextbox);
            this.labelsGroupBox.Controls.Add(this.colorButton);
            this.labelsGroupBox.Controls.Add(this.colorTextbox);
            this.labelsGroupBox.Controls.Add(this.commentLabel);
            this.labelsGroupBox.Controls.Add(this.commentTextbox);
            this.labelsGroupBox.Controls.Add(this.pinButton);
            this.labelsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelsGroupBox.Location = new System.Drawing.Point(0, 255);
            this.labelsGroupBox.Name = "labelsGroupBox";
            this.labelsGroupBox.Size = new System.Drawing.Size(240, 245);
            this.labelsGroupBox.TabIndex = 2;
            this.labelsGroupBox.TabStop = false;
            this.labelsGroupBox.Text = "Labels";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(10, 22);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(27, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title";
            // 
            // titleTextbox
            // 
            this.titleTextbox.Location = new System.Drawing.Point(70, 19);
            this.titleTextbox.Name = "titleTextbox";
            this.titleTextbox.Size = new System.Drawing.Size(155, 20);
            this.titleTextbox.TabIndex = 1;
            // 
            // xAxisLabel
            // 
            this.xAxisLabel.AutoSize = true;
            this.xAxisLabel.Location = new System.Drawing.Point(10, 48);
            this.xAxisLabel.Name = "xAxisLabel";
            this.xAxisLabel.Size = new System.Drawing.Size(36, 13);
            this.xAxisLabel.TabIndex = 2;
            this.xAxisLabel.Text = "X axis";
            // 
            // xAxisTextBox
            // 
            this.xAxisTextBox.Location = new System.Drawing.Point(70, 45);
            this.xAxisTextBox.Name = "xAxisTextBox";
            this.xAxisTextBox.Size = new System.Drawing.Size(155, 20);
            this.xAxisTextBox.TabIndex = 3;
            // 
            // yAxisLabel
            // 
            this.yAxisLabel.AutoSize = true;
            this.yAxisLabel.Location = new System.Drawing.Point(10, 74);
            this.yAxisLabel.Name = "yAxisLabel";
            this.yAxisLabel.Size = new System.Drawing.Size(36, 13);
            this.yAxisLabel.TabIndex = 4;
            this.yAxisLabel.Text = "Y axis";
            // 
            // yAxisTextbox
            // 
            this.yAxisTextbox.Location = new System.Drawing.Point(70, 71);
            this.yAxisTextbox.Name = "yAxisTextbox";
            this.yAxisTextbox.Size = new System.Drawing.Size(155, 20);
            this.yAxisTextbox.TabIndex = 5;
            // 
            // colorButton
            // 
            this.colorButton.Location = new System.Drawing.Point(10, 96);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(55, 23);
            this.colorButton.TabIndex = 6;
            this.colorButton.Text = "Colour";
            this.toolTip1.SetToolTip(this.colorButton, "Colour of the columns and bars.");
            this.colorButton.UseVisualStyleBackColor = true;
            this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // colorTextbox
            // 
            this.colorTextbox.Location = new System.Drawing.Point(70, 98);
            this.colorTextbox.Name = "colorTextbox";
            this.colorTextbox.ReadOnly = true;
            this.colorTextbox.Size = new System.Drawing.Size(155, 20);
            this.colorTextbox.TabIndex = 7;
            // 
            // commentLabel
            // 
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new System.Drawing.Point(10, 126);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Size = new System.Drawing.Size(51, 13);
            this.commentLabel.TabIndex = 8;
            this.commentLabel.Text = "Comment";
            // 
            // commentTextbox
            // 
            this.commentTextbox.Location = new System.Drawing.Point(10, 142);
            this.commentTextbox.Multiline = true;
            this.commentTextbox.Name = "commentTextbox";
            this.commentTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.commentTextbox.Size = new System.Drawing.Size(215, 60);
            this.commentTextbox.TabIndex = 9;
            // 
            // pinButton
            // 
            this.pinButton.Location = new System.Drawing.Point(150, 210);
            this.pinButton.Name = "pinButton";
            this.pinButton.Size = new System.Drawing.Size(75, 25);
            this.pinButton.TabIndex = 10;
            this.pinButton.Text = "Pin";
            this.toolTip1.SetToolTip(this.pinButton, "File the chart under the selected IMGT set.");
            this.pinButton.UseVisualStyleBackColor = true;
            this.pinButton.Click += new System.EventHandler(this.pinButton_Click);
            // 
            // basicsChart
            // 
            this.basicsChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicsChart.Location = new System.Drawing.Point(240, 0);
            this.basicsChart.Name = "basicsChart";
            this.basicsChart.Size = new System.Drawing.Size(560, 500);
            this.basicsChart.TabIndex = 1;
            // 
            // GraphicAnalyzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.basicsChart);
            this.Controls.Add(this.settingsPanel);
            this.Name = "GraphicAnalyzer";
            this.Size = new System.Drawing.Size(800, 500);
            this.settingsPanel.ResumeLayout(false);
            this.dataGroupBox.ResumeLayout(false);
            this.dataGroupBox.PerformLayout();
            this.chartGroupBox.ResumeLayout(false);
            this.labelsGroupBox.ResumeLayout(false);
            this.labelsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.basicsChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
