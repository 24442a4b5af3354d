/*
 * Builds an OxyPlot PlotModel and adds layers to it for intake data: scatter points, a normal
 * density curve, a histogram with its own axes, and an empirical cumulative curve. The constructor
 * creates the model through the overridable IniciarPlot, and every other method appends to that
 * one shared model. Nothing is cleared, so layers and axes accumulate across calls.
 */
using Accord.Statistics.Visualizations;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OxyPlot.Axes;
using OxyPlot.Annotations;

namespace TormeRa.Controles.RIEN
{
    public class GraficoBase
    {
        public PlotModel PlotModel { get; private set; }

        public GraficoBase(string titulo = "")
        {
            IniciarGrafico(titulo);
        }

        protected virtual PlotModel IniciarPlot(string title)
        {
            return new PlotModel
            {
                Title = title,
                TitleHorizontalAlignment = OxyPlot.TitleHorizontalAlignment.CenteredWithinPlotArea,
                LegendOrientation = LegendOrientation.Horizontal,
                LegendPlacement = LegendPlacement.Inside,
                LegendPosition = LegendPosition.TopLeft
            };
        }

        /// <summary>
        /// Each call appends two more axes, so calling it twice leaves duplicate axes. The
        /// horizontal axis is fixed to run from 0 to max.
        /// </summary>
        public virtual void AddAxies(double max, string labelY = "Probabilidad")
        {
            PlotModel.Axes.Add(new LinearAxis { Title = "Ingesta", Position = AxisPosition.Bottom, Maximum = max, Minimum = 0 });
            PlotModel.Axes.Add(new LinearAxis { Title = labelY, Position = AxisPosition.Left, Minimum = 0 });
        }

        private void AddAxies2(double max)
        {
            // The vertical range of -0.05 to 1.05 pads the 0 to 1 span of a cumulative
            // probability.
            PlotModel.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Minimum = -0.05, Maximum = 1.05, TickStyle = TickStyle.Inside });
            PlotModel.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Maximum = max, TickStyle = TickStyle.Inside });
        }

        private void IniciarGrafico(string titulo)
        {
            PlotModel = IniciarPlot(titulo);
        }

        /// <summary>
        /// Nombre data, lista de (x,y)
        /// </summary>
        /// <param name="data"></param>
        public void AddData(List<KeyValuePair<double, double>> data)
        {
            // Each pair becomes a navy point annotation of size 4 rather than a series point, so
            // these points get no legend entry.
            int n = data.Count;
            for (int i = 0; i < n; i++)
            {
                var a = new PointAnnotation() { X = data[i].Key, Y = data[i].Value, Fill = Color.Navy.ToOxyColor(), Size = 4 };
                PlotModel.Annotations.Add(a);
            }
        }

        public double AddNormalDistribution(double ear, double de)
        {
            // The curve spans five standard deviations on each side of the mean. For example, ear
            // 100 and de 10 give 50 to 150, and 150 is returned so the caller can size the x axis.
            double margen = de * 5;
            double x0 = ear - margen, x1 = ear + margen;
            var variance = de * de;
            var series = CreateNormalDistributionSeries(x0, x1, ear, variance);
            PlotModel.Series.Add(series);

            return x1;
        }

        private LineSeries CreateNormalDistributionSeries(double x0, double x1, double mean, double variance, int n = 1000)
        {
            var ls = new LineSeries { Title = string.Format("EAR={0}, DE={1}", mean, Math.Sqrt(variance)) };
            for (int i = 0; i < n; i++)
            {
                // This gives n evenly spaced samples that include both ends: i=0 gives x0, and
                // i=n-1 gives x1. The value at each sample is the normal probability density.
                var x = x0 + (x1 - x0) * i / (n - 1);
                var alpha = 1 / Math.Sqrt(2 * Math.PI * variance) * Math.Exp(-((x - mean) * (x - mean)) / 2 / variance);
                ls.Points.Add(new DataPoint(x, alpha));
            }
            return ls;
        }

        private LineSeries GetHistograma(double[] data, string titulo)
        {
            LineSeries ls = new LineSeries { Title = titulo };

            // Accord's Histogram picks the bins, and each bin is reduced to one point: its range
            // midpoint paired with its count.
            var aux = new Histogram(data);
            aux.Bins.ToList().ForEach(i =>
            {
                var range = i.Range;
                var xi = (range.Min + range.Max) / 2;
                ls.Points.Add(new DataPoint(xi, i.Value));
            });

            return ls;
        }

        public void AddHistogram(double[] data, string titulo)
        {
            LineSeries ls = GetHistograma(data, titulo);
            // Max throws on empty data. The axis top is set 20% above the tallest bin, so a top
            // count of 50 gives 60.
            var max = ls.Points.Max(m => m.Y);
            max += max / 5;
            ColumnSeries cs = new ColumnSeries { Title = titulo, StrokeColor = OxyColors.LightGray, TextColor = OxyColors.White, StrokeThickness = 1, LabelPlacement = LabelPlacement.Inside, LabelFormatString = "{0}" };
            var categoryAxis = new CategoryAxis { Position = AxisPosition.Bottom, Title = "Ingesta" };
            var valueAxis = new LinearAxis { Title = "Número de individuos", Position = AxisPosition.Left, Minimum = 0, Maximum = max };

            // Columns and labels are added in the same order, so the i-th bin-midpoint label names
            // the i-th column.
            ls.Points.ForEach(i =>
            {
                cs.Items.Add(new ColumnItem { Value = i.Y });
                categoryAxis.Labels.Add(string.Format("{0}", i.X));
            });
            PlotModel.Series.Add(cs);
            PlotModel.Axes.Add(categoryAxis);
            PlotModel.Axes.Add(valueAxis);
        }

        public void AddCDF(double[] data, string titulo)
        {
            // This plots the empirical CDF: the k-th smallest value gets y = k/total. For example,
            // {3,1,2} yields (1,1/3), (2,2/3), (3,1), and duplicate values stack as rising points
            // at one x.
            var dataOrder = data.OrderBy(i => i);
            var total = data.Count();
            var s1 = new LineSeries { Title = titulo };

            double acumulado = 0;
            dataOrder.ToList().ForEach(i =>
            {
                acumulado++;
                s1.Points.Add(new DataPoint(i, (acumulado / total)));
            });

            PlotModel.Series.Add(s1);
        }
    }
}
