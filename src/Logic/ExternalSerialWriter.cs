/*
 * Sends text lines out through a serial port set up from SerialPortConfiguration. Start opens a
 * fresh port with a 500 ms write timeout; WriteLine may only be called while running and, when a
 * write fails, logs it and drops to not running. Setting IsRunning to false disposes and clears
 * any held port, and every assignment raises StatusChanged. Port failures are logged rather than
 * thrown; InvalidOperationException is thrown only when Start or WriteLine is called in the wrong
 * state.
 */
using System;
using System.IO.Ports;
using TelriNor.Probes;
using NLog;

namespace TelriNor.Logic
{
    public class ExternalSerialWriter
    {
        // The serial
        private bool isRunning;
        private SerialPort port;
        private static Logger logger = LogManager.GetCurrentClassLogger();

        // Unserialized config for the UI usage.
        public SerialPortConfiguration SerialPortConfiguration { get; set; }

        public event EventHandler<EventArgs> StatusChanged;

        public ExternalSerialWriter()
        {
            SerialPortConfiguration = Probes.SerialPortConfiguration.Default.Copy();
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
                // Disposing here means any path that marks the writer stopped, including a failed
                // write, also releases the port.
                if (!value && port != null) // On shut down, dispose of port
                {
                    port.Dispose();
                    port = null;
                }
                StatusChanged?.Invoke(this, new EventArgs());
            }
        }

        public void WriteLine(string line)
        {
            // Callers must check IsRunning or call Start first; writing while stopped throws.
            if (!IsRunning)
            {
                throw new InvalidOperationException("Can not write when not running.");
            }

            try
            {
                // Appends the port's NewLine; if the device does not take the data within
                // WriteTimeout the resulting exception is caught below.
                port.WriteLine(line);
            }
            catch (Exception e)
            {
                logger.Error(e, "Error when writing on external serialport: " + e.Message);
                // A failed write stops the writer, so later WriteLine calls throw until Start
                // succeeds again.
                IsRunning = false;
            }
        }
        public void Start()
        {
            if (IsRunning)
            {
                throw new InvalidOperationException("Can not start when already started.");
            }

            port = new SerialPort();

            try
            {
                SerialPortConfiguration.ApplyConfigurationOnPort(port, SerialPortConfiguration);
                port.WriteTimeout = 500; // Mainly a failsafe to see that something is broken, not meant for normal operation
                port.Open();
                IsRunning = true;
                logger.Debug("External writer port is now created and opened.");
            }
            catch (Exception e)
            {
                logger.Error(e, "Error while starting external serial writer: " + e.Message);
                IsRunning = false;
            }
        }

        public void Stop()
        {
            try
            {
                port.Close();
                port = null;
            }
            finally
            {
                // In finally so the state and StatusChanged are updated even when Close throws.
                IsRunning = false;
            }
        }

       
    }
}
