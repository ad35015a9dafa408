using System.Windows.Forms;

namespace Forms_Transplant.GUI_Forms {
    /// <summary>
    /// MDI child window whose tabs hold the opened analyses.
    /// </summary>
    public partial class AnalysisResultWindow : Form {
        public AnalysisResultWindow() {
            InitializeComponent();
        }
    }
}
