/*
 * Holds user-commented records in a DataTable with one column per probe attribute plus a final
 * Comment column, and mirrors the whole table to a CSV file for each session. InitializeForProbe
 * must run before AddRecords; it picks a timestamped file and rebuilds the columns. Every row
 * change or deletion raises Updated and asks DelayedCaller for a write. The writer waits 500 ms on
 * a background thread and then runs on the UI thread, so a burst of changes ends in one rewrite of
 * the file.
 */
using CsvHelper;
using TelriNor.Logic;
using TelriNor.Probes;
using NLog;
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TelriNor {
    public class UserLog {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public DataTable DataTable { get; internal set; }
        public DataColumn CommentColumn { get; private set; }

        private readonly string baseDirectory;
        private readonly string prefix;
        private readonly string suffix;

        private DelayedCaller delayedCaller;

        private Probe currentProbeType;
        private string currentSessionFile;

        public Control UIControl {
            set {
                // Must be set before the first row change, because writeToCsv calls through
                // delayedCaller.
                this.delayedCaller = new DelayedCaller(value, () => { performCsvWriting(); });
            }
        }

        public event EventHandler<EventArgs> Updated;

        /// <summary>
        /// The first Call starts a thread that sleeps 500 ms and then marshals afterWait onto the
        /// control's thread; calls made while that thread exists do nothing. Changes at 0, 100 and
        /// 300 ms therefore give a single write at about 500 ms.
        /// </summary>
        private class DelayedCaller {
            private Thread waitThread;
            private readonly Control uiControl;
            private MethodInvoker callback;
            private DateTime lastCall = DateTime.MinValue;

            public DelayedCaller(Control uiControl, MethodInvoker callback) {
                this.uiControl = uiControl;
                this.callback = callback;
            }

            private void afterWait() {
                // Cleared before the callback runs, so a change made during or after the write
                // starts a fresh wait.
                waitThread = null;
                callback.Invoke();
            }

            public void Call() {
                if (waitThread == null) {
                    waitThread = startWaitThread();
                }

            }

            private Thread startWaitThread() {
                var waitThread = new Thread(() => {
                    Thread.Sleep(500);
                    uiControl.Invoke(new MethodInvoker(() => { this.afterWait(); }));
                });

                waitThread.Start();
                return waitThread;
            }
        }

        public UserLog(string baseDirectory, string prefix, string suffix) {
            this.baseDirectory = baseDirectory;
            this.prefix = prefix;
            this.suffix = suffix;

            DataTable = new DataTable();
            DataTable.RowChanged += DataTable_RowChanged;
            DataTable.RowDeleted += DataTable_RowDeleted;
        }

        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e) {
            if (Updated != null) Updated(this, new EventArgs());
            writeToCsv();
        }

        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e) {
            if (Updated != null) Updated(this, new EventArgs());
            writeToCsv();
        }

        public void InitializeForProbe(Probe probe) {
            // The name holds the date and the time down to seconds, so sessions started in
            // different seconds get different files.
            var fileName = prefix + DateTime.Now.ToString("yyyyMMdd-HHmmss") + suffix;
            this.currentSessionFile = Path.Combine(this.baseDirectory, fileName);

            logger.Info("User event session log for probe " + probe + " will now be: " + this.currentSessionFile);

            this.currentProbeType = probe;

            var table = this.DataTable;
            // Comment is added after all attribute columns, so its index equals the number of
            // descriptors.
            table.Rows.Clear();
            table.Columns.Clear();
            foreach (var attr in probe.GetAttributeDescriptors()) {
                table.Columns.Add(attr.ColumnName, attr.ColumnType).ReadOnly = true;
            }
            CommentColumn = table.Columns.Add("Comment", typeof(string));
        }

        public void AddRecords(System.Collections.Generic.IEnumerable<Record> records, string comment) {
            if (currentProbeType == null) {
                throw new InvalidOperationException("UserLog needs to be initialized wiht a probe before adding records.");
            }

            this.DataTable.BeginLoadData();

            foreach (var record in records) {
                // The record's type must match the probe's record type exactly; a subclass is
                // rejected as well.
                if (currentProbeType.GetRecordType() != record.GetType()) {
                    throw new InvalidDataException("Given record has type '" + record.GetType() + "' when type '" + currentProbeType.GetRecordType() + "' is expected.");
                }

                DataRow row = DataTable.NewRow();

                // The cells follow the column order from InitializeForProbe, so with 3 descriptors
                // the attributes fill cells 0 to 2 and the comment goes into cell 3.
                int cellIndex = 0;
                foreach (var attr in currentProbeType.GetAttributeDescriptors()) {
                    row[cellIndex++] = attr.GetObject(record);
                }
                row[cellIndex] = comment;

                this.DataTable.Rows.Add(row);
            }

            this.DataTable.EndLoadData();
        }

        private void writeToCsv() {
            delayedCaller.Call();
        }

        private void performCsvWriting() {
            try {
                // CreateText overwrites the file, so each write is the complete table: a header
                // line of column names, then one line per row.
                using (StreamWriter writer = File.CreateText(this.currentSessionFile)) {
                    var csvWriter = new CsvHelper.CsvWriter(writer);

                    foreach (DataColumn column in DataTable.Columns) {
                        csvWriter.WriteField(column.ColumnName);
                    }
                    csvWriter.NextRecord();

                    int recordCount = 0;
                    foreach (DataRow row in DataTable.Rows) {
                        foreach (DataColumn column in DataTable.Columns) {
                            var rowValue = row[column];
                            csvWriter.WriteField(rowValue.ToCsvString());
                        }
                        csvWriter.NextRecord();
                        recordCount += 1;
                    }
                    writer.Flush();

                    logger.Debug("UserLog succesfully written " + recordCount + " records to " + this.currentSessionFile);
                }
            } catch (IOException e) {
                // A locked file or a full disk must not end the program; the next change writes
                // the whole table again.
                logger.Error(e, "Error while writing the user log to " + this.currentSessionFile + ": " + e.Message);
            }
        }
    }
}
