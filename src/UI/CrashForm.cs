using System;
using System.Windows.Forms;

namespace TelriNor.UI {
    /// <summary>
    /// Shows an unhandled exception to the user.
    /// </summary>
    public partial class CrashForm : Form {
        public CrashForm(Exception ex) {
            InitializeComponent();
            txtException.Text = ex.ToString();
        }
    }
}
