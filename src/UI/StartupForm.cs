using System.Windows.Forms;

namespace TelriNor.UI {
    /// <summary>
    /// Shown while the logging folder and the probe are chosen.
    /// </summary>
    public partial class StartupForm : Form {
        public StartupForm() {
            InitializeComponent();
        }
    }
}
