namespace Transplant.GUI.GUI_Forms {
    public partial class FileImporter {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button pathSetButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox imgtGroupBox;
        private System.Windows.Forms.GroupBox previewGroupBox;
        private System.Windows.Forms.CheckedListBox checkIMGTListBox;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Button loadAnalysisButton;
        private System.Windows.Forms.Button loadDataButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox previewTextbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox dataInformationTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button settingButton;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pathSetButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.imgtGroupBox = new System.Windows.Forms.GroupBox();
            this.checkIMGTListBox = new System.Windows.Forms.CheckedListBox();
            this.previewGroupBox = new System.Windows.Forms.GroupBox();
            this.previewTextbox = new System.Windows.Forms.TextBox();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.loadAnalysisButton = new System.Windows.Forms.Button();
            this.loadDataButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.dataInformationTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.settingButton = new System.Windows.Forms.Button();
            this.imgtGroupBox.SuspendLayout();
            this.previewGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pathSetButton
            // 
            this.pathSetButton.Location = new System.Drawing.Point(406, 84);
            this.pathSetButton.Name = "pathSetButton";
            this.pathSetButton.Size = new System.Drawing.Size(38, 24);
            this.pathSetButton.TabIndex = 0;
            this.pathSetButton.Text = "...";
            this.pathSetButton.UseVisualStyleBackColor = true;
            this.pathSetButton.Click += new System.EventHandler(this.pathSetButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "IMGT Files:";
            // 
            // imgtGroupBox
            // 
            this.imgtGroupBox.Controls.Add(this.checkIMGTListBox);
            this.imgtGroupBox.Location = new System.Drawing.Point(28, 129);
            this.imgtGroupBox.Name = "imgtGroupBox";
            this.imgtGroupBox.Size = new System.Drawing.Size(464, 174);
            this.imgtGroupBox.TabIndex = 2;
            this.imgtGroupBox.TabStop = false;
            this.imgtGroupBox.Text = "IMGT File List";
            // 
            // checkIMGTListBox
            // 
            this.checkIMGTListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkIMGTListBox.CheckOnClick = true;
            this.checkIMGTListBox.FormattingEnabled = true;
            this.checkIMGTListBox.Location = new System.Drawing.Point(6, 19);
            this.checkIMGTListBox.Name = "checkIMGTListBox";
            this.checkIMGTListBox.ScrollAlwaysVisible = true;
            this.checkIMGTListBox.Size = new System.Drawing.Size(452, 139);
            this.checkIMGTListBox.TabIndex = 0;
            this.checkIMGTListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkIMGTListBox_ItemCheck);
            // 
            // previewGroupBox
            // 
            this.previewGroupBox.Controls.Add(this.previewTextbox);
            this.previewGroupBox.Location = new System.Drawing.Point(32, 345);
            this.previewGroupBox.Name = "previewGroupBox";
            this.previewGroupBox.Size = new System.Drawing.Size(460, 165);
            this.previewGroupBox.TabIndex = 3;
            this.previewGroupBox.TabStop = false;
            this.previewGroupBox.Text = "Preview";
            // 
            // previewTextbox
            // 
            this.previewTextbox.AcceptsReturn = true;
            this.previewTextbox.AcceptsTab = true;
            this.previewTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.previewTextbox.Location = new System.Drawing.Point(6, 19);
            this.previewTextbox.Multiline = true;
            this.previewTextbox.Name = "previewTextbox";
            this.previewTextbox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.previewTextbox.Size = new System.Drawing.Size(448, 132);
            this.previewTextbox.TabIndex = 0;
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(150, 87);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(251, 20);
            this.pathTextBox.TabIndex = 4;
            // 
            // loadAnalysisButton
            // 
            this.loadAnalysisButton.Location = new System.Drawing.Point(392, 517);
            this.loadAnalysisButton.Name = "loadAnalysisButton";
            this.loadAnalysisButton.Size = new System.Drawing.Size(100, 30);
            this.loadAnalysisButton.TabIndex = 5;
            this.loadAnalysisButton.Text = "Load Analysis";
            this.loadAnalysisButton.UseVisualStyleBackColor = true;
            this.loadAnalysisButton.Click += new System.EventHandler(this.loadAnalysisButton_Click);
            // 
            // loadDataButton
            // 
            this.loadDataButton.Location = new System.Drawing.Point(392, 308);
            this.loadDataButton.Name = "loadDataButton";
            this.loadDataButton.Size = new System.Drawing.Size(100, 30);
            this.loadDataButton.TabIndex = 6;
            this.loadDataButton.Text = "Preview";
            this.loadDataButton.UseVisualStyleBackColor = true;
            this.loadDataButton.Click += new System.EventHandler(this.loadDataButton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Data Information:";
            // 
            // dataInformationTextBox
            // 
            this.dataInformationTextBox.Location = new System.Drawing.Point(150, 57);
            this.dataInformationTextBox.Name = "dataInformationTextBox";
            this.dataInformationTextBox.Size = new System.Drawing.Size(342, 20);
            this.dataInformationTextBox.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "IMGT File:";
            // 
            // settingButton
            // 
            this.settingButton.Image = global::Forms_Transplant.Properties.Resources.edit1;
            this.settingButton.Location = new System.Drawing.Point(457, 84);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(32, 39);
            this.settingButton.TabIndex = 10;
            this.settingButton.UseVisualStyleBackColor = true;
            this.settingButton.Click += new System.EventHandler(this.settingButton_Click);
            // 
            // FileImporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 558);
            this.Controls.Add(this.settingButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dataInformationTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.loadDataButton);
            this.Controls.Add(this.loadAnalysisButton);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.previewGroupBox);
            this.Controls.Add(this.imgtGroupBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pathSetButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileImporter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Importer";
            this.imgtGroupBox.ResumeLayout(false);
            this.previewGroupBox.ResumeLayout(false);
            this.previewGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
