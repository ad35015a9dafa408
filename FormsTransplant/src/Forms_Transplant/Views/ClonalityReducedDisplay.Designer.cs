namespace Forms_Transplant.Views
{
    public partial class ClonalityReducedDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox settingsGroupBox;
        private System.Windows.Forms.Label clonotypeLabel;
        private System.Windows.Forms.ComboBox clonotypeComboBox;
        private System.Windows.Forms.Label functionalityLabel;
        private System.Windows.Forms.ComboBox functionalityComboBox;
        private System.Windows.Forms.Label topClonesLabel;
        private System.Windows.Forms.NumericUpDown topClonesUpDown;
        private System.Windows.Forms.Button analyseButton;
        private System.Windows.Forms.Button pinButton;
        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView cloneListView;
        private System.Windows.Forms.ColumnHeader clonotypeColumn;
        private System.Windows.Forms.ColumnHeader countColumn;
        private System.Windows.Forms.ColumnHeader shareColumn;
        private System.Windows.Forms.DataVisualization.Charting.Chart cloneChart;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.settingsGroupBox = new System.Windows.Forms.GroupBox();
            this.clonotypeLabel = new System.Windows.Forms.Label();
            this.clonotypeComboBox = new System.Windows.Forms.ComboBox();
            this.functionalityLabel = new System.Windows.Forms.Label();
            this.functionalityComboBox = new System.Windows.Forms.ComboBox();
            this.topClonesLabel = new System.Windows.Forms.Label();
            this.topClonesUpDown = new System.Windows.Forms.NumericUpDown();
            this.analyseButton = new System.Windows.Forms.Button();
            this.pinButton = new System.Windows.Forms.Button();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cloneListView = new System.Windows.Forms.ListView();
            this.clonotypeColumn = new System.Windows.Forms.ColumnHeader();
            this.countColumn = new System.Windows.Forms.ColumnHeader();
            this.shareColumn = new System.Windows.Forms.ColumnHeader();
            this.cloneChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.settingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topClonesUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cloneChart)).BeginInit();
            this.SuspendLayout();
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.clonotypeLabel);
            this.settingsGroupBox.Controls.Add(this.clonotypeComboBox);
            this.settingsGroupBox.Controls.Add(this.functionalityLabel);
            this.settingsGroupBox.Controls.Add(this.functionalityComboBox);
            this.settingsGroupBox.Controls.Add(this.topClonesLabel);
            this.settingsGroupBox.Controls.Add(this.topClonesUpDown);
            this.settingsGroupBox.Controls.Add(this.analyseButton);
            this.settingsGroupBox.Controls.Add(this.pinButton);
            this.settingsGroupBox.Controls.Add(this.summaryLabel);
            this.settingsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(800, 80);
            this.settingsGroupBox.TabIndex = 0;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "Clone Selection";
            // 
            // clonotypeLabel
            // 
            this.clonotypeLabel.AutoSize = true;
            this.clonotypeLabel.Location = new System.Drawing.Point(10, 22);
            this.clonotypeLabel.Name = "clonotypeLabel";
            this.clonotypeLabel.Size = new System.Drawing.Size(54, 13);
            this.clonotypeLabel.TabIndex = 0;
            this.clonotypeLabel.Text = "Clonotype";
            // 
            // clonotypeComboBox
            // 
            this.clonotypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clonotypeComboBox.Items.AddRange(new object[] {
            "CDR1",
            "CDR2",
            "CDR3",
            "VJ",
            "Nucleotide sequence"});
            this.clonotypeComboBox.Location = new System.Drawing.Point(10, 40);
            this.clonotypeComboBox.Name = "clonotypeComboBox";
            this.clonotypeComboBox.Size = new System.Drawing.Size(140, 21);
            this.clonotypeComboBox.TabIndex = 1;
            // 
            // functionalityLabel
            // 
            this.functionalityLabel.AutoSize = true;
            this.functionalityLabel.Location = new System.Drawing.Point(160, 22);
            this.functionalityLabel.Name = "functionalityLabel";
            this.functionalityLabel.Size = new System.Drawing.Size(65, 13);
            this.functionalityLabel.TabIndex = 2;
            this.functionalityLabel.Text = "Functionality";
            // 
            // functionalityComboBox
            // 
            this.functionalityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.functionalityComboBox.Items.AddRange(new object[] {
            "all",
            "productive",
            "unproductive",
            "unknown"});
            this.functionalityComboBox.Location = new System.Drawing.Point(160, 40);
            this.functionalityComboBox.Name = "functionalityComboBox";
            this.functionalityComboBox.Size = new System.Drawing.Size(120, 21);
            this.functionalityComboBox.TabIndex = 3;
            // 
            // topClonesLabel
            // 
            this.topClonesLabel.AutoSize = true;
            this.topClonesLabel.Location = new System.Drawing.Point(290, 22);
            this.topClonesLabel.Name = "topClonesLabel";
            this.topClonesLabel.Size = new System.Drawing.Size(60, 13);
            this.topClonesLabel.TabIndex = 4;
            this.topClonesLabel.Text = "Top clones";
            // 
            // topClonesUpDown
            // 
            this.topClonesUpDown.Location = new System.Drawing.Point(290, 40);
            this.topClonesUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.topClonesUpDown.Name = "topClonesUpDown";
            this.topClonesUpDown.Size = new System.Drawing.Size(60, 20);
            this.topClonesUpDown.TabIndex = 5;
            this.topClonesUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // analyseButton
            // 
            this.analyseButton.Location = new System.Drawing.Point(365, 38);
            this.analyseButton.Name = "analyseButton";
            this.analyseButton.Size = new System.Drawing.Size(80, 24);
            this.analyseButton.TabIndex = 6;
            this.analyseButton.Text = "Analyse";
            this.analyseButton.UseVisualStyleBackColor = true;
            this.analyseButton.Click += new System.EventHandler(this.analyseButton_Click);
            // 
            // pinButton
            // 
            this.pinButton.Enabled = false;
            this.pinButton.Location = new System.Drawing.Point(455, 38);
            this.pinButton.Name = "pinButton";
            this.pinButton.Size = new System.Drawing.Size(80, 24);
            this.pinButton.TabIndex = 7;
            this.pinButton.Text = "Pin";
            this.pinButton.UseVisualStyleBackColor = true;
            this.pinButton.Click += new System.EventHandler(this.pinButton_Click);
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Location = new System.Drawing.Point(550, 43);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(0, 13);
            this.summaryLabel.TabIndex = 8;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 80);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cloneListView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cloneChart);
            this.splitContainer1.Size = new System.Drawing.Size(800, 470);
            this.splitContainer1.SplitterDistance = 330;
            this.splitContainer1.TabIndex = 1;
            // 
            // cloneListView
            // 
            this.cloneListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clonotypeColumn,
            this.countColumn,
            this.shareColumn});
            this.cloneListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloneListView.FullRowSelect = true;
            this.cloneListView.GridLines = true;
            this.cloneListView.Location = new System.Drawing.Point(0, 0);
            this.cloneListView.Name = "cloneListView";
            this.cloneListView.Size = new System.Drawing.Size(330, 470);
            this.cloneListView.TabIndex = 0;
            this.cloneListView.UseCompatibleStateImageBehavior = false;
            this.cloneListView.View = System.Windows.Forms.View.Details;
            // 
            // clonotypeColumn
            // 
            this.clonotypeColumn.Text = "Clonotype";
            this.clonotypeColumn.Width = 170;
            // 
            // countColumn
            // 
            this.countColumn.Text = "Count";
            this.countColumn.Width = 50;
            // 
            // shareColumn
            // 
            this.shareColumn.Text = "% of clones";
            this.shareColumn.Width = 80;
            // 
            // cloneChart
            // 
            this.cloneChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloneChart.Location = new System.Drawing.Point(0, 0);
            this.cloneChart.Name = "cloneChart";
            this.cloneChart.Size = new System.Drawing.Size(466, 470);
            this.cloneChart.TabIndex = 0;
            this.cloneChart.Text = "cloneChart";
            // 
            // ClonalityReducedDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.settingsGroupBox);
            this.Name = "ClonalityReducedDisplay";
            this.Size = new System.Drawing.Size(800, 550);
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topClonesUpDown)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cloneChart)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
