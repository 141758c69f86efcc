using System;
using LiveCharts;
using LiveCharts.WinForms;
using LiveCharts.Wpf;

namespace TelriNor.Probes.Commons
{
    /// <summary>
    /// The probes' charts have time on the X axis, in ticks.
    /// </summary>
    public static class ChartingHelper
    {
        public static void SetupChart(CartesianChart chart, SeriesCollection series)
        {
            chart.Series = series;
            chart.AxisX.Add(new Axis { LabelFormatter = value => new DateTime((long)value).ToString("HH:mm:ss") });
        }

        /// <summary>
        /// Shows the 90 seconds up to now, the span the record buffer keeps.
        /// </summary>
        public static void SetAxisLimits(CartesianChart chart, DateTime now)
        {
            chart.AxisX[0].MinValue = (now - TimeSpan.FromSeconds(90)).Ticks;
            chart.AxisX[0].MaxValue = now.Ticks;
        }
    }
}
