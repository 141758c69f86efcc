using System;

namespace TelriNor.Probes
{
    /// <summary>
    /// One column of a probe's readings: its name, its type and how to read it from a record.
    /// </summary>
    public class AttributeDescriptor
    {
        /// <summary>
        /// Every probe's readings start with the time the line was received.
        /// </summary>
        public static readonly AttributeDescriptor Timestamp = new AttributeDescriptor("Timestamp", typeof(DateTime), record => record.Timestamp);

        private readonly Func<Record, object> getter;

        public string ColumnName { get; private set; }
        public Type ColumnType { get; private set; }

        public AttributeDescriptor(string columnName, Type columnType, Func<Record, object> getter)
        {
            this.ColumnName = columnName;
            this.ColumnType = columnType;
            this.getter = getter;
        }

        public object GetObject(Record record)
        {
            return getter(record);
        }
    }
}
