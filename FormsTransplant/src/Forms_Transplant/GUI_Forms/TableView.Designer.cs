namespace Forms_Transplant.GUI_Forms {
    public partial class TableView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView combinationGridView;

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
            this.combinationGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.combinationGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // combinationGridView
            // 
            this.combinationGridView.AllowUserToAddRows = false;
            this.combinationGridView.AllowUserToDeleteRows = false;
            this.combinationGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.combinationGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combinationGridView.Location = new System.Drawing.Point(0, 0);
            this.combinationGridView.Name = "combinationGridView";
            this.combinationGridView.ReadOnly = true;
            this.combinationGridView.Size = new System.Drawing.Size(384, 361);
            this.combinationGridView.TabIndex = 0;
            // 
            // TableView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.combinationGridView);
            this.Name = "TableView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Combinations";
            ((System.ComponentModel.ISupportInitialize)(this.combinationGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
