/*
 * Parses the classic probe's comma-separated lines into ClassicProbeRecord values and describes
 * their columns and their chart. SerialPortProbe calls ParseLine on each trimmed line and then
 * stamps the record's time and probe, so ParseLine fills only the three values. The protected
 * constructor lets a subclass reuse this parsing with its own port setting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LiveCharts;
using TelriNor.Probes.Classic;
using TelriNor.Probes.Commons;

namespace TelriNor.Probes
{
    /// <summary>
    /// Sends lines "CP1,CP2,EFG" in invariant culture, for example "-950.2,-948.7,1.5".
    /// </summary>
    public class ClassicProbe : SerialPortProbe
    {
        /// <summary>
        /// Timestamp comes first, as Probe requires; each getter casts its record, so these
        /// descriptors can read only ClassicProbeRecord instances.
        /// </summary>
        private static readonly IList<AttributeDescriptor> attributes = new List<AttributeDescriptor>
        {
            AttributeDescriptor.Timestamp,
            new AttributeDescriptor("CP1", typeof(double), record => ((ClassicProbeRecord)record).CP1),
            new AttributeDescriptor("CP2", typeof(double), record => ((ClassicProbeRecord)record).CP2),
            new AttributeDescriptor("EFG", typeof(double), record => ((ClassicProbeRecord)record).EFG)
        };

        public ClassicProbe() : this(nameof(AppSettings.ClassicProbeConfiguration))
        {
        }

        protected ClassicProbe(string settingName) : base(settingName)
        {
        }

        public override IList<AttributeDescriptor> GetAttributeDescriptors()
        {
            return attributes;
        }

        public override Type GetRecordType()
        {
            return typeof(ClassicProbeRecord);
        }

        protected override Record ParseLine(string line)
        {
            var values = line.Split(',');
            // A wrong field count, such as "1.5,2.0", throws FormatException, and so does a value
            // that does not parse; HandleLine logs such lines and skips them.
            if (values.Length != 3)
                throw new FormatException("Expected CP1,CP2,EFG but got: " + line);
            return new ClassicProbeRecord
            {
                CP1 = double.Parse(values[0], CultureInfo.InvariantCulture),
                CP2 = double.Parse(values[1], CultureInfo.InvariantCulture),
                EFG = double.Parse(values[2], CultureInfo.InvariantCulture)
            };
        }

        public override Control MakeChartPanel(IEnumerable<Record> records, EventHandler<Record> clickedHandler)
        {
            var panel = new ClassicProbeChartsPanel();
            // Every record passed in must be a ClassicProbeRecord, since the cast fails on any
            // other type.
            panel.Initialize(new ChartValues<ClassicProbeRecord>(records.Cast<ClassicProbeRecord>()), clickedHandler);
            panel.SetAxis(DateTime.Now);
            return panel;
        }

        public override string ToString()
        {
            return "Classic probe";
        }
    }
}
