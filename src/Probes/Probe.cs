using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TelriNor.Probes
{
    /// <summary>
    /// A source of records; the name shown in the probe list is its ToString.
    /// </summary>
    public abstract class Probe
    {
        public class EventReceivedArgs : EventArgs
        {
            public Record Record { get; private set; }

            public EventReceivedArgs(Record record)
            {
                this.Record = record;
            }
        }

        private bool isRunning;

        public event EventHandler<EventReceivedArgs> RecordReceived;
        public event EventHandler<EventArgs> RunStatusChanged;

        public bool IsRunning
        {
            get
            {
                return isRunning;
            }
            // Every assignment raises RunStatusChanged, as AuxLogger.IsRunning does.
            protected set
            {
                isRunning = value;
                RunStatusChanged?.Invoke(this, new EventArgs());
            }
        }

        public abstract void Start();
        public abstract void Stop();

        /// <summary>
        /// The columns of this probe's records, Timestamp first.
        /// </summary>
        public abstract IList<AttributeDescriptor> GetAttributeDescriptors();
        public abstract Type GetRecordType();

        /// <summary>
        /// Makes a chart of the given records; a click on a point hands its record to clickedHandler.
        /// </summary>
        public abstract Control MakeChartPanel(IEnumerable<Record> records, EventHandler<Record> clickedHandler);

        public virtual void UserLogChanged(UserLog userLog)
        {
        }

        protected void OnRecordReceived(Record record)
        {
            RecordReceived?.Invoke(this, new EventReceivedArgs(record));
        }
    }
}
