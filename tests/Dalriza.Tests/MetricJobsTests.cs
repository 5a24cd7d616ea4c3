using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.PTA;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // Jobs from the main window: the life plan window, the metrics window with its
    // metric form, and the results chart's licence check (what the chart draws: ChartTests).
    [Collection("LicenseManager.CurrentContext")]
    public class MetricJobsTests
    {
        static Project3 NewGoal(PlannerDatabase db, string name)
        {
            Project3 goal = new Project3(db);
            goal.Name = name;
            goal.ProjectType = ProjectGoalType.Goal;
            return goal;
        }

        static MetricTrackingEntry Track(MetricTask metric, int day, MetricTrackingEntryType type, double value)
        {
            MetricTrackingEntry entry = new MetricTrackingEntry(metric.Database);
            entry.MetricId = metric.MetricId;
            entry.EntryDateTime = new DateTime(2026, 3, day);
            entry.Type = type;
            entry.Value = value;
            return entry;
        }

        // The life plan window writes each result area with its mission and its goals.
        [Fact]
        public void TheLifePlanShowsEachResultAreaWithItsMissionAndGoals()
        {
            ViewContext context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            ResultArea area = new ResultArea(db);
            area.Name = "Health";
            area.MissionStatement = "Stay fit";
            NewGoal(db, "Run a marathon").ResultAreaId = (Guid) area.RecordId;
            Project3 project = new Project3(db);
            project.Name = "Buy shoes";
            project.ResultAreaId = (Guid) area.RecordId;
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoLifePlan);
                Control window = (Control) main.FindViewContainer((int) DocumentViewContainerId.LifePlan);
                string plan = Find<RichTextBox>(window).Text;
                Assert.Contains("Health", plan);
                Assert.Contains("Stay fit", plan);
                Assert.Contains("- Run a marathon", plan);
                Assert.DoesNotContain("Buy shoes", plan);
                main.Close(true);
            }
        }

        // A mission kept as rich text shows in the life plan as its text.
        [Fact]
        public void TheLifePlanShowsARichTextMissionAsText()
        {
            ViewContext context = new ViewContext();
            ResultArea area = new ResultArea(context.GetDatabase());
            area.MissionStatement = @"{\rtf1\ansi Serve the town\par}";
            Assert.Equal("  Serve the town", new DocumentView(context).BuildPlan().Split(new[] { System.Environment.NewLine }, StringSplitOptions.None)[1]);
        }

        // A result area and its mission saved while the life plan is open show in it.
        [Fact]
        public void AResultAreaSavedWhileTheLifePlanIsOpenShowsInIt()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoLifePlan);
                RichTextBox plan = Find<RichTextBox>((Control) main.FindViewContainer((int) DocumentViewContainerId.LifePlan));
                Run(main, Commands.FileNewResultArea);
                RecordDetailForm form = OpenForm<RecordDetailForm>();
                Field<TextBox>(Find<RiskDetailControl>(form), "nameEditor").Text = "Health";
                Find<RecordTextEditor>(form).Value = "Stay fit";
                Assert.True(form.SaveRecord());
                form.Close();
                Assert.Contains("Health", plan.Text);
                Assert.Contains("  Stay fit", plan.Text);
                main.Close(true);
            }
        }

        // Metric form 250 names its fields.
        [Fact]
        public void TheMetricFormNamesItsFields()
        {
            using (MainForm2 main = Show(new ViewContext()))
            {
                Run(main, Commands.FileNewMetric);
                DetailRecordForm form = OpenForm<DetailRecordForm>();
                MetricDetailForm page = Find<MetricDetailForm>(form);
                int labels = 0;
                foreach (Control control in page.Controls)
                    if (control is Label && control.Text.EndsWith(":"))
                        labels++;
                Assert.Equal(12, labels);
                form.Close();
                main.Close(true);
            }
        }

        // The tracking entry dialog (a new row of metric form 250's tracking grid) stays
        // open with a message on a value that is no number, and adds the entry for a number.
        [Fact]
        public void TheTrackingEntryDialogKeepsABadValueWithAMessage()
        {
            using (MainForm2 main = Show(new ViewContext()))
            {
                Run(main, Commands.FileNewMetric);
                DetailRecordForm form = OpenForm<DetailRecordForm>();
                MetricDetailForm page = Find<MetricDetailForm>(form);
                string warned = null;
                bool keptOpen = false;
                int step = 0;
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    MetricEntryDialog dialog = OpenForm<MetricEntryDialog>();
                    foreach (Form open in Application.OpenForms)
                        if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                        {
                            warned = ((Control) open).Text;
                            open.Close();
                            return;
                        }
                    if (dialog == null || !dialog.Visible || step == 2)
                        return;
                    keptOpen = step == 1;
                    Field<TextBox>(dialog, "valueTextBox").Text = step++ == 0 ? "abc" : "5";
                    dialog.BeginInvoke((MethodInvoker) Field<Button>(dialog, "okButton").PerformClick);
                };
                timer.Start();
                NoteItemView grid = Field<NoteItemView>(page, "trackingGrid");
                grid.CreateNewRecord();
                timer.Dispose();
                Assert.NotNull(warned);
                Assert.True(keptOpen);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(5d, ((MetricTrackingEntry) grid.GetRowRecord(grid.Rows[0])).Value);
                form.Close();
                main.Close(true);
            }
        }

        // A new metric from the command opens metric form 250 and is saved into the data;
        // its form shows the value its tracked entries reach, and so does the data file.
        [Fact]
        public void ANewMetricIsSavedAndItsTrackedEntriesSum()
        {
            string path = Path.Combine(Path.GetTempPath(), "MetricJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            Guid id;
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewMetric);
                DetailRecordForm form = OpenForm<DetailRecordForm>();
                Assert.True(form.SaveRecord());
                form.Close();
                id = (Guid) form.RecordId;
                MetricTask metric = MetricBase.FindMetric(db, id);
                Track(metric, 2, MetricTrackingEntryType.Cumulative, 3);
                Track(metric, 3, MetricTrackingEntryType.Cumulative, 4);

                ToolbarViewBase window = (ToolbarViewBase) main.FindViewContainer((int) DocumentViewContainerId.Metrics);
                RecordInformationForm opened = window.GetView().OpenRecordForm(metric, false);
                Assert.Equal("7", opened.Controls.Find("currentValueLabel", true)[0].Text);
                opened.Close();
                db.SaveAs(path);
                main.Close(true);
            }
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            Assert.Equal(7d, MetricBase.FindMetric(reopened, id).ComputeValue());
            File.Delete(path);
        }

        // The metrics window lists the metrics of the data.
        [Fact]
        public void TheMetricsWindowListsTheMetrics()
        {
            ViewContext context = new ViewContext();
            new MetricTask(context.GetDatabase()).Title = "Miles run";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoMetrics);
                Control window = (Control) main.FindViewContainer((int) DocumentViewContainerId.Metrics);
                Assert.Equal(1, Find<NoteItemView>(window).Rows.Count);
                main.Close(true);
            }
        }

        // A metric's form saved tells the open views (ChildView.ModelUpdated): the metrics
        // window's detail pane shows the entries tracked meanwhile.
        [Fact]
        public void SavingAMetricsFormShowsItsEntriesInTheMetricsWindowsPane()
        {
            ViewContext context = new ViewContext();
            MetricTask metric = new MetricTask(context.GetDatabase());
            metric.Title = "Miles run";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoMetrics);
                ToolbarViewBase window = (ToolbarViewBase) main.FindViewContainer((int) DocumentViewContainerId.Metrics);
                ListView entries = Find<ListView>(Find<DetailPanel>(window));
                RecordInformationForm form = window.GetView().OpenRecordForm(metric, false);
                Track(metric, 2, MetricTrackingEntryType.Cumulative, 3);
                Assert.True(form.SaveRecord());
                Assert.Equal(1, entries.Items.Count);
                ((Form) form).Close();
                main.Close(true);
            }
        }

        // A cumulative metric adds its entries up in the order they were tracked, a new total
        // starting the sum again from its value; a total metric stands at its latest entry.
        [Fact]
        public void ANewTotalEntryRestartsTheSumInDateOrder()
        {
            MetricTask metric = new MetricTask(new ViewContext().GetDatabase());
            Track(metric, 4, MetricTrackingEntryType.Cumulative, 2);
            Track(metric, 3, MetricTrackingEntryType.NewTotal, 10);
            Track(metric, 1, MetricTrackingEntryType.Cumulative, 5);
            Assert.Equal(12d, metric.ComputeValue());
            Assert.Equal(2d, MetricTask.GetCurrentValue(MetricType.Total, metric, null));
        }

        // An automatic contribution target grows by a share of the latest target tracked up to
        // the day, within the maximum.
        [Fact]
        public void AnAutomaticTargetGrowsFromTheLatestTargetWithinTheMaximum()
        {
            MetricTask metric = new MetricTask(new ViewContext().GetDatabase());
            MetricTrackingEntry entry = Track(metric, 2, MetricTrackingEntryType.Cumulative, 9);
            entry.Target = 10;
            System.Collections.ArrayList entries = new System.Collections.ArrayList { entry, Track(metric, 9, MetricTrackingEntryType.Cumulative, 1) };
            Func<double, double> target = max => MetricTask.GetContributionTarget(new DateTime(2026, 3, 5), metric.MetricId, MetricType.Cumulative, false, 0, false,
                DateTime.MinValue, DateTime.MaxValue, 0, MetricContributionTargetType.Automatic, 5, 0, 0, 0, 0, 0, 0, 0,
                MetricContributionTargetAutoIncreaseType.Percentage, 20, AutoContributionTargetIncreaseFrom.LastContributionTarget, 0, max, entries);
            Assert.Equal(12d, target(100));
            Assert.Equal(11d, target(11));
        }

        // A prorated total target is spread evenly over its period.
        [Fact]
        public void AProratedTotalTargetIsSpreadOverItsPeriod()
        {
            DateTime start = new DateTime(2026, 3, 1);
            double target = MetricTask.GetContributionTarget(start.AddDays(5), Guid.Empty, MetricType.Total, true, 100, true,
                start, start.AddDays(10), 10, MetricContributionTargetType.None, 0, 0, 0, 0, 0, 0, 0, 0,
                MetricContributionTargetAutoIncreaseType.None, 0, AutoContributionTargetIncreaseFrom.LastContributionTarget, 0, 0, null);
            Assert.Equal(50d, target);
        }

        // Without a licence key for the chart the results chart does not open.
        [Fact]
        public void WithoutALicenceKeyTheResultsChartDoesNotOpen()
        {
            using (MainForm2 main = Show(new ViewContext()))
            {
                Exception refused = Xunit.Record.Exception(() => Run(main, Commands.ToolsGoalProgress));
                Assert.IsType<LicenseException>(refused.InnerException ?? refused);
                Assert.Null(OpenForm<ResultsChartForm>());
                main.Close(true);
            }
        }
    }
}
