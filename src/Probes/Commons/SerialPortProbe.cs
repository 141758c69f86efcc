using System;
using System.IO.Ports;
using System.Threading;
using NLog;

namespace TelriNor.Probes.Commons
{
    /// <summary>
    /// A probe that sends one reading a line on a serial port. Lines are read on a background
    /// thread and handled on the thread that called Start, so records reach the UI thread.
    /// </summary>
    public abstract class SerialPortProbe : Probe
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private readonly string settingName;
        private SerialPort port;

        public event EventHandler<string> RawLineReceived;

        /// <param name="settingName">The AppSettings string holding this probe's port settings.</param>
        protected SerialPortProbe(string settingName)
        {
            this.settingName = settingName;
        }

        /// <summary>
        /// Read from and saved to the probe's own setting; an empty setting gives the default.
        /// </summary>
        public SerialPortConfiguration SerialPortConfiguration
        {
            get
            {
                var text = (string)AppSettings.Default[settingName];
                return string.IsNullOrEmpty(text) ? SerialPortConfiguration.Default.Copy() : SerialPortConfiguration.Deserialize(text);
            }
            set
            {
                AppSettings.Default[settingName] = value.Serialize();
                // Mono saves a setting left at its default as empty; assigning it keeps the help address.
                AppSettings.Default.HelpFileLocation = AppSettings.Default.HelpFileLocation;
                AppSettings.Default.Save();
            }
        }

        public override void Start()
        {
            port = new SerialPort();
            try
            {
                SerialPortConfiguration.ApplyConfigurationOnPort(port, SerialPortConfiguration);
                // ReadLine gives up after this many milliseconds, so the reader notices Stop.
                port.ReadTimeout = 200;
                port.Open();
            }
            catch (Exception e)
            {
                logger.Error(e, "Error while starting " + this + ": " + e.Message);
                port.Dispose();
                port = null;
                IsRunning = false;
                return;
            }

            var openPort = port;
            var context = SynchronizationContext.Current;
            new Thread(() => readLines(openPort, context)) { IsBackground = true }.Start();
            IsRunning = true;
        }

        private void readLines(SerialPort openPort, SynchronizationContext context)
        {
            while (openPort.IsOpen)
            {
                try
                {
                    string line = openPort.ReadLine();
                    context.Post(state => HandleLine(line), null);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception e)
                {
                    // Stop closes the port under ReadLine; only a failure on an open port is logged.
                    if (openPort.IsOpen)
                        logger.Error(e, "Error while reading " + this + ": " + e.Message);
                    return;
                }
            }
        }

        public override void Stop()
        {
            try
            {
                port.Close();
                port = null;
            }
            finally
            {
                IsRunning = false;
            }
        }

        internal void HandleLine(string line)
        {
            RawLineReceived?.Invoke(this, line);

            Record record;
            try
            {
                record = ParseLine(line.Trim());
            }
            catch (FormatException e)
            {
                logger.Warn(e, "Skipped a line of " + this + " that does not parse: " + line);
                return;
            }
            record.Timestamp = DateTime.Now;
            record.Probe = this;
            OnRecordReceived(record);
        }

        /// <summary>
        /// Throws FormatException for a line that is not a reading.
        /// </summary>
        protected abstract Record ParseLine(string line);
    }
}
