namespace Forms_Transplant.Views
{
    partial class DiversityReducedDisplay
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
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button pinButton;
        private System.Windows.Forms.Label fitLabel;
        private System.Windows.Forms.DataVisualization.Charting.Chart diversityChart;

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
            this.startButton = new System.Windows.Forms.Button();
            this.pinButton = new System.Windows.Forms.Button();
            this.fitLabel = new System.Windows.Forms.Label();
            this.diversityChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.settingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diversityChart)).BeginInit();
            this.SuspendLayout();
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Controls.Add(this.clonotypeLabel);
            this.settingsGroupBox.Controls.Add(this.clonotypeComboBox);
            this.settingsGroupBox.Controls.Add(this.functionalityLabel);
            this.settingsGroupBox.Controls.Add(this.functionalityComboBox);
            this.settingsGroupBox.Controls.Add(this.startButton);
            this.settingsGroupBox.Controls.Add(this.pinButton);
            this.settingsGroupBox.Controls.Add(this.fitLabel);
            this.settingsGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(900, 80);
            this.settingsGroupBox.TabIndex = 0;
            this.settingsGroupBox.TabStop = false;
            this.settingsGroupBox.Text = "Diversity Settings";
            // 
            // clonotypeLabel
            // 
            this.clonotypeLabel.AutoSize = true;
            this.clonotypeLabel.Location = new System.Drawing.Point(10, 25);
            this.clonotypeLabel.Name = "clonotypeLabel";
            this.clonotypeLabel.Size = new System.Drawing.Size(57, 13);
            this.clonotypeLabel.TabIndex = 0;
            this.clonotypeLabel.Text = "Clonotype:";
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
            this.clonotypeComboBox.Location = new System.Drawing.Point(75, 21);
            this.clonotypeComboBox.Name = "clonotypeComboBox";
            this.clonotypeComboBox.Size = new System.Drawing.Size(110, 21);
            this.clonotypeComboBox.TabIndex = 1;
            // 
            // functionalityLabel
            // 
            this.functionalityLabel.AutoSize = true;
            this.functionalityLabel.Location = new System.Drawing.Point(200, 25);
            this.functionalityLabel.Name = "functionalityLabel";
            this.functionalityLabel.Size = new System.Drawing.Size(68, 13);
            this.functionalityLabel.TabIndex = 2;
            this.functionalityLabel.Text = "Functionality:";
            // 
            // functionalityComboBox
            // 
            this.functionalityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.functionalityComboBox.Items.AddRange(new object[] {
            "all",
            "productive",
            "unproductive",
            "unknown"});
            this.functionalityComboBox.Location = new System.Drawing.Point(280, 21);
            this.functionalityComboBox.Name = "functionalityComboBox";
            this.functionalityComboBox.Size = new System.Drawing.Size(120, 21);
            this.functionalityComboBox.TabIndex = 3;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(420, 19);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(90, 25);
            this.startButton.TabIndex = 4;
            this.startButton.Text = "Start Analysis";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // pinButton
            // 
            this.pinButton.Enabled = false;
            this.pinButton.Location = new System.Drawing.Point(520, 19);
            this.pinButton.Name = "pinButton";
            this.pinButton.Size = new System.Drawing.Size(75, 25);
            this.pinButton.TabIndex = 5;
            this.pinButton.Text = "Pin";
            this.pinButton.UseVisualStyleBackColor = true;
            this.pinButton.Click += new System.EventHandler(this.pinButton_Click);
            // 
            // fitLabel
            // 
            this.fitLabel.AutoSize = true;
            this.fitLabel.Location = new System.Drawing.Point(10, 55);
            this.fitLabel.Name = "fitLabel";
            this.fitLabel.Size = new System.Drawing.Size(0, 13);
            this.fitLabel.TabIndex = 6;
            // 
            // diversityChart
            // 
            this.diversityChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diversityChart.Location = new System.Drawing.Point(0, 80);
            this.diversityChart.Name = "diversityChart";
            this.diversityChart.Size = new System.Drawing.Size(900, 520);
            this.diversityChart.TabIndex = 1;
            // 
            // DiversityReducedDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diversityChart);
            this.Controls.Add(this.settingsGroupBox);
            this.Name = "DiversityReducedDisplay";
            this.Size = new System.Drawing.Size(900, 600);
            this.settingsGroupBox.ResumeLayout(false);
            this.settingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diversityChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
