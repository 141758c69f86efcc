using System;

namespace TelriNor.Probes
{
    /// <summary>
    /// One reading of a probe, stamped with the time its line was received.
    /// </summary>
    public abstract class Record
    {
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// The probe that made this record; its descriptors tell how to read the values.
        /// </summary>
        public Probe Probe { get; set; }
    }
}
