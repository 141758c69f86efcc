/*
 * A dialog that shows the given records twice, as a read-only grid and as the probe's chart, and
 * lets the user select rows and type a comment. When the user confirms, the dialog hands the
 * selected records and the comment back to the caller. Load builds a DataTable from the probe's
 * attribute descriptors and links each DataRow to its Record in both directions. Chart clicks use
 * the record-to-row map to move the grid's current cell. Add event uses the row-to-record map to
 * turn the selected grid rows back into records.
 */
using TelriNor.Logic;
using TelriNor.Probes;
using TelriNor.UI;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TelriNor {
    public partial class AddEventForm : Form {
        private readonly IEnumerable<Record> records;
        private readonly Probe probe;
        private readonly PresetCollection presetCollection;

        /// <summary>
        /// Starts empty, so SelectedRecords yields nothing when the dialog is cancelled.
        /// </summary>
        public IEnumerable<Record> selectedRecords = new List<Record>();

        /// <summary>
        /// Both maps are filled together in Load with one entry per record; Dictionary.Add throws
        /// if the same Record appears twice in records.
        /// </summary>
        private readonly Dictionary<DataRow, Record> rowToRecordMap = new Dictionary<DataRow, Record>();
        private readonly Dictionary<Record, DataRow> recordToRowMap = new Dictionary<Record, DataRow>();

        public AddEventForm(Probe probe, IEnumerable<Record> records, PresetCollection presetCollection) {
            InitializeComponent();

            this.probe = probe;
            this.records = records;
            this.presetCollection = presetCollection;
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void AddEventForm_Load(object sender, System.EventArgs e) {
            dgvEvents.AutoGenerateColumns = true;
            DataTable dataTable = new DataTable();

            var attribs = probe.GetAttributeDescriptors();
            foreach (var attr in attribs) {
                // Columns are created in descriptor order and made read-only, so the grid cannot
                // edit the values.
                dataTable.Columns.Add(attr.ColumnName, attr.ColumnType).ReadOnly = true;
            }

            foreach (var record in records) {
                // The value array is built from the same descriptor sequence, so each value lands
                // in the column of the same index.
                var row = dataTable.Rows.Add(attribs.Select(attr => attr.GetObject(record)).ToArray());
                this.rowToRecordMap.Add(row, record);
                this.recordToRowMap.Add(record, row);
            }

            dgvEvents.DataSource = dataTable;

            // Passing chartClickHandler lets a click on a chart point select the matching grid
            // row.
            var previewChart = probe.MakeChartPanel(records, chartClickHandler);
            previewChart.Dock = DockStyle.Top;
            chartHolderPanel.Controls.Add(previewChart);
            chartHolderPanel.AutoSize = true;

            // Runs after DataSource is set, because the grid generates its columns when it is
            // bound.
            dgvEvents.CustomAutoResizeColumns();
        }

        private void chartClickHandler(object o, Probes.Record rec) {
            var selectedRow = recordToRowMap[rec];
            // The grid row is found through its bound DataRowView rather than by index; First
            // throws if no grid row is bound to the mapped DataRow.
            var cellToSelect = dgvEvents.Rows.Cast<DataGridViewRow>().Where(x => ((x.DataBoundItem as DataRowView).Row == selectedRow)).First().Cells[0];
            // With FullRowSelect, setting CurrentCell selects that whole row, and ClearSelection
            // first drops any earlier multi-row selection.
            if (dgvEvents.CurrentCell != cellToSelect) {
                dgvEvents.ClearSelection();
                dgvEvents.CurrentCell = cellToSelect;
            }
        }

        public IEnumerable<Record> SelectedRecords { get { return selectedRecords; } }

        public string CommentText {
            get {
                return txtComment.Text;
            }
        }

        private void btnAddEvent_Click(object sender, System.EventArgs e) {
            // A comment made only of whitespace counts as empty, and focus returns to the box.
            if (txtComment.Text.Trim().Length == 0) {
                MessageBox.Show(this, "Please enter a comment.", "Comment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtComment.Focus();
                return;
            }

            var selectedRows = dgvEvents.SelectedRows;
            if (selectedRows == null || selectedRows.Count == 0) {
                MessageBox.Show(this, "Please select at least one entry.", "Selection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Both Selects are deferred LINQ queries, so the records are read from the grid's
            // selection when the caller enumerates SelectedRecords.
            var selectedDataRows = selectedRows.OfType<DataGridViewRow>().Select(x => (x.DataBoundItem as DataRowView).Row);
            selectedRecords = selectedDataRows.Select(row => rowToRecordMap[row]);

            DialogResult = DialogResult.OK;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Ctrl+Enter runs the same validation as the button; returning true marks the key as
            // handled, so it does not reach the multiline comment box.
            if (keyData == (Keys.Control | Keys.Enter)) {
                btnAddEvent_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void lnkCommentPreset_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            using (UI.PresetForm pf = new UI.PresetForm(presetCollection)) {
                var result = pf.ShowDialog(this);
                // Cancel leaves the comment as it is; any other result replaces the whole text
                // with the chosen preset.
                if (result == DialogResult.Cancel) {
                    return;
                }

                txtComment.Text = pf.SelectedPreset;
            }
        }

        private void dgvEvents_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            dgvEvents.FormatCell(e);
        }
    }
}
