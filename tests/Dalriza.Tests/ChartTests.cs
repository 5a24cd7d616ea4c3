using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.PTA;
using Dalriza.Command;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Xunit;
using static Dalriza.Tests.WindowTestHelpers;
using Commands = Dalriza.Achieve.Commands;

namespace Dalriza.Tests
{
    // The chart as the goal progress window (Tools > Goal Progress) draws it from the goals'
    // progress reviews in the data file: one line per goal through its scores over the review
    // days, a scroll/scale window on the X axis; and the licence check in the chart's constructor
    // refuses without a saved key.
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

        // Runs the body on the goal progress window, opened from the main window (Tools > Goal
        // Progress) with a saved key for the chart, over a data file with one goal per array,
        // each reviewed with these scores on the days up to yesterday.
        static void GoalProgress(Action<ResultsChartForm, UltraChart> body, params int[][] scores)
        {
            ViewContext context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            foreach (int[] days in scores)
            {
                Project3 project = new Project3(db);
                project.Name = "Goal";
                project.ProjectType = ProjectGoalType.Goal;
                ProjectGoal goal = project.GetGoalRecord(true);
                goal.ProgressReviewSchedule = GoalReviewSchedule.Daily;
                for (int d = 0; d < days.Length; d++)
                {
                    GoalProgressEntry entry = new GoalProgressEntry(db);
                    entry.Date = DateTime.Today.AddDays(d - days.Length);
                    entry.Score = (byte) days[d];
                    goal.ProgressEntries.AddRecord(entry);
                }
            }
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                using (MainForm2 main = Show(context))
                {
                    main.RouteCommand(new CommandArgs((long) Commands.ToolsGoalProgress), CommandHandleCode.Execute, null);
                    Application.DoEvents();
                    ResultsChartForm form = OpenForm<ResultsChartForm>();
                    body(form, Find<UltraChart>(form));
                    form.Close();
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // Runs the body on a chart of the given type, made with a saved key for the chart.
        static void Chart(ChartType type, Action<UltraChart> body)
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                using (UltraChart chart = new UltraChart())
                {
                    chart.Size = new Size(400, 300);
                    chart.ChartType = type;
                    body(chart);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        static System.Data.DataTable Table(params double?[][] rows)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            for (int c = 0; c < rows[0].Length; c++)
                table.Columns.Add("C" + c, typeof(double));
            foreach (double?[] row in rows)
                table.Rows.Add(row.Select(v => v.HasValue ? (object) v.Value : DBNull.Value).ToArray());
            return table;
        }

        static List<Box> Bars(UltraChart chart, object data)
        {
            chart.Data.DataSource = data;
            chart.Data.DataBind();
            return Drawn(chart).OfType<Box>().Where(b => b.Layer is ChartLayer && b.Row >= 0).ToList();
        }

        static List<Primitive> Drawn(UltraChart chart)
        {
            ((Image) chart.Image.Clone()).Dispose();
            return ((SceneGraph) chart.Primitives).Cast<Primitive>().ToList();
        }

        static List<string> XLabels(List<Primitive> drawn)
        {
            return drawn.OfType<Text>().Where(t => t.Path == "Axis.X_Axis.Label").Select(t => t.GetTextString()).ToList();
        }

        [Fact]
        public void TheGoalProgressChartDrawsALinePerGoalThroughItsReviewScoresOverTheReviewDays()
        {
            GoalProgress((form, chart) =>
            {
                // Not only the chosen goal: the goals next to it too.
                ((UltraCheckEditor) typeof(ResultsChartForm).GetField("relProgressChk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Checked = false;

                List<Primitive> drawn = Drawn(chart);

                List<Polyline> lines = drawn.OfType<Polyline>().ToList();
                Assert.Equal(2, lines.Count);
                Assert.Equal(new[] { 1.0, 2.0, 5.0 }, lines[0].points.Select(p => (double) p.Value));
                Assert.Equal(new[] { 4.0, 3.0, 1.0 }, lines[1].points.Select(p => (double) p.Value));
                // Each line in the colour its goal is listed in.
                UltraListView list = Find<UltraListView>(form);
                for (int i = 0; i < 2; i++)
                    Assert.Equal(list.Items[i].Appearance.ForeColor.ToArgb(), Color.FromArgb(255, lines[i].PE.Stroke).ToArgb());
                // The lines share the days' positions, and a higher score is drawn higher.
                Assert.Equal(lines[0].points.Select(p => p.point.X), lines[1].points.Select(p => p.point.X));
                Assert.True(lines[0].points[2].point.Y < lines[1].points[1].point.Y);
                string format = chart.Axis.X.Labels.ItemFormatString;
                Assert.Equal(new[] { -3, -2, -1 }.Select(d => DateTime.Today.AddDays(d).ToString(format)), XLabels(drawn));
            }, new[] { 1, 2, 5 }, new[] { 4, 3, 1 });
        }

        // The list shows each goal's name in its line's colour.
        [Fact]
        public void TheGoalProgressListShowsEachGoalInItsLinesColour()
        {
            GoalProgress((form, chart) =>
            {
                Field<UltraCheckEditor>(form, "relProgressChk").Checked = false;
                List<Polyline> lines = Drawn(chart).OfType<Polyline>().ToList();
                UltraListView list = Find<UltraListView>(form);
                for (int i = 0; i < 2; i++)
                    Assert.Equal(Color.FromArgb(255, lines[i].PE.Stroke).ToArgb(), list.Items[i].ForeColor.ToArgb());
            }, new[] { 1, 2 }, new[] { 2, 1 });
        }

        [Fact]
        public void ScalingTheGoalProgressChartDrawsOnlyTheDaysInItsWindow()
        {
            GoalProgress((form, chart) =>
            {
                Find<UltraListView>(form).Items[0].Activate();
                chart.Axis.X.ScrollScale.Scale = 0.5;
                chart.Axis.X.ScrollScale.Scroll = 1;

                Assert.Equal(new[] { 3.0, 4.0, 5.0 }, Drawn(chart).OfType<Polyline>().Single().points.Select(p => (double) p.Value));
            }, new[] { 1, 2, 3, 4, 5 });
        }

        [Fact]
        public void PressingTheScaleButtonOfTheGoalProgressChartRaisesScalingAndZoomsIn()
        {
            GoalProgress((form, chart) =>
            {
                Find<UltraListView>(form).Items[0].Activate();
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
            }, new[] { 1, 2, 3, 4 });
        }

        // The hover tip shows its value beside the pointer, not in the form's corner.
        [Fact]
        public void TheGoalProgressChartsHoverTipShowsBesideThePointer()
        {
            GoalProgress((form, chart) =>
            {
                Find<UltraListView>(form).Items[0].Activate();
                Point point = Drawn(chart).OfType<Polyline>().Single().points[1].point;
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0) });

                IGWinTooltip tip = Field<IGWinTooltip>(chart, "tooltip");
                Assert.True(tip.Visible);
                Assert.Equal(chart.PointToScreen(new Point(point.X + 15, point.Y + 25)), tip.Parent.PointToScreen(tip.Location));
            }, new[] { 1, 5, 2 });
        }

        [Theory]
        [InlineData(ChartType.StackBarChart)]
        [InlineData(ChartType.StackColumnChart)]
        public void ACompleteStackDrawsARowOfZerosOnTheZeroLine(ChartType type)
        {
            Chart(type, chart =>
            {
                chart.StackChart.StackStyle = StackStyle.Complete;
                List<Box> bars = Bars(chart, Table(new double?[] { 1, 2 }, new double?[] { 0, 0 }));

                // The zero row lies where the first row's stack starts: its left edge for bars, its
                // bottom for columns.
                bool across = type == ChartType.StackBarChart;
                Box first = bars.Single(b => b.Row == 0 && b.Column == 0);
                foreach (Box zero in bars.Where(b => b.Row == 1))
                    Assert.Equal(across ? first.rect.Left : first.rect.Bottom, across ? zero.rect.Left : zero.rect.Top);
            });
        }

        [Fact]
        public void BarsAfterAnEmptyValueThatIsNotPlottedKeepTheirPlaces()
        {
            Chart(ChartType.BarChart, chart =>
            {
                chart.BarChart.NullHandling = NullHandling.DontPlot;
                chart.BarChart.BarSpacing = 1;
                List<Box> full = Bars(chart, Table(new double?[] { 1, 2, 3 }, new double?[] { 4, 5, 6 }));
                List<Box> gap = Bars(chart, Table(new double?[] { 1, null, 3 }, new double?[] { 4, 5, 6 }));

                Assert.DoesNotContain(gap, b => b.Row == 0 && b.Column == 1);
                foreach (Box bar in gap)
                    Assert.Equal(full.Single(b => b.Row == bar.Row && b.Column == bar.Column).rect, bar.rect);
            });
        }

        [Fact]
        public void AChartBoundToAnEmptyArrayDrawsNoBars()
        {
            Chart(ChartType.ColumnChart, chart => Assert.Empty(Bars(chart, new object[0])));
            // The chart, disposed, leaves the system's shared transparent brush usable (the week
            // schedule paints with a copy of it).
            ((Brush) Brushes.Transparent.Clone()).Dispose();
        }

        static void Paint(UltraChart chart)
        {
            using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                typeof(Control).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(chart, new object[] { new PaintEventArgs(graphics, chart.ClientRectangle) });
        }

        [Fact]
        public void AChartWhosePresetFailsToLoadStillShowsLaterChanges()
        {
            Chart(ChartType.ColumnChart, chart =>
            {
                chart.TitleTop.Text = "Title";
                Paint(chart);

                Assert.ThrowsAny<System.IO.IOException>(() => chart.LoadPreset(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-chart-preset.xml"), false));
                chart.TitleTop.Font = new Font(chart.TitleTop.Font.FontFamily, 20);
                Paint(chart);

                Assert.Equal(20, ((SceneGraph) chart.Primitives).OfType<Text>().Single(t => t.GetTextString() == "Title").labelStyle.Font.Size);
            });
        }

        [Fact]
        public void AChartCollectionFindsItsItemsAsAList()
        {
            System.Collections.IList list = new Infragistics.UltraChart.Resources.Appearance.LineAppearanceCollection();
            object line = new Infragistics.UltraChart.Resources.Appearance.LineAppearance();
            list.Add(new Infragistics.UltraChart.Resources.Appearance.LineAppearance());
            list.Add(line);

            Assert.True(list.Contains(line));
            Assert.Equal(1, list.IndexOf(line));
        }

        [Fact]
        public void AChartSavedAsSvgWithAnUnderlinedStruckOutTitleIsWellFormed()
        {
            Chart(ChartType.ColumnChart, chart =>
            {
                chart.TitleTop.Text = "Title";
                chart.TitleTop.Font = new Font(chart.TitleTop.Font.FontFamily, 10, FontStyle.Underline | FontStyle.Strikeout);
                System.Xml.XmlDocument svg = new System.Xml.XmlDocument();
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    chart.SaveTo(stream, RenderingType.Svg);
                    stream.Position = 0;
                    svg.Load(stream);
                }

                System.Xml.XmlElement title = svg.GetElementsByTagName("text").Cast<System.Xml.XmlElement>().First(t => t.InnerText.Trim() == "Title");
                Assert.Equal("underline line-through", title.GetAttribute("text-decoration"));
            });
        }

        [Fact]
        public void AColourModelWithoutACustomPaletteClonesWithoutOne()
        {
            ColorAppearance colours = new ColorAppearance(null);
            colours.CustomPalette = null;

            Assert.Null(colours.Clone().CustomPalette);
        }

        [Fact]
        public void IncludingAColumnBeforeTheDataHasATableLeavesTheColumnsAsTheyAre()
        {
            DataAppearance data = new DataAppearance();

            data.IncludeColumn("Score", false);
            data.IncludeColumn("Score", true);
            data.IncludeColumn(new System.Data.DataColumn("Score"), true);
            Assert.False(data.IsColumnExcluded(0));
        }

        [Fact]
        public void ABarChartWithItsOwnSpacingOrNullHandlingIsSaved()
        {
            BarChartAppearance bar = new BarChartAppearance();
            bar.NullHandling = NullHandling.DontPlot;

            Assert.Equal(NullHandling.DontPlot, ((BarChart3DAppearance) bar).NullHandling);
            bar.ResetNullHandling();
            bar.SeriesSpacing = 5;
            Assert.True(((ChartTypeAppearance) bar).ShouldSerialize());
        }

        [Fact]
        public void ACloneOfACandleSeriesKeepsItsPointsLabelsAndItsSourceWhenTheOriginalIsRebound()
        {
            System.Data.DataTable first = new System.Data.DataTable(), second = new System.Data.DataTable();
            CandleSeries series = new CandleSeries();
            series.Data.DataSource = first;
            series.Points.Add(new CandleDataPoint(DateTime.Today, 1, 2, 3, 0, 10, "Monday", true));

            CandleSeries clone = series.Clone();
            series.DataBind(second, "Close", "Date", "High", "Low", "Open", "Volume");

            Assert.Same(first, clone.Data.DataSource);
            Assert.Equal("Monday", clone.Points[0].Label);
            Assert.True(clone.Points[0].Empty);
        }

        [Fact]
        public void TheChartRefusesToBeCreatedWithoutASavedLicenceKey()
        {
            Assert.Throws<LicenseException>(() => new UltraChart());
        }

        [Fact]
        public void AFourValueSeriesBoundWithoutAWColumnTakesAPointPerRow()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            foreach (string column in new[] { "X", "Y", "Z" })
                table.Columns.Add(column, typeof(double));
            table.Rows.Add(1.0, 2.0, 3.0);
            table.Rows.Add(4.0, 5.0, 6.0);
            FourDimensionalNumericSeries series = new FourDimensionalNumericSeries();

            series.DataBind(table, "X", "Y", "Z");

            Assert.Equal(2, series.Points.Count);
            FourDimensionalNumericDataPoint point = series.Points[1];
            Assert.Equal(new[] { 4.0, 5.0, 6.0, 0.0 }, new[] { point.ValueX, point.ValueY, point.ValueZ, point.ValueW });
        }

        [Fact]
        public void ATimeSeriesKeepsEachTimeExactlyMarksAMissingTimeEmptyAndPassesOverDeletedRows()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add("Time", typeof(DateTime));
            table.Columns.Add("Value", typeof(double));
            DateTime time = new DateTime(2020, 1, 2, 3, 4, 5, 678);
            table.Rows.Add(time, 1.0);
            table.Rows.Add(DBNull.Value, 2.0);
            table.Rows.Add(time.AddDays(1), 3.0);
            table.AcceptChanges();
            table.Rows[2].Delete();
            NumericTimeSeries series = new NumericTimeSeries();

            series.DataBind(table, "Time", "Value");

            Assert.Equal(2, series.Points.Count);
            Assert.Equal(time, series.Points[0].TimeValue);
            Assert.False(series.Points[0].Empty);
            Assert.True(series.Points[1].Empty);
        }

        [Fact]
        public void APaintElementWithoutAnImageWritesItselfAsXml()
        {
            XmlElement xml = new PaintElement(Color.Red).ToXml(new XmlDocument());

            Assert.Equal(Color.Red.ToString(), xml.GetAttribute("Fill"));
        }

        [Fact]
        public void EditingOneChartsLabelStylesLeavesTheNextChartsDefaultsAlone()
        {
            Color ganttColor = new GanttChartAppearance().OwnersLabelStyle.FontColor;
            Color pieColor = new PieLabelAppearance().FontColor;
            GanttChartAppearance gantt = new GanttChartAppearance();
            gantt.ResetOwnersLabelStyle();

            gantt.OwnersLabelStyle.FontColor = Color.Red;
            new PieLabelAppearance().FontColor = Color.Red;

            Assert.Equal(ganttColor, new GanttChartAppearance().OwnersLabelStyle.FontColor);
            Assert.Equal(pieColor, new PieLabelAppearance().FontColor);
        }
    }
}
