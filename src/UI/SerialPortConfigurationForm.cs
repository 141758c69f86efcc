using TelriNor.Probes;
using System.Windows.Forms;

namespace TelriNor.UI {
    /// <summary>
    /// Edits a copy of the given port settings; the caller takes Configuration back on OK.
    /// </summary>
    public partial class SerialPortConfigurationForm : Form {
        public SerialPortConfiguration Configuration { get; private set; }

        public SerialPortConfigurationForm(SerialPortConfiguration configuration) {
            InitializeComponent();
            Configuration = configuration.Copy();
            propertyGrid.SelectedObject = Configuration;
        }
    }
}
