namespace Forms_Transplant.Views
{
    public partial class PrimerView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel buttonPanel;
        public System.Windows.Forms.Button loadPrimerFileButton;
        private System.Windows.Forms.TextBox primerFileTextBox;
        public System.Windows.Forms.Button startPrimerAnalysis;
        public System.Windows.Forms.Button pinAnalysisButton;
        private System.Windows.Forms.ListView primerListView;
        private System.Windows.Forms.ColumnHeader primerColumn;
        private System.Windows.Forms.ColumnHeader sequenceColumn;
        private System.Windows.Forms.ColumnHeader countColumn;
        private System.Windows.Forms.ColumnHeader shareColumn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.loadPrimerFileButton = new System.Windows.Forms.Button();
            this.primerFileTextBox = new System.Windows.Forms.TextBox();
            this.startPrimerAnalysis = new System.Windows.Forms.Button();
            this.pinAnalysisButton = new System.Windows.Forms.Button();
            this.primerListView = new System.Windows.Forms.ListView();
            this.primerColumn = new System.Windows.Forms.ColumnHeader();
            this.sequenceColumn = new System.Windows.Forms.ColumnHeader();
            this.countColumn = new System.Windows.Forms.ColumnHeader();
            this.shareColumn = new System.Windows.Forms.ColumnHeader();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.loadPrimerFileButton);
            this.buttonPanel.Controls.Add(this.primerFileTextBox);
            this.buttonPanel.Controls.Add(this.startPrimerAnalysis);
            this.buttonPanel.Controls.Add(this.pinAnalysisButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(640, 35);
            this.buttonPanel.TabIndex = 0;
            // 
            // loadPrimerFileButton
            // 
            this.loadPrimerFileButton.Location = new System.Drawing.Point(3, 6);
            this.loadPrimerFileButton.Name = "loadPrimerFileButton";
            this.loadPrimerFileButton.Size = new System.Drawing.Size(110, 23);
            this.loadPrimerFileButton.TabIndex = 0;
            this.loadPrimerFileButton.Text = "Load Primer File";
            this.toolTip1.SetToolTip(this.loadPrimerFileButton, "Load a primer file: one primer a line, its name and its sequence separated by a tab.");
            this.loadPrimerFileButton.UseVisualStyleBackColor = true;
            this.loadPrimerFileButton.Click += new System.EventHandler(this.loadPrimerFileButton_Click);
            // 
            // primerFileTextBox
            // 
            this.primerFileTextBox.Location = new System.Drawing.Point(119, 8);
            this.primerFileTextBox.Name = "primerFileTextBox";
            this.primerFileTextBox.ReadOnly = true;
            this.primerFileTextBox.Size = new System.Drawing.Size(320, 20);
            this.primerFileTextBox.TabIndex = 1;
            // 
            // startPrimerAnalysis
            // 
            this.startPrimerAnalysis.Enabled = false;
            this.startPrimerAnalysis.Location = new System.Drawing.Point(445, 6);
            this.startPrimerAnalysis.Name = "startPrimerAnalysis";
            this.startPrimerAnalysis.Size = new System.Drawing.Size(75, 23);
            this.startPrimerAnalysis.TabIndex = 2;
            this.startPrimerAnalysis.Text = "Start";
            this.toolTip1.SetToolTip(this.startPrimerAnalysis, "Count the sequences that contain each primer and chart their shares.");
            this.startPrimerAnalysis.UseVisualStyleBackColor = true;
            this.startPrimerAnalysis.Click += new System.EventHandler(this.startPrimerAnalysis_Click);
            // 
            // pinAnalysisButton
            // 
            this.pinAnalysisButton.Enabled = false;
            this.pinAnalysisButton.Location = new System.Drawing.Point(526, 6);
            this.pinAnalysisButton.Name = "pinAnalysisButton";
            this.pinAnalysisButton.Size = new System.Drawing.Size(75, 23);
            this.pinAnalysisButton.TabIndex = 3;
            this.pinAnalysisButton.Text = "Pin";
            this.toolTip1.SetToolTip(this.pinAnalysisButton, "Pin and save analysis.");
            this.pinAnalysisButton.UseVisualStyleBackColor = true;
            this.pinAnalysisButton.Click += new System.EventHandler(this.pinAnalysisButton_Click);
            // 
            // primerListView
            // 
            this.primerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.primerColumn,
            this.sequenceColumn,
            this.countColumn,
            this.shareColumn});
            this.primerListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.primerListView.FullRowSelect = true;
            this.primerListView.Location = new System.Drawing.Point(0, 35);
            this.primerListView.Name = "primerListView";
            this.primerListView.Size = new System.Drawing.Size(640, 365);
            this.primerListView.TabIndex = 1;
            this.primerListView.View = System.Windows.Forms.View.Details;
            // 
            // primerColumn
            // 
            this.primerColumn.Text = "Primer";
            this.primerColumn.Width = 120;
            // 
            // sequenceColumn
            // 
            this.sequenceColumn.Text = "Sequence";
            this.sequenceColumn.Width = 240;
            // 
            // countColumn
            // 
            this.countColumn.Text = "#";
            this.countColumn.Width = 80;
            // 
            // shareColumn
            // 
            this.shareColumn.Text = "%";
            this.shareColumn.Width = 80;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Primer files (*.txt, *.tsv)|*.txt;*.tsv|All files (*.*)|*.*";
            this.openFileDialog1.Title = "Load primer file";
            // 
            // PrimerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.primerListView);
            this.Controls.Add(this.buttonPanel);
            this.Name = "PrimerView";
            this.Size = new System.Drawing.Size(640, 400);
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
