/*
 * Parses the Swain meter's single-value lines into SwainMeterRecord values and draws them as one
 * line series against time. Its port settings are kept under their own application setting, whose
 * name is passed to SerialPortProbe.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.WinForms;
using LiveCharts.Wpf;
using TelriNor.Probes.Commons;

namespace TelriNor.Probes.Swain
{
    /// <summary>
    /// Sends one current reading a line, for example "12.75"; a comma is not a separator.
    /// </summary>
    public class SwainMeterProbe : SerialPortProbe
    {
        private static readonly IList<AttributeDescriptor> attributes = new List<AttributeDescriptor>
        {
            AttributeDescriptor.Timestamp,
            new AttributeDescriptor("Current", typeof(double), record => ((SwainMeterRecord)record).Current)
        };

        public SwainMeterProbe() : base(nameof(AppSettings.SwainMeterProbeConfiguration))
        {
        }

        public override IList<AttributeDescriptor> GetAttributeDescriptors()
        {
            return attributes;
        }

        public override Type GetRecordType()
        {
            return typeof(SwainMeterRecord);
        }

        protected override Record ParseLine(string line)
        {
            // NumberStyles.Float allows a sign, a decimal point and an exponent but no thousands
            // separator. So "12.75" gives 12.75 and "1.2e1" gives 12, while "1,275" throws
            // FormatException, which HandleLine logs before skipping the line.
            return new SwainMeterRecord { Current = double.Parse(line, NumberStyles.Float, CultureInfo.InvariantCulture) };
        }

        public override Control MakeChartPanel(IEnumerable<Record> records, EventHandler<Record> clickedHandler)
        {
            var chart = new CartesianChart { Height = 200 };
            // The mapper puts each record's timestamp on X in ticks, and the axis formatter from
            // ChartingHelper turns these back into a time of day.
            ChartingHelper.SetupChart(chart, new SeriesCollection
            {
                new LineSeries(Mappers.Xy<SwainMeterRecord>()
                        .X(model => model.Timestamp.Ticks)
                        .Y(model => model.Current))
                {
                    Values = new ChartValues<SwainMeterRecord>(records.Cast<SwainMeterRecord>()),
                    PointGeometrySize = 5,
                    StrokeThickness = 2,
                    Title = "Current"
                }
            });
            ChartingHelper.SetAxisLimits(chart, DateTime.Now);
            // A click hands the clicked point's record to the handler; the null check lets a
            // caller pass no handler at all.
            chart.DataClick += (sender, point) => clickedHandler?.Invoke(chart, (Record)point.Instance);
            return chart;
        }

        public override string ToString()
        {
            return "Swain meter";
        }
    }
}
