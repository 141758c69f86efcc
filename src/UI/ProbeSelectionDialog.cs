/*
 * Lists the given probes so the user can pick one, with the first already selected; SelectedProbe
 * returns the highlighted item cast back to Probe.
 */
using TelriNor.Probes;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TelriNor.UI {
    public partial class ProbeSelectionDialog : Form {
        public ProbeSelectionDialog(IEnumerable<Probe> probes) {
            InitializeComponent();
            lstProbes.Items.AddRange(probes.ToArray<object>());
            lstProbes.SelectedIndex = 0;
        }

        public Probe SelectedProbe { get { return (Probe)lstProbes.SelectedItem; } }
    }
}
