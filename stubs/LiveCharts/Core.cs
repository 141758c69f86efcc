// Stand-in for LiveCharts 0.9 (the charting library), written for this project; not the library's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LiveCharts
{
    public class ChartPoint
    {
        public object Instance { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public delegate void DataClickHandler(object sender, ChartPoint chartPoint);

    public class ChartValues<T> : List<T>
    {
        public ChartValues(IEnumerable<T> items) : base(items) { }
    }

    public class SeriesCollection : Collection<Wpf.LineSeries> { }
}

namespace LiveCharts.Configurations
{
    interface IPointMapper { ChartPoint Map(object item); }

    public class CartesianMapper<T> : IPointMapper
    {
        Func<T, double> x, y;
        public CartesianMapper<T> X(Func<T, double> f) { x = f; return this; }
        public CartesianMapper<T> Y(Func<T, double> f) { y = f; return this; }
        ChartPoint IPointMapper.Map(object o) => new ChartPoint { Instance = o, X = x((T)o), Y = y((T)o) };
    }

    public static class Mappers
    {
        public static CartesianMapper<T> Xy<T>() => new CartesianMapper<T>();
    }
}

namespace LiveCharts.Wpf
{
    public class LineSeries
    {
        internal readonly object Mapper;
        public LineSeries(object configuration) { Mapper = configuration; }
        public IEnumerable Values { get; set; }
        /// <summary>
        /// Stored but never drawn by this stub; LiveCharts draws a marker of this size at each
        /// point.
        /// </summary>
        public double PointGeometrySize { get; set; } = 5;
        public double StrokeThickness { get; set; } = 2;
        public string Title { get; set; }
        /// <summary>
        /// Ignored by this stub; LiveCharts fills the area under the line with it.
        /// </summary>
        public System.Windows.Media.Brush Fill { get; set; }
    }

    public class Axis
    {
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;
        public Func<double, string> LabelFormatter { get; set; }
    }

    public class AxesCollection : Collection<Axis> { }
}

namespace System.Windows.Media
{
    public class Brush { }
    public static class Brushes { public static Brush Transparent { get; } = new Brush(); }
}
