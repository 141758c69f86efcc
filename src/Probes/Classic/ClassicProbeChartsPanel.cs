/*
 * Shows probe records in two stacked charts, one for CP1 and CP2 and one for EFG. Initialize must
 * be called after construction: it binds every series to the same ChartValues so one added record
 * updates both charts, hands each chart to ChartingHelper.SetupChart and routes point clicks to
 * the caller's handler. SetAxis passes the same time to ChartingHelper.SetAxisLimits for both
 * charts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelriNor.Probes.Commons;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Wpf;
using System.Windows.Media;

namespace TelriNor.Probes.Classic
{
    public partial class ClassicProbeChartsPanel : UserControl
    {
        /// <summary>
        /// Set by Initialize; a click before that is ignored because of the null check in
        /// chartDataClick.
        /// </summary>
        private EventHandler<Record> clickedHandler;

        public ClassicProbeChartsPanel()
        {
            InitializeComponent();
        }

        internal void Initialize(ChartValues<ClassicProbeRecord> chartValues, EventHandler<Record> clickedHandler)
        {
            this.clickedHandler = clickedHandler;

            // X is the record's Timestamp in ticks (100 ns units), so both charts' horizontal axes
            // work in tick values.
            var series1 = new SeriesCollection
            {
                new LineSeries(Mappers.Xy<ClassicProbeRecord>()
                        .X(model => model.Timestamp.Ticks)
                        .Y(model => model.CP1))
                {
                    // All four series share this one collection; each just maps a different
                    // property of the same records.
                    Values = chartValues,
                    PointGeometrySize = 5,
                    StrokeThickness = 2,
                    Title = "CP1"
                },
                new LineSeries(Mappers.Xy<ClassicProbeRecord>()
                        .X(model => model.Timestamp.Ticks)
                        .Y(model => model.CP2))
                {
                    Values = chartValues,
                    PointGeometrySize = 5,
                    StrokeThickness = 2,
                    Title = "CP2"
                }
            };

            ChartingHelper.SetupChart(chartCps, series1);

            // Besides the EFG line, adds a series that plots 0 at every record's timestamp with no
            // stroke, no points and no title.
            var series2 = new SeriesCollection
            {
                new LineSeries(Mappers.Xy<ClassicProbeRecord>()
                        .X(model => model.Timestamp.Ticks)
                        .Y(model => model.EFG))
                {
                    // Transparent fill keeps the area under the EFG line unshaded.
                    Values = chartValues,
                    PointGeometrySize = 5,
                    StrokeThickness = 2,
                    Title = "EFG",
                    Fill = System.Windows.Media.Brushes.Transparent
                },
                new LineSeries(Mappers.Xy<ClassicProbeRecord>()
                        .X(model => model.Timestamp.Ticks)
                        .Y(model => 0.0d))
                {
                    Values = chartValues,
                    PointGeometrySize = 0,
                    StrokeThickness = 0,
                    Title = null
                }
            };
            ChartingHelper.SetupChart(chartEfg, series2);
            // Both charts share one handler, so a click on either reports the record in the same
            // way.
            this.chartCps.DataClick += chartDataClick;
            this.chartEfg.DataClick += chartDataClick;
        }

        private void chartDataClick(object arg1, ChartPoint arg2)
        {
            // The clicked point's Instance is the record from chartValues; it is passed on with
            // this panel as sender.
            clickedHandler?.Invoke(this, (Record)arg2.Instance);
        }

        internal void SetAxis(DateTime now)
        {
            // Both charts get the same time so their time axes stay aligned.
            ChartingHelper.SetAxisLimits(chartCps, now);
            ChartingHelper.SetAxisLimits(chartEfg, now);
        }
    }
}
