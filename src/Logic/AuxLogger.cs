/*
 * Reads text lines from a serial port and appends each one, time-stamped, as a CSV record to
 * whatever file the path manager names at that moment. Start builds a new port from
 * SerialPortConfiguration, hooks the data handler and opens it; a failure there is logged and
 * leaves IsRunning false instead of throwing. Port_DataReceived runs on the serial port's event
 * thread and opens, appends to and closes the file for each line. Stop closes and disposes the
 * port, and every assignment to IsRunning raises StatusChanged so listeners can follow the state.
 */
using System;
using System.IO.Ports;
using TelriNor.Probes;
using System.IO;
using CsvHelper;
using NLog;

namespace TelriNor.Logic
{
    public class AuxLogger
    {
        // The serial
        private bool isRunning;
        private SerialPort port;
        /// <summary>
        /// Asked for a path on every received line, so a manager whose answer changes over time,
        /// such as a daily one, switches files without a restart.
        /// </summary>
        private readonly IFilePathManager filePathManager;

        // Unserialized config for the UI usage.
        public SerialPortConfiguration SerialPortConfiguration { get; set; }

        /// <summary>
        /// Raised on every IsRunning assignment, even when the value does not change, for example
        /// when a failed Start sets false again.
        /// </summary>
        public event EventHandler<EventArgs> StatusChanged;

        private static Logger logger = LogManager.GetCurrentClassLogger();

        public AuxLogger(IFilePathManager filePathManager)
        {
            this.filePathManager = filePathManager;
            logger.Debug("Initialized AUX logger with path manager: " + filePathManager.ToString());
            SerialPortConfiguration = SerialPortConfiguration.Default.Copy();
        }

        public bool IsRunning
        {
            get
            {
                return isRunning;
            }
            set
            {
                isRunning = value;
                StatusChanged?.Invoke(this, new EventArgs());
            }
        }
        
        public void Start()
        {
            // Starting twice is refused so a second port is never opened over the first.
            if (IsRunning)
            {
                throw new InvalidOperationException("Can not start when already started.");
            }

            // Each Start creates a fresh port; the one from the previous run was disposed by Stop.
            port = new SerialPort();

            try
            {
                SerialPortConfiguration.ApplyConfigurationOnPort(port, SerialPortConfiguration);
                // The handler is attached before Open so it is already in place when the first
                // data events arrive.
                port.DataReceived += Port_DataReceived;
                port.Open();

                IsRunning = true;
            }
            catch (Exception e)
            {
                logger.Error(e, "Error while starting auxillary serial logger: " + e.Message);
                // Leaves the state false and raises StatusChanged, so a failed start is reported
                // the same way as a stop.
                IsRunning = false;
            }
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The port is taken from sender, as Stop may null the field while this runs.
            SerialPort port = (SerialPort)sender;
            string line;
            try
            {
                // ReadLine blocks until the port's NewLine sequence arrives and returns the text
                // without it.
                line = port.ReadLine();
            }
            catch (Exception) when (!port.IsOpen)
            {
                // Stop closed the port while a line was being read.
                return;
            }

            // We could keep file handle open, but this is not that bad?
            try
            {
                // AppendText creates the file if it does not exist yet, so the first line after
                // the path changes starts a new file.
                using (StreamWriter file = File.AppendText(filePathManager.getCurrentFile()))
                {
                    // Each line becomes one two-field record: local time in the shared log format,
                    // then the raw line, which CsvWriter quotes when needed; a received 12,5 is
                    // written as the timestamp followed by "12,5".
                    CsvWriter writer = new CsvWriter(file);
                    writer.WriteField(DateTime.Now.ToString(LoggingUtils.CSV_LOG_DATETIME_FORMAT));
                    writer.WriteField(line);
                    writer.NextRecord();
                    file.Flush();
                }
            }
            catch (IOException ex)
            {
                // A locked file or a full disk must not end the program from this thread.
                logger.Error(ex, "Error while writing auxillary serial log: " + ex.Message);
            }
        }

        public void Stop()
        {
            try
            {
                port.Close();
                port.Dispose();
                port = null;
            }
            finally
            {
                // In finally so the state drops to false and StatusChanged fires even when Close
                // or Dispose throws.
                IsRunning = false;
            }
        }
    }
}
