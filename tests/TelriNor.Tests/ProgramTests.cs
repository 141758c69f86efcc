/*
 * Tests the program's logging end to end in a fresh temporary folder. Probe lines go straight into
 * HandleLine, and the resulting records flow through the Manager into the continuous log, the
 * record buffer and the user log. The user log's session CSV is then checked on disk. Tests that
 * read that CSV must pump Windows messages, so they wait in waitForSessionCsv until the file
 * matches or ten seconds pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TelriNor.Logic;
using TelriNor.Probes;
using TelriNor.Probes.Classic;
using TelriNor.Probes.Swain;
using Xunit;
using Record = TelriNor.Probes.Record;

namespace TelriNor.Tests
{
    /// <summary>
    /// The program's features through its own classes, joined as Program and MainForm join them.
    /// Lines are handed to the probes' line handler instead of a serial port.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own random folder, and
        /// Dispose deletes it with all its files.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly UserLog userLog;
        readonly Manager manager;
        readonly Control uiControl = new Control();

        public ProgramTests()
        {
            userLog = new UserLog(folder, "user_saved_events_", ".csv");
            manager = new Manager(new ContinuousLogger(new DailyFilePathManager(folder, "continuous_log_", ".csv")), userLog,
                new AuxLogger(new DailyFilePathManager(folder, "aux_channel_log_", ".csv")));
            // Creating the control gives it a window handle on the test thread before the user log
            // is given it; tests that open MainForm replace it with the form.
            uiControl.CreateControl();
            userLog.UIControl = uiControl;
        }

        public void Dispose()
        {
            uiControl.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Built from the same prefix and extension given to the DailyFilePathManager, with today's
        /// date as yyyyMMdd.
        /// </summary>
        string continuousLog => Path.Combine(folder, "continuous_log_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");

        /// <summary>
        /// Pumps the UI thread, where the user log's delayed write runs, until the session CSV
        /// holds the expected lines.
        /// </summary>
        void waitForSessionCsv(params string[] expected)
        {
            var lines = new string[0];
            // Polls every 20 ms for up to 10 s; each pass pumps messages first so a pending write
            // can run, then rereads the file.
            for (var end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(20))
            {
                Application.DoEvents();
                // SingleOrDefault throws if two session CSVs exist, so a test may produce at most
                // one.
                var file = Directory.GetFiles(folder, "user_saved_events_*.csv").SingleOrDefault();
                lines = file == null ? new string[0] : File.ReadAllLines(file);
                // Counts must match, and each line need only end with its expected text, which
                // skips the leading time: "<time>,2.5,drift" matches ",2.5,drift".
                if (lines.Length == expected.Length && lines.Zip(expected, (line, ending) => line.EndsWith(ending)).All(x => x))
                    return;
            }
            Assert.Fail("The session CSV holds: " + string.Join(" | ", lines));
        }

        [Fact]
        public void ProbeLinesBecomeRecordsAndBadLinesAreSkipped()
        {
            var classic = new ClassicProbe();
            var swain = new SwainMeterProbe();
            var records = new List<Record>();
            var rawLines = new List<string>();
            classic.RecordReceived += (s, e) => records.Add(e.Record);
            swain.RecordReceived += (s, e) => records.Add(e.Record);
            classic.RawLineReceived += (s, line) => rawLines.Add(line);

            classic.HandleLine("-950.2,-948.7,1.5\r");
            classic.HandleLine("-950.2,-948.7");
            classic.HandleLine("a,b,c");
            swain.HandleLine("12.75");
            swain.HandleLine("12,75");

            // Only the first classic line, despite its trailing carriage return, and "12.75" give
            // records; two fields, non-numbers and a comma decimal are rejected.
            Assert.Equal(2, records.Count);
            var reading = (ClassicProbeRecord)records[0];
            Assert.Equal(new[] { -950.2, -948.7, 1.5 }, new[] { reading.CP1, reading.CP2, reading.EFG });
            Assert.Same(classic, reading.Probe);
            Assert.Equal(12.75, ((SwainMeterRecord)records[1]).Current);
            // Every line is forwarded raw, whether it parses or not.
            Assert.Equal(3, rawLines.Count);
        }

        [Fact]
        public void RecordsOfTheSelectedProbeGoToTheContinuousLogAndTheBuffer()
        {
            var probe = new ClassicProbe();
            manager.SelectProbe(probe);

            probe.HandleLine("-950.2,-948.7,1.5");

            // A leading time, then "Timestamp" and the record's time, then each field name
            // followed by its value.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,Timestamp,\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,CP1,-950.2,CP2,-948.7,EFG,1.5$",
                File.ReadAllLines(continuousLog).Single());
            Assert.Single(manager.GetLastRecords(TimeSpan.FromSeconds(90)));
        }

        [Fact]
        public void AddEventSavesTheSelectedReadingWithItsComment()
        {
            var probe = new ClassicProbe();
            using (var mainForm = new MainForm(manager, probe, folder))
            {
                // The user log is pointed at the form, and Show creates its window, before any
                // record arrives.
                userLog.UIControl = mainForm;
                mainForm.Show();
                probe.HandleLine("1,2,3");
                probe.HandleLine("4,5,6");

                using (var form = new AddEventForm(probe, manager.GetLastRecords(TimeSpan.FromSeconds(90)), manager.CommentPresetCollection))
                {
                    // ShowDialog blocks until the dialog closes, so the comment is typed and the
                    // button pressed from Shown, inside the modal loop; the button must close the
                    // dialog with OK.
                    form.Shown += (s, e) =>
                    {
                        ((TextBox)form.Controls.Find("txtComment", true)[0]).Text = "spike";
                        ((Button)form.Controls.Find("btnAddEvent", true)[0]).PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, form.ShowDialog(mainForm));
                    // The dialog only gathers the choice; this call puts the records into the user
                    // log and so into the CSV.
                    manager.AddRecordsToUserLog(form.SelectedRecords, form.CommentText);
                }

                // The grid shows the newest reading first, and it is the one selected.
                waitForSessionCsv("Timestamp,CP1,CP2,EFG,Comment", ",4,5,6,spike");
            }
        }

        [Fact]
        public void EditingOrDeletingUserLogRowsRewritesTheSessionCsv()
        {
            var probe = new SwainMeterProbe();
            using (var mainForm = new MainForm(manager, probe, folder))
            {
                userLog.UIControl = mainForm;
                mainForm.Show();
                probe.HandleLine("1.5");
                probe.HandleLine("2.5");
                manager.AddRecordsToUserLog(manager.GetLastRecords(TimeSpan.FromSeconds(90)), "drift");
                // The CSV lists the records newest first.
                waitForSessionCsv("Timestamp,Current,Comment", ",2.5,drift", ",1.5,drift");

                // The user types a new comment into the first row and ends the edit, staying on the row.
                var grid = (DataGridView)mainForm.Controls.Find("dgvUserLog", true)[0];
                grid.CurrentCell = grid.Rows[0].Cells["Comment"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "spike";
                // Committing the edit to the bound row is enough to rewrite the CSV.
                grid.EndEdit();
                waitForSessionCsv("Timestamp,Current,Comment", ",2.5,spike", ",1.5,drift");

                // Deleting the data row directly also rewrites the file; row 1 is the older 1.5
                // reading.
                userLog.DataTable.Rows[1].Delete();
                waitForSessionCsv("Timestamp,Current,Comment", ",2.5,spike");

                // A session CSV locked by another program fails that write, not the program. The test
                // host outlives an unhandled exception, so the handled one is seen in the log.
                var errors = new NLog.Targets.MemoryTarget { Layout = "${logger}" };
                NLog.Config.SimpleConfigurator.ConfigureForTargetLogging(errors, NLog.LogLevel.Error);
                // FileShare.None keeps the user log from opening the file until this block ends.
                using (File.Open(Directory.GetFiles(folder, "user_saved_events_*.csv").Single(), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    userLog.DataTable.Rows[0][userLog.CommentColumn] = "peak";
                    // Pumps for one second so the change's write runs, and fails, while the lock
                    // is held.
                    for (var end = DateTime.Now.AddSeconds(1); DateTime.Now < end; Thread.Sleep(20))
                        Application.DoEvents();
                }
                Assert.Equal(new[] { "TelriNor.UserLog" }, errors.Logs);
                // With the lock gone, the next change is written, so a failed write does not stop
                // later ones.
                userLog.DataTable.Rows[0].Delete();
                waitForSessionCsv("Timestamp,Current,Comment");
            }
        }

        [Fact]
        public void PresetsAreLoadedTrimmedAndMarkedWhenUsed()
        {
            var presetFile = Path.Combine(folder, "presets.txt");
            File.WriteAllLines(presetFile, new[] { " spike ", "drift" });
            var probe = new SwainMeterProbe();
            manager.SelectProbe(probe);
            probe.HandleLine("1.5");
            probe.HandleLine("2.5");
            manager.AddRecordsToUserLog(manager.GetLastRecords(TimeSpan.FromSeconds(90)), "spike");
            // A comment the user cleared in the grid is stored as DBNull.
            userLog.DataTable.Rows[1][userLog.CommentColumn] = DBNull.Value;

            // Loaded after the comments are set, so "spike" is marked from row 0 and the cleared
            // row marks nothing.
            manager.CommentPresetCollection.LoadFromFile(presetFile);

            var presets = manager.CommentPresetCollection.Items;
            Assert.Equal(new[] { "spike", "drift" }, presets.Select(p => p.Text));
            Assert.Equal(new[] { true, false }, presets.Select(p => p.IsUsed));
            // A DBNull comment is written as an empty last field.
            waitForSessionCsv("Timestamp,Current,Comment", ",2.5,spike", ",1.5,");
        }

        [Fact]
        public void SwitchingProbesStopsLoggingTheOldOneAndResetsTheUserLog()
        {
            var classic = new ClassicProbe();
            var swain = new SwainMeterProbe();
            using (var mainForm = new MainForm(manager, classic, folder))
            {
                manager.SelectProbe(swain);

                // Lines from the probe that is no longer selected must reach neither the
                // continuous log nor the buffer.
                classic.HandleLine("1,2,3");

                Assert.False(File.Exists(continuousLog));
                Assert.Empty(manager.GetLastRecords(TimeSpan.FromSeconds(90)));
                var grid = (DataGridView)mainForm.Controls.Find("dgvUserLog", true)[0];
                // Compared by DataPropertyName, the bound field, so the grid has followed the
                // switch to the Swain columns.
                Assert.Equal(new[] { "Timestamp", "Current", "Comment" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
            }
            // The user log now holds Swain columns, so a classic record is refused.
            Assert.Throws<InvalidDataException>(() => manager.AddRecordsToUserLog(new[] { new ClassicProbeRecord() }, "spike"));
            // A user log never set up for a probe refuses records, even an empty array.
            Assert.Throws<InvalidOperationException>(() => new UserLog(folder, "", "").AddRecords(new Record[0], "spike"));
        }

        [Fact]
        public void PortSettingsAreSavedAndLoadedBackPerProbe()
        {
            // Clears RemoteProbe's stored settings so its port falls back to the default checked
            // below.
            AppSettings.Default.RemoteProbeConfiguration = "";
            var configuration = new SwainMeterProbe().SerialPortConfiguration;
            configuration.PortName = "/tmp/probe";
            configuration.BaudRate = 19200;

            new SwainMeterProbe().SerialPortConfiguration = configuration;
            // The setter saved the values, so they survive Reload and a third, new instance reads
            // them back.
            AppSettings.Default.Reload();

            var loaded = new SwainMeterProbe().SerialPortConfiguration;
            Assert.Equal(new object[] { "/tmp/probe", 19200 }, new object[] { loaded.PortName, loaded.BaudRate });
            Assert.Equal("COM1", new RemoteProbe().SerialPortConfiguration.PortName);
            Assert.Equal(AppSettings.Default.Properties["HelpFileLocation"].DefaultValue, AppSettings.Default.HelpFileLocation);
        }

        [Fact]
        public void RecordBufferKeepsOnlyTheLast90Seconds()
        {
            var buffer = new RecordBuffer(TimeSpan.FromSeconds(90));
            buffer.Append(new SwainMeterRecord { Timestamp = DateTime.Now.AddSeconds(-91) });
            var recent = new SwainMeterRecord { Timestamp = DateTime.Now.AddSeconds(-89) };
            buffer.Append(recent);

            // The window is measured from now, not from the newest record: measured from the
            // record at -89 s, the one at -91 s is only 2 s older and would have stayed.
            Assert.Equal(new Record[] { recent }, buffer.Records);
        }

        [Fact]
        public void StartingOnAMissingPortLeavesEverythingStopped()
        {
            // The path lies inside the test folder and is never created, so opening it fails.
            var missing = new SerialPortConfiguration { PortName = Path.Combine(folder, "missing") };
            var probe = new ClassicProbe { SerialPortConfiguration = missing };
            manager.SelectProbe(probe);
            manager.AuxLogger.SerialPortConfiguration = missing;
            manager.ExternalSerialWriter.SerialPortConfiguration = missing;

            // Each start absorbs the failure: no exception escapes and every part reports stopped.
            manager.ActivateCurrentProbe();
            manager.AuxLogger.Start();
            manager.ExternalSerialWriter.Start();

            Assert.False(manager.IsCurrentProbeActivated);
            Assert.False(manager.AuxLogger.IsRunning);
            Assert.False(manager.ExternalSerialWriter.IsRunning);
        }
    }
}
