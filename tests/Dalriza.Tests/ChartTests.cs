using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.PTA;
using Dalriza.Command;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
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

        [Fact]
        public void TheChartRefusesToBeCreatedWithoutASavedLicenceKey()
        {
            Assert.Throws<LicenseException>(() => new UltraChart());
        }
    }
}
