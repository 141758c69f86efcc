using TelriNor.Logic;
using System.Windows.Forms;

namespace TelriNor.UI {
    /// <summary>
    /// Lets the user pick a comment preset; presets already used in the user log are marked.
    /// </summary>
    public partial class PresetForm : Form {
        public PresetForm(PresetCollection presets) {
            InitializeComponent();
            dgvPresets.DataSource = presets.Items;
        }

        public string SelectedPreset {
            get {
                return (dgvPresets.CurrentRow?.DataBoundItem as PresetCollection.Preset)?.Text;
            }
        }

        private void dgvPresets_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
