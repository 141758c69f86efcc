/*
 * Shows the session's user log in a grid and turns each menu command into a call on the Manager,
 * which owns the selected probe, the aux logger and the external writer. Events from the manager
 * and from those two components all end in updateStatus, which rebuilds every start/stop item and
 * status label from their current state, so the menus keep no flags of their own. Selecting a
 * probe binds the grid to the new user log table. The settings commands open a dialog on the
 * current serial configuration and store the result only when the user confirms.
 */
using TelriNor.Logic;
using TelriNor.Probes;
using TelriNor.Probes.Commons;
using TelriNor.UI;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace TelriNor {
    /// <summary>
    /// The window the user works in: the session's user log, the probe, the aux logger and the
    /// external writer.
    /// </summary>
    public partial class MainForm : Form {
        private readonly Manager manager;
        private readonly string loggingFolder;

        /// <summary>
        /// The handlers are attached before SelectProbe so that any event raised while selecting
        /// the first probe already reaches them.
        /// </summary>
        public MainForm(Manager manager, Probe probe, string loggingFolder) {
            InitializeComponent();

            this.manager = manager;
            this.loggingFolder = loggingFolder;

            manager.SelectedProbeChanged += manager_SelectedProbeChanged;
            manager.ProbeActivationChanged += (sender, e) => updateStatus();
            manager.AuxLogger.StatusChanged += (sender, e) => updateStatus();
            manager.ExternalSerialWriter.StatusChanged += (sender, e) => updateStatus();

            manager.SelectProbe(probe);
        }

        private void manager_SelectedProbeChanged(object sender, EventArgs e) {
            // The user log's columns change with the probe; binding anew makes the grid show them.
            dgvUserLog.DataSource = null;
            dgvUserLog.DataSource = manager.UserLog.DataTable;
            dgvUserLog.CustomAutoResizeColumns();
            // The probe's status label names the current probe, so it has to be refreshed after a
            // new selection too.
            updateStatus();
        }

        /// <summary>
        /// Turns a running flag into the word shown in the status bar; true gives "running".
        /// </summary>
        private static string state(bool isRunning) {
            return isRunning ? "running" : "stopped";
        }

        /// <summary>
        /// Each start or stop command is offered only while it can be carried out.
        /// </summary>
        private void updateStatus() {
            // State is read fresh on each call rather than taken from event arguments, so any of
            // the four subscriptions can call this. For example, with the aux logger running, its
            // Start item is disabled, Stop is enabled and the label reads "Aux logger: running".
            bool probeRunning = manager.IsCurrentProbeActivated;
            bool auxRunning = manager.AuxLogger.IsRunning;
            bool externalRunning = manager.ExternalSerialWriter.IsRunning;

            mnuStartProbe.Enabled = !probeRunning;
            mnuStopProbe.Enabled = probeRunning;
            mnuStartAux.Enabled = !auxRunning;
            mnuStopAux.Enabled = auxRunning;
            mnuStartExternal.Enabled = !externalRunning;
            mnuStopExternal.Enabled = externalRunning;

            // The probe part of the label comes from the probe's ToString, giving for example
            // "Classic probe: stopped".
            lblProbe.Text = manager.CurrentProbe + ": " + state(probeRunning);
            lblAux.Text = "Aux logger: " + state(auxRunning);
            lblExternal.Text = "External writer: " + state(externalRunning);
            lblFolder.Text = "Logging folder: " + loggingFolder;
        }

        private void mnuStartProbe_Click(object sender, EventArgs e) {
            manager.ActivateCurrentProbe();
        }

        private void mnuStopProbe_Click(object sender, EventArgs e) {
            manager.DeactivateCurrentProbe();
        }

        private void mnuAddEvent_Click(object sender, EventArgs e) {
            // The dialog gets the records of the last 90 seconds, the same span the charts show,
            // along with the comment presets to choose from.
            using (var form = new AddEventForm(manager.CurrentProbe, manager.GetLastRecords(TimeSpan.FromSeconds(90)), manager.CommentPresetCollection)) {
                // SelectedRecords is read from the form's grid, so it is used before the form is
                // disposed.
                if (form.ShowDialog(this) == DialogResult.OK)
                    manager.AddRecordsToUserLog(form.SelectedRecords, form.CommentText);
            }
        }

        private void mnuSelectProbe_Click(object sender, EventArgs e) {
            using (var dialog = new ProbeSelectionDialog(manager.AvailableProbes)) {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    manager.SelectProbe(dialog.SelectedProbe);
            }
        }

        /// <summary>
        /// Returns the edited copy, or null when the user cancels.
        /// </summary>
        private SerialPortConfiguration editConfiguration(SerialPortConfiguration configuration) {
            // The configuration is read from the form before the using block disposes it; a cancel
            // returns null, and the callers then keep the stored setting.
            using (var form = new SerialPortConfigurationForm(configuration)) {
                return form.ShowDialog(this) == DialogResult.OK ? form.Configuration : null;
            }
        }

        private void mnuProbeSettings_Click(object sender, EventArgs e) {
            // Assigning the property saves the new settings to the application settings, but the
            // probe reads them only in Start, so a running probe keeps its open port until it is
            // stopped and started again.
            var probe = (SerialPortProbe)manager.CurrentProbe;
            var configuration = editConfiguration(probe.SerialPortConfiguration);
            if (configuration != null)
                probe.SerialPortConfiguration = configuration;
        }

        private void mnuLoadPresets_Click(object sender, EventArgs e) {
            using (var dialog = new OpenFileDialog()) {
                // Presets are loaded only when a file is chosen; cancelling leaves the current
                // presets untouched.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    manager.CommentPresetCollection.LoadFromFile(dialog.FileName);
            }
        }

        private void mnuStartAux_Click(object sender, EventArgs e) {
            manager.AuxLogger.Start();
        }

        private void mnuStopAux_Click(object sender, EventArgs e) {
            manager.AuxLogger.Stop();
        }

        private void mnuAuxSettings_Click(object sender, EventArgs e) {
            var configuration = editConfiguration(manager.AuxLogger.SerialPortConfiguration);
            if (configuration != null)
                manager.AuxLogger.SerialPortConfiguration = configuration;
        }

        private void mnuStartExternal_Click(object sender, EventArgs e) {
            manager.ExternalSerialWriter.Start();
        }

        private void mnuStopExternal_Click(object sender, EventArgs e) {
            manager.ExternalSerialWriter.Stop();
        }

        private void mnuExternalSettings_Click(object sender, EventArgs e) {
            var configuration = editConfiguration(manager.ExternalSerialWriter.SerialPortConfiguration);
            if (configuration != null)
                manager.ExternalSerialWriter.SerialPortConfiguration = configuration;
        }

        private void mnuHelp_Click(object sender, EventArgs e) {
            // The location is read from the application settings on every click.
            Process.Start(AppSettings.Default.HelpFileLocation);
        }

        private void dgvUserLog_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // The grid ends a row's edit only when the user leaves the row; ending it with the cell
            // writes the edited comment to the session CSV at once.
            ((DataRowView)dgvUserLog.Rows[e.RowIndex].DataBoundItem).EndEdit();
        }

        private void dgvUserLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            dgvUserLog.FormatCell(e);
        }
    }
}
