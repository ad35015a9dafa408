namespace Forms_Transplant.Views
{
    public partial class GeneralGraphicalView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.Label titleLabel;
        public System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label xAxisLabel;
        public System.Windows.Forms.TextBox xAxisTextBox;
        private System.Windows.Forms.Label yAxisLabel;
        public System.Windows.Forms.TextBox yAxisTextbox;
        public System.Windows.Forms.Button colorButton;
        public System.Windows.Forms.Button updateButton;
        public System.Windows.Forms.Button pinButton;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ColorDialog colorDialog1;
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
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.xAxisLabel = new System.Windows.Forms.Label();
            this.xAxisTextBox = new System.Windows.Forms.TextBox();
            this.yAxisLabel = new System.Windows.Forms.Label();
            this.yAxisTextbox = new System.Windows.Forms.TextBox();
            this.colorButton = new System.Windows.Forms.Button();
            this.updateButton = new System.Windows.Forms.Button();
            this.pinButton = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingsPanel
            // 
            this.settingsPanel.Controls.Add(this.titleLabel);
            this.settingsPanel.Controls.Add(this.titleTextBox);
            this.settingsPanel.Controls.Add(this.xAxisLabel);
            this.settingsPanel.Controls.Add(this.xAxisTextBox);
            this.settingsPanel.Controls.Add(this.yAxisLabel);
            this.settingsPanel.Controls.Add(this.yAxisTextbox);
            this.settingsPanel.Controls.Add(this.colorButton);
            this.settingsPanel.Controls.Add(this.updateButton);
            this.settingsPanel.Controls.Add(this.pinButton);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.settingsPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(800, 35);
            this.settingsPanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(3, 11);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(32, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title:";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(38, 8);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(200, 20);
            this.titleTextBox.TabIndex = 1;
            this.titleTextBox.Text = "Histogram View of Primers";
            // 
            // xAxisLabel
            // 
            this.xAxisLabel.AutoSize = true;
            this.xAxisLabel.Location = new System.Drawing.Point(244, 11);
            this.xAxisLabel.Name = "xAxisLabel";
            this.xAxisLabel.Size = new System.Drawing.Size(44, 13);
            this.xAxisLabel.TabIndex = 2;
            this.xAxisLabel.Text = "X axis:";
            // 
            // xAxisTextBox
            // 
            this.xAxisTextBox.Location = new System.Drawing.Point(290, 8);
            this.xAxisTextBox.Name = "xAxisTextBox";
            this.xAxisTextBox.Size = new System.Drawing.Size(120, 20);
            this.xAxisTextBox.TabIndex = 3;
            this.xAxisTextBox.Text = "primer names";
            // 
            // yAxisLabel
            // 
            this.yAxisLabel.AutoSize = true;
            this.yAxisLabel.Location = new System.Drawing.Point(416, 11);
            this.yAxisLabel.Name = "yAxisLabel";
            this.yAxisLabel.Size = new System.Drawing.Size(44, 13);
            this.yAxisLabel.TabIndex = 4;
            this.yAxisLabel.Text = "Y axis:";
            // 
            // yAxisTextbox
            // 
            this.yAxisTextbox.Location = new System.Drawing.Point(462, 8);
            this.yAxisTextbox.Name = "yAxisTextbox";
            this.yAxisTextbox.Size = new System.Drawing.Size(120, 20);
            this.yAxisTextbox.TabIndex = 5;
            this.yAxisTextbox.Text = "primer frequency [%]";
            // 
            // colorButton
            // 
            this.colorButton.Location = new System.Drawing.Point(588, 6);
            this.colorButton.Name = "colorButton";
            this.colorButton.Size = new System.Drawing.Size(60, 23);
            this.colorButton.TabIndex = 6;
            this.colorButton.Text = "Color";
            this.toolTip1.SetToolTip(this.colorButton, "Select color for bars in chart.");
            this.colorButton.UseVisualStyleBackColor = true;
            this.colorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // updateButton
            // 
            this.updateButton.Location = new System.Drawing.Point(654, 6);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(60, 23);
            this.updateButton.TabIndex = 7;
            this.updateButton.Text = "Update";
            this.toolTip1.SetToolTip(this.updateButton, "Apply title, axis labels and color to the chart.");
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // pinButton
            // 
            this.pinButton.Location = new System.Drawing.Point(720, 6);
            this.pinButton.Name = "pinButton";
            this.pinButton.Size = new System.Drawing.Size(60, 23);
            this.pinButton.TabIndex = 8;
            this.pinButton.Text = "Pin";
            this.toolTip1.SetToolTip(this.pinButton, "Pin and save chart.");
            this.pinButton.UseVisualStyleBackColor = true;
            this.pinButton.Click += new System.EventHandler(this.pinButton_Click);
            // 
            // chart1
            // 
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(0, 35);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(800, 465);
            this.chart1.TabIndex = 1;
            // 
            // GeneralGraphicalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.settingsPanel);
            this.Name = "GeneralGraphicalView";
            this.Size = new System.Drawing.Size(800, 500);
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
