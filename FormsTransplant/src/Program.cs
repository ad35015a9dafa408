using System;
using System.Windows.Forms;
using Transplant.GUI;

namespace Forms_Transplant {
    /// <summary>
    /// Starts the screens: the main window holds every other window as an MDI child.
    /// </summary>
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
