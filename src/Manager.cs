/*
 * Sits between the probes and the logs: it offers three probes, keeps one selected, and sends each
 * record that probe reports to the continuous logger and to a rolling in-memory buffer. When the
 * selected probe reads from a serial port, its raw lines are passed on to the external serial
 * writer while that writer runs. Probe start and stop are re-raised as ProbeActivationChanged, and
 * user log updates are passed to the selected probe. SelectProbe must run before the activation
 * members, because they use CurrentProbe without a null check.
 */
using TelriNor.Logic;
using TelriNor.Probes;
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace TelriNor
{
    public class Manager
    {
        readonly ContinuousLogger continuousLogger;
        readonly RecordBuffer recordBuffer;

        public IEnumerable<Probe> AvailableProbes { get; internal set;}
        public Probe CurrentProbe { get; internal set; }

        public UserLog UserLog { get; internal set; }

        public event EventHandler<EventArgs> SelectedProbeChanged;
        public event EventHandler<EventArgs> ProbeActivationChanged;

        public PresetCollection CommentPresetCollection { get; private set; }

        public ExternalSerialWriter ExternalSerialWriter { get; private set; }

        public AuxLogger AuxLogger { get; private set; }

        public Manager(ContinuousLogger continuousLogger, UserLog userLog, AuxLogger auxLogger)
        {
            this.continuousLogger = continuousLogger;
            this.AuxLogger = auxLogger;
            this.UserLog = userLog;
            // The buffer is built with a 90-second span, so GetLastRecords can only return records
            // the buffer still holds, whatever span is asked for.
            this.recordBuffer = new RecordBuffer(TimeSpan.FromSeconds(90.0));
            // These same probe instances are reused each time a probe is selected, which is why
            // SelectProbe detaches its handlers from the old one.
            this.AvailableProbes = new List<Probe> { new ClassicProbe(), new RemoteProbe(), new Probes.Swain.SwainMeterProbe() };
            this.CommentPresetCollection = new PresetCollection(userLog);
            this.ExternalSerialWriter = new ExternalSerialWriter();
            this.UserLog.Updated += UserLog_Updated;
        }

        private void UserLog_Updated(object sender, EventArgs e)
        {
            // The null-conditional covers user log updates that arrive before any probe has been
            // selected.
            this.CurrentProbe?.UserLogChanged(UserLog);
        }

        /// <summary>
        /// The IsRunning check makes repeated calls harmless; a probe that is already running is
        /// not started again.
        /// </summary>
        public void ActivateCurrentProbe()
        {
            if (!this.CurrentProbe.IsRunning)
                this.CurrentProbe.Start();
        }

        public void DeactivateCurrentProbe()
        {
            if (this.CurrentProbe.IsRunning)
                this.CurrentProbe.Stop();
        }

        public bool IsCurrentProbeActivated => this.CurrentProbe.IsRunning;

        static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Clearing the buffer first keeps records from the previous probe out of GetLastRecords.
        /// Detaching the handlers matters because a probe selected again would otherwise have its
        /// records logged twice. Passing null throws at the first subscription, after the old probe
        /// has already been stopped and detached.
        /// </summary>
        public void SelectProbe(Probe probe)
        {
            this.recordBuffer.Clear();

            if (this.CurrentProbe != null)
            {
                if (this.CurrentProbe.IsRunning)
                    this.CurrentProbe.Stop();
                this.CurrentProbe.RecordReceived -= recordReceivedHandler;
                this.CurrentProbe.RunStatusChanged -= CurrentProbe_RunStatusChanged;

                // Only serial-port probes raise RawLineReceived, so the same type check guards
                // both the unsubscribe and the subscribe.
                if(this.CurrentProbe is Probes.Commons.SerialPortProbe)
                {
                    var sp = (Probes.Commons.SerialPortProbe)(CurrentProbe);
                    sp.RawLineReceived -= SpProbe_RawLineReceived;
                }
            }

            this.CurrentProbe = probe;
            this.CurrentProbe.RecordReceived += recordReceivedHandler;
            this.CurrentProbe.RunStatusChanged += CurrentProbe_RunStatusChanged;

            if (this.CurrentProbe is Probes.Commons.SerialPortProbe)
            {
                var sp = (Probes.Commons.SerialPortProbe)(CurrentProbe);
                sp.RawLineReceived += SpProbe_RawLineReceived;
            }

            // The user log is prepared for the new probe before SelectedProbeChanged listeners
            // react.
            this.UserLog.InitializeForProbe(probe);

            this.SelectedProbeChanged?.Invoke(this, new EventArgs());
        }

        private void SpProbe_RawLineReceived(object sender, string line)
        {
            // Lines that arrive while the writer is stopped are dropped, not queued.
            if (this.ExternalSerialWriter.IsRunning)
                ExternalSerialWriter.WriteLine(line);
        }

        private void CurrentProbe_RunStatusChanged(object sender, EventArgs e)
        {
            ProbeActivationChanged?.Invoke(this, new EventArgs());
        }

        public void AddRecordsToUserLog(IEnumerable<Record> selectedRecords, string commentText)
        {
            this.UserLog.AddRecords(selectedRecords, commentText);

            // Count() enumerates selectedRecords again, so a lazy sequence is evaluated twice.
            logger.Info(selectedRecords.Count() + " records added to user log.");
        }

        public IEnumerable<Record> GetLastRecords(TimeSpan timeSpan)
        {
            // Only records within timeSpan of now; the buffer itself keeps 90 seconds.
            var since = DateTime.Now - timeSpan;
            // Where is deferred, so the filter runs against the buffer's contents when enumerated.
            // For example, a 30-second span at 12:00:30 keeps records stamped 12:00:00 or later.
            return recordBuffer.Records.Where(record => record.Timestamp >= since);
        }

        private void recordReceivedHandler(object sender, Probes.Probe.EventReceivedArgs e)
        {
            // Every record is written to the continuous log and also buffered for later selection
            // into the user log.
            continuousLogger.WriteRecord(e.Record);
            recordBuffer.Append(e.Record);
        }
    }
}
