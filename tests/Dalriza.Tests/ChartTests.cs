using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Xunit;

namespace Dalriza.Tests
{
    // The chart: a line chart bound to a table draws one polyline per series through points placed
    // from the data, its axes take their range from the data and the scroll/scale window, and the
    // licence check in its constructor refuses without a saved key.
    [Collection("LicenseManager.CurrentContext")]
    public class ChartTests
    {
        // A licence context of the test's own that holds a saved key for the chart.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(UltraChart) ? "test-key" : null;
            }
        }

        // A licensed line chart bound as the results window binds it: the first column holds the
        // row labels and rows and columns are swapped, so each value column becomes a series.
        static UltraChart LineChart(DataTable table)
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            UltraChart chart;
            try
            {
                chart = new UltraChart();
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
            chart.Size = new Size(400, 300);
            chart.ChartType = ChartType.LineChart;
            chart.DataSource = table;
            chart.Data.SwapRowsAndColumns = true;
            chart.Data.RowLabelsColumn = 0;
            chart.Data.UseRowLabelsColumn = true;
            chart.DataBind();
            chart.ColorModel.CustomPalette = new[] { Color.Red, Color.Blue };
            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;
            return chart;
        }

        static DataTable Table(params double[][] series)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Week", typeof(string));
            for (int s = 0; s < series.Length; s++)
                table.Columns.Add("S" + s, typeof(double));
            for (int r = 0; r < series[0].Length; r++)
            {
                object[] row = new object[series.Length + 1];
                row[0] = "w" + (r + 1);
                for (int s = 0; s < series.Length; s++)
                    row[s + 1] = series[s][r];
                table.Rows.Add(row);
            }
            return table;
        }

        static List<Primitive> Drawn(UltraChart chart)
        {
            using (Image image = (Image)chart.Image.Clone())
                Assert.Equal(new Size(400, 300), image.Size);
            return ((SceneGraph)chart.Primitives).Cast<Primitive>().ToList();
        }

        static List<string> Labels(List<Primitive> drawn, string axis)
        {
            return drawn.OfType<Text>().Where(t => t.Path == "Axis." + axis + ".Label").Select(t => t.GetTextString()).ToList();
        }

        [Fact]
        public void LineChartDrawsOnePolylinePerSeriesThroughItsValues()
        {
            UltraChart chart = LineChart(Table(new[] { 1.0, 2.0, 5.0 }, new[] { 4.0, 3.0, 1.0 }));

            List<Polyline> lines = Drawn(chart).OfType<Polyline>().ToList();

            Assert.Equal(2, lines.Count);
            Assert.Equal(new[] { 1.0, 2.0, 5.0 }, lines[0].points.Select(p => (double)p.Value));
            Assert.Equal(new[] { 4.0, 3.0, 1.0 }, lines[1].points.Select(p => (double)p.Value));
            // The palette's colours in order, at the colour model's alpha level.
            Assert.Equal(Color.Red.ToArgb(), Color.FromArgb(255, lines[0].PE.Stroke).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Color.FromArgb(255, lines[1].PE.Stroke).ToArgb());
            // Both lines share the item positions, spaced evenly from left to right, and every
            // point's height falls evenly with its value.
            int[] xs = lines[0].points.Select(p => p.point.X).ToArray();
            Assert.Equal(xs, lines[1].points.Select(p => p.point.X));
            Assert.InRange(xs[2] - xs[1], xs[1] - xs[0] - 1, xs[1] - xs[0] + 1);
            DataPoint[] all = lines.SelectMany(l => l.points).ToArray();
            DataPoint low = all.OrderBy(p => (double)p.Value).First(), high = all.OrderBy(p => (double)p.Value).Last();
            double perUnit = (low.point.Y - high.point.Y) / ((double)high.Value - (double)low.Value);
            Assert.True(perUnit > 0);
            foreach (DataPoint p in all)
                Assert.InRange(p.point.Y, low.point.Y - perUnit * ((double)p.Value - (double)low.Value) - 1, low.point.Y - perUnit * ((double)p.Value - (double)low.Value) + 1);
        }

        [Fact]
        public void AxesShowTheDatesInTheItemPatternAndAValueRangeInWholeStepsAroundTheData()
        {
            // As the results window binds it: dates in the label column, shown in a short date
            // pattern given as the X axis' item format.
            DataTable table = new DataTable();
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("A", typeof(double));
            table.Columns.Add("B", typeof(double));
            table.Rows.Add(new DateTime(2026, 3, 2), 12.0, 3.0);
            table.Rows.Add(new DateTime(2026, 3, 9), 37.0, 20.0);
            UltraChart chart = LineChart(table);
            chart.Axis.X.Labels.ItemFormatString = "dd.MM";

            List<Primitive> drawn = Drawn(chart);

            Assert.Equal(new[] { "02.03", "09.03" }, Labels(drawn, "X_Axis"));
            // 0 to 40 in whole steps of ten around the data, ticked every 10% (the default tick
            // style) in the line chart's default value format, <DATA_VALUE:00.##>.
            Assert.Equal(new[] { "00", "04", "08", "12", "16", "20", "24", "28", "32", "36", "40" }, Labels(drawn, "Y_Axis"));
        }

        [Fact]
        public void ScalingTheXAxisDrawsOnlyTheItemsInItsWindow()
        {
            UltraChart chart = LineChart(Table(new[] { 1.0, 2.0, 3.0, 4.0, 5.0 }));
            chart.Axis.X.ScrollScale.Scale = 0.5;
            chart.Axis.X.ScrollScale.Scroll = 1;

            List<Primitive> drawn = Drawn(chart);

            Assert.Equal(new[] { 3.0, 4.0, 5.0 }, drawn.OfType<Polyline>().Single().points.Select(p => (double)p.Value));
            Assert.Equal(new[] { "w3", "w4", "w5" }, Labels(drawn, "X_Axis"));
        }

        [Fact]
        public void PressingTheScaleButtonOfTheScrollBarRaisesScalingAndZoomsIn()
        {
            UltraChart chart = LineChart(Table(new[] { 1.0, 2.0, 3.0, 4.0 }));
            chart.Axis.X.ScrollScale.Visible = true;
            Box plus = Drawn(chart).OfType<Box>().Single(b => b.Path != null && b.Path.EndsWith("ScrollBar.Scale.Plus"));
            ChartScrollScaleEventArgs raised = null;
            chart.Scaling += (sender, e) => raised = e;

            Point center = new Point(plus.rect.X + plus.rect.Width / 2, plus.rect.Y + plus.rect.Height / 2);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, center.X, center.Y, 0) });

            Assert.NotNull(raised);
            Assert.Equal(ScrollScaleEventType.Scaling, raised.EventType);
            Assert.Equal(AxisNumber.X_Axis, raised.AxisNumber);
            Assert.Equal(1.0, raised.OldValue);
            Assert.Equal(0.95, raised.NewValue, 6);
            Assert.Equal(0.95, chart.Axis.X.ScrollScale.Scale, 6);
        }

        [Fact]
        public void TheChartRefusesToBeCreatedWithoutASavedLicenceKey()
        {
            Assert.Throws<LicenseException>(() => new UltraChart());
        }
    }
}
