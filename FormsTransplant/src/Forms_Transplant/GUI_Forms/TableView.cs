using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// Table of the V(D)J combinations: each combination with its count and its share of the
    /// total number of sequences in percent, rounded to two places.
    /// </summary>
    public partial class TableView : Form {
        public TableView(Dictionary<string, int> combinations, string combination, int totalSequences) {
            InitializeComponent();
            this.Text = combination + " Combinations";

            DataTable table = new DataTable();
            table.Columns.Add(combination + " Combination");
            table.Columns.Add("Count", typeof(int));
            table.Columns.Add("%", typeof(double));
            foreach (KeyValuePair<string, int> pair in combinations) {
                table.Rows.Add(pair.Key, pair.Value, Math.Round((double)pair.Value / totalSequences * 100, 2));
            }
            combinationGridView.DataSource = table;
        }
    }
}
