namespace Forms_Transplant.User_Controlls {
    public partial class AnalyzerSelection {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox informationGroupBox;
        private System.Windows.Forms.Label patientLabel;
        private System.Windows.Forms.Label dataInformationLabel;
        private System.Windows.Forms.GroupBox analysesGroupBox;
        private System.Windows.Forms.TableLayoutPanel buttonsTableLayoutPanel;
        private System.Windows.Forms.Button sequenceButton;
        private System.Windows.Forms.Button graphicsButton;
        private System.Windows.Forms.Button primerButton;
        private System.Windows.Forms.Button cloneButton;
        private System.Windows.Forms.Button diversityButton;
        private System.Windows.Forms.Button vdjButton;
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
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.patientLabel = new System.Windows.Forms.Label();
            this.dataInformationLabel = new System.Windows.Forms.Label();
            this.analysesGroupBox = new System.Windows.Forms.GroupBox();
            this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sequenceButton = new System.Windows.Forms.Button();
            this.graphicsButton = new System.Windows.Forms.Button();
            this.primerButton = new System.Windows.Forms.Button();
            this.cloneButton = new System.Windows.Forms.Button();
            this.diversityButton = new System.Windows.Forms.Button();
            this.vdjButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.informationGroupBox.SuspendLayout();
            this.analysesGroupBox.SuspendLayout();
            this.buttonsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Controls.Add(this.dataInformationLabel);
            this.informationGroupBox.Controls.Add(this.patientLabel);
            this.informationGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.informationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(600, 70);
            this.informationGroupBox.TabIndex = 0;
            this.informationGroupBox.TabStop = false;
            this.informationGroupBox.Text = "Selected IMGT Set";
            // 
            // patientLabel
            // 
            this.patientLabel.AutoSize = true;
            this.patientLabel.Location = new System.Drawing.Point(10, 20);
            this.patientLabel.Name = "patientLabel";
            this.patientLabel.Size = new System.Drawing.Size(60, 13);
            this.patientLabel.TabIndex = 0;
            this.patientLabel.Text = "Patient ID: ";
            // 
            // dataInformationLabel
            // 
            this.dataInformationLabel.AutoSize = true;
            this.dataInformationLabel.Location = new System.Drawing.Point(10, 42);
            this.dataInformationLabel.Name = "dataInformationLabel";
            this.dataInformationLabel.Size = new System.Drawing.Size(90, 13);
            this.dataInformationLabel.TabIndex = 1;
            this.dataInformationLabel.Text = "Data Information: ";
            // 
            // analysesGroupBox
            // 
            this.analysesGroupBox.Controls.Add(this.buttonsTableLayoutPanel);
            this.analysesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysesGroupBox.Location = new System.Drawing.Point(0, 70);
            this.analysesGroupBox.Name = "analysesGroupBox";
            this.analysesGroupBox.Size = new System.Drawing.Size(600, 330);
            this.analysesGroupBox.TabIndex = 1;
            this.analysesGroupBox.TabStop = false;
            this.analysesGroupBox.Text = "New Analysis";
            // 
            // buttonsTableLayoutPanel
            // 
            this.buttonsTableLayoutPanel.ColumnCount = 1;
            this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.buttonsTableLayoutPanel.Controls.Add(this.sequenceButton, 0, 0);
            this.buttonsTableLayoutPanel.Controls.Add(this.graphicsButton, 0, 1);
            this.buttonsTableLayoutPanel.Controls.Add(this.primerButton, 0, 2);
            this.buttonsTableLayoutPanel.Controls.Add(this.cloneButton, 0, 3);
            this.buttonsTableLayoutPanel.Controls.Add(this.diversityButton, 0, 4);
            this.buttonsTableLayoutPanel.Controls.Add(this.vdjButton, 0, 5);
            this.buttonsTableLayoutPanel.Location = new System.Drawing.Point(10, 20);
            this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
            this.buttonsTableLayoutPanel.RowCount = 6;
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.buttonsTableLayoutPanel.Size = new System.Drawing.Size(300, 288);
            this.buttonsTableLayoutPanel.TabIndex = 0;
            // 
            // sequenceButton
            // 
            this.sequenceButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sequenceButton.Location = new System.Drawing.Point(3, 3);
            this.sequenceButton.Name = "sequenceButton";
            this.sequenceButton.Size = new System.Drawing.Size(294, 42);
            this.sequenceButton.TabIndex = 0;
            this.sequenceButton.Text = "Sequence Analysis";
            this.toolTip1.SetToolTip(this.sequenceButton, "Counts of productive, unproductive, unknown and no result sequences; V, D and J gene usage.");
            this.sequenceButton.UseVisualStyleBackColor = true;
            this.sequenceButton.Click += new System.EventHandler(this.sequenceButton_Click);
            // 
            // graphicsButton
            // 
            this.graphicsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicsButton.Location = new System.Drawing.Point(3, 51);
            this.graphicsButton.Name = "graphicsButton";
            this.graphicsButton.Size = new System.Drawing.Size(294, 42);
            this.graphicsButton.TabIndex = 1;
            this.graphicsButton.Text = "Sequence Graphics";
            this.toolTip1.SetToolTip(this.graphicsButton, "Charts of the functionality classes and of the V, D and J gene usage.");
            this.graphicsButton.UseVisualStyleBackColor = true;
            this.graphicsButton.Click += new System.EventHandler(this.graphicsButton_Click);
            // 
            // primerButton
            // 
            this.primerButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.primerButton.Location = new System.Drawing.Point(3, 99);
            this.primerButton.Name = "primerButton";
            this.primerButton.Size = new System.Drawing.Size(294, 42);
            this.primerButton.TabIndex = 2;
            this.primerButton.Text = "Primer Analysis";
            this.toolTip1.SetToolTip(this.primerButton, "Share of the sequences that contain each primer of a primer file.");
            this.primerButton.UseVisualStyleBackColor = true;
            this.primerButton.Click += new System.EventHandler(this.primerButton_Click);
            // 
            // cloneButton
            // 
            this.cloneButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloneButton.Location = new System.Drawing.Point(3, 147);
            this.cloneButton.Name = "cloneButton";
            this.cloneButton.Size = new System.Drawing.Size(294, 42);
            this.cloneButton.TabIndex = 3;
            this.cloneButton.Text = "Clone Analysis";
            this.toolTip1.SetToolTip(this.cloneButton, "Clonotypes with their counts and shares.");
            this.cloneButton.UseVisualStyleBackColor = true;
            this.cloneButton.Click += new System.EventHandler(this.cloneButton_Click);
            // 
            // diversityButton
            // 
            this.diversityButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diversityButton.Location = new System.Drawing.Point(3, 195);
            this.diversityButton.Name = "diversityButton";
            this.diversityButton.Size = new System.Drawing.Size(294, 42);
            this.diversityButton.TabIndex = 4;
            this.diversityButton.Text = "Diversity Analysis";
            this.toolTip1.SetToolTip(this.diversityButton, "Distinct clonotypes against the number of sequences read, with a fitted curve.");
            this.diversityButton.UseVisualStyleBackColor = true;
            this.diversityButton.Click += new System.EventHandler(this.diversityButton_Click);
            // 
            // vdjButton
            // 
            this.vdjButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vdjButton.Location = new System.Drawing.Point(3, 243);
            this.vdjButton.Name = "vdjButton";
            this.vdjButton.Size = new System.Drawing.Size(294, 42);
            this.vdjButton.TabIndex = 5;
            this.vdjButton.Text = "V(D)J Visualizer";
            this.toolTip1.SetToolTip(this.vdjButton, "Histogram, heat map and bubble plot of the V(D)J combinations.");
            this.vdjButton.UseVisualStyleBackColor = true;
            this.vdjButton.Click += new System.EventHandler(this.vdjButton_Click);
            // 
            // AnalyzerSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.analysesGroupBox);
            this.Controls.Add(this.informationGroupBox);
            this.Name = "AnalyzerSelection";
            this.Size = new System.Drawing.Size(600, 400);
            this.informationGroupBox.ResumeLayout(false);
            this.informationGroupBox.PerformLayout();
            this.analysesGroupBox.ResumeLayout(false);
            this.buttonsTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
