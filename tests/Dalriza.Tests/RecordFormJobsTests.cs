using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // The project form (20) and the task form (120), opened from the main window: what their pages
    // take is kept in the record, shown again when the form opens again, and kept in the data file.
    public class RecordFormJobsTests
    {
        static PlannerDatabase SaveAndOpen(ViewContext context, string path)
        {
            context.GetDatabase().SaveAs(path);
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            return reopened;
        }

        [Fact]
        public void TheProjectFormKeepsNameDatesPriorityStatusAndDescription()
        {
            DateTime start = new DateTime(2026, 3, 2), finish = new DateTime(2026, 6, 30);
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                main.RouteCommand(new CommandArgs((long) Commands.FileNewProject), CommandHandleCode.Execute, null);
                RecordDetailForm4 form = OpenForm<RecordDetailForm4>();
                GeneralTab general = Find<GeneralTab>(form);
                Field<ComboBox>(general, "cboViewElement").Text = "Garden";
                Field<TextBox>(general, "priorityField").Text = "B2";
                Field<ChartSelectorCombo>(general, "statusField").SelectMatchingItem(ProjectStatus.InProgress, 0);
                Field<CheckBox>(general, "chkUseDates").Checked = true;
                Field<DateTimeInput>(general, "ximDateStart").SetDate(start, true);
                Field<DateTimeInput>(general, "ximDateFinish").SetDate(finish, true);
                Field<ActionTrackingBase>(Find<DetailTabJ>(form), "Desc").Text = "Beds and paths";
                Assert.True(form.SaveRecord());
                object id = form.RecordId;
                form.Close();

                RecordDetailForm4 again = new RecordDetailForm4(context, id, false);
                general = Find<GeneralTab>(again);
                Assert.Equal("Garden", again.GetTabTitle());
                Assert.Equal("B2", Field<TextBox>(general, "priorityField").Text);
                Assert.Equal(ProjectStatus.InProgress, Field<ChartSelectorCombo>(general, "statusField").GetSelectedValue());
                Assert.Equal(start, Field<DateTimeInput>(general, "ximDateStart").Value.Date);
                Assert.Equal(finish, Field<DateTimeInput>(general, "ximDateFinish").Value.Date);
                Assert.Equal("Beds and paths", Field<ActionTrackingBase>(Find<DetailTabJ>(again), "Desc").Text);
                again.Close();
                main.Close(true);
            }
        }

        [Fact]
        public void TheTaskFormKeepsNameDatesPriorityStatusProjectAndDescription()
        {
            string path = Path.Combine(Path.GetTempPath(), "RecordForm-" + Guid.NewGuid().ToString("N") + ".xml");
            DateTime start = new DateTime(2026, 4, 6), finish = new DateTime(2026, 4, 10);
            ViewContext context = new ViewContext();
            Project3 project = new Project3(context.GetDatabase());
            project.Name = "Garden";
            using (MainForm2 main = Show(context))
            {
                main.RouteCommand(new CommandArgs((long) Commands.FileNewTask), CommandHandleCode.Execute, null);
                RecordDetailForm3 form = OpenForm<RecordDetailForm3>();
                TaskDetailsPage general = Find<TaskDetailsPage>(form);
                Field<TextBox>(general, "nameBox").Text = "Dig the beds";
                Field<TextBox>(general, "priorityBox").Text = "A1";
                Field<ChartSelectorCombo>(general, "statusCombo").SelectMatchingItem(TaskStatus.InProgress, 0);
                general.GetType().GetField("projectId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(general, project.ProjectId);
                Field<ActionTrackingBase>(general, "descriptionBox").Text = "Two beds by the wall";
                TaskSchedulePage schedule = Find<TaskSchedulePage>(form);
                Field<DateTimeInput>(schedule, "targetStartPicker").SetDate(start, true);
                Field<DateTimeInput>(schedule, "targetEndPicker").SetDate(finish, true);
                Assert.True(form.SaveRecord());
                object id = form.RecordId;
                form.Close();

                RecordDetailForm3 again = new RecordDetailForm3(context, id, false);
                general = Find<TaskDetailsPage>(again);
                Assert.Equal("Dig the beds", again.GetTitle());
                Assert.Equal("A1", Field<TextBox>(general, "priorityBox").Text);
                Assert.Equal(TaskStatus.InProgress, Field<ChartSelectorCombo>(general, "statusCombo").GetSelectedValue());
                Assert.Equal("Garden", Field<TextBox>(general, "projectNameBox").Text);
                Assert.Equal("Two beds by the wall", Field<ActionTrackingBase>(general, "descriptionBox").Text);
                Assert.Equal(finish, Field<DateTimeInput>(Find<TaskSchedulePage>(again), "targetEndPicker").Value.Date);
                again.Close();

                TaskRecord saved = (TaskRecord) SaveAndOpen(context, path).TableOf(DataSetBase.RecordType.TasksTable).GetBaseRecordWithId(id);
                Assert.Equal(start, saved.TargetStartDate);
                Assert.Equal(project.ProjectId, saved.ProjectId);
                main.Close(true);
            }
            File.Delete(path);
        }

        // The schedule tab keeps % complete, completed date, costs, lead time and constraint
        // through Save, Open and the form opened again.
        [Fact]
        public void TheTaskFormsScheduleTabKeepsCompletionCostsLeadTimeAndConstraint()
        {
            string path = Path.Combine(Path.GetTempPath(), "RecordForm-" + Guid.NewGuid().ToString("N") + ".xml");
            DateTime done = new DateTime(2026, 4, 9), constraint = new DateTime(2026, 4, 7);
            string[] fields = { "percentCompleteField", "expectedCostLowField", "expectedCostHighField", "actualCostField", "leadTimeField" };
            string[] typed = { "25", "100", "250.50", "80", "3" };
            ViewContext context = new ViewContext();
            context.GetDataStore().SaveAs(path);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewTask);
                RecordDetailForm3 form = OpenForm<RecordDetailForm3>();
                Field<TextBox>(Find<TaskDetailsPage>(form), "nameBox").Text = "Write report";
                TaskSchedulePage schedule = Find<TaskSchedulePage>(form);
                for (int i = 0; i < fields.Length; i++)
                    Field<TextBox>(schedule, fields[i]).Text = typed[i];
                Field<DateTimeInput>(schedule, "completedPicker").SetDate(done, true);
                Field<ChartSelectorCombo>(schedule, "constraintTypeField").SelectMatchingItem(TaskConstraintType.MustStartOn, 0);
                Field<DateTimeInput>(schedule, "constraintDatePicker").SetDate(constraint, true);
                Assert.True(form.SaveRecord());
                object id = form.RecordId;
                form.Close();
                Run(main, Commands.FileSave);
                main.RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, path);

                RecordDetailForm3 again = new RecordDetailForm3(context, id, false);
                schedule = Find<TaskSchedulePage>(again);
                Assert.Equal(new[] { "25", 100m.ToString("C"), 250.50m.ToString("C"), 80m.ToString("C"), "3" },
                    Array.ConvertAll(fields, name => Field<TextBox>(schedule, name).Text));
                Assert.Equal(done, Field<DateTimeInput>(schedule, "completedPicker").Value.Date);
                Assert.Equal(TaskConstraintType.MustStartOn, Field<ChartSelectorCombo>(schedule, "constraintTypeField").GetSelectedValue());
                Assert.Equal(constraint, Field<DateTimeInput>(schedule, "constraintDatePicker").Value.Date);
                again.Close();
                main.Close(true);
            }
            File.Delete(path);
        }

        // The project form's Save wrote every box of its record back, so a rename made
        // in the Projects window while the form was open was lost; the form edits its record in its copy,
        // and Save brings back only the company typed in it.
        [Fact]
        public void TheProjectFormsSaveKeepsARenameMadeInTheProjectsWindow()
        {
            ViewContext context = new ViewContext();
            Project3 project = new Project3(context.GetDatabase());
            project.Name = "Beta Rollout";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoProjects);
                NoteItemView grid = ((RecordGridChildView) ((ToolbarHostForm2) main.FindViewContainer((int) DocumentViewContainerId.Projects)).GetHostedView()).GetGrid();
                grid.SelectRow(grid.Rows[0]);
                grid.SelectCurrentRows();
                RecordDetailForm4 form = OpenForm<RecordDetailForm4>();
                grid.ActiveCell = grid.Rows[0].Cells["Name"];
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "Beta Rollout v2";
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                Field<TextBox>(Find<DetailTabJ>(form), "txtCompany").Text = "Gamma Ltd";
                Assert.True(form.SaveRecord());
                form.Close();
                Assert.Equal(new[] { "Beta Rollout v2", "Gamma Ltd" }, new[] { project.Name, project.Company });
                main.Close(true);
            }
        }

        // A risk opened by a double-click on the project form's Risks tab: its dialog's OK left the
        // pointer over the grid's empty area, where the double-click then also added an empty risk,
        // which Save put into the data; the grid now takes the place where the double-click was.
        [Fact]
        public void OkOnARiskOpenedFromTheProjectFormAddsNoEmptyRisk()
        {
            ViewContext context = new ViewContext();
            Project3 project = new Project3(context.GetDatabase());
            project.Name = "Beta Rollout";
            Risk risk = new Risk(context.GetDatabase());
            risk.ProjectId = (Guid) project.RecordId;
            risk.Title = "Delay";
            using (MainForm2 main = Show(context))
            {
                RecordDetailForm4 form = new RecordDetailForm4(context, project.RecordId, false);
                form.Show();
                Application.DoEvents();
                NoteItemView grid = Field<NoteItemView>(Find<ItemGridPage>(form), "m_oitemGrid");
                System.Drawing.Rectangle row = grid.GetRowDisplayRectangle(0, true);
                Cursor.Position = grid.PointToScreen(new System.Drawing.Point(row.Left + row.Width / 2, row.Top + row.Height / 2));
                using (Timer ok = new Timer { Interval = 50 })
                {
                    ok.Tick += delegate
                    {
                        RiskEditForm dialog = OpenForm<RiskEditForm>();
                        if (dialog == null || !dialog.Visible)
                            return;
                        ok.Stop();
                        Cursor.Position = grid.PointToScreen(new System.Drawing.Point(row.Left + row.Width / 2, grid.Height - 10));
                        dialog.DialogResult = DialogResult.OK;
                    };
                    ok.Start();
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                }
                Assert.True(form.SaveRecord());
                form.Close();
                Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.ProjectRisksTable).Select(null));
                main.Close(true);
            }
        }

        // A task form left open across File > Open or New saved its edit into the
        // data replaced, so neither file got it; the forms now close before the data changes.
        [Fact]
        public void FileOpenAndNewCloseTheOpenTaskForm()
        {
            string path = Path.Combine(Path.GetTempPath(), "RecordForm-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Alpha";
            context.GetDataStore().SaveAs(path);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoTasks);
                foreach (bool open in new[] { true, false })
                {
                    NoteItemView grid = ((MainToolbarForm) main.FindViewContainer((int) DocumentViewContainerId.Tasks)).GetChildView().GetGrid();
                    grid.SelectRow(grid.Rows[0]);
                    grid.SelectCurrentRows();
                    Form form = (Form) (object) context.FindOpenForm(120, task.TaskId);
                    if (open)
                        main.RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, path);
                    else
                        Run(main, Commands.FileNew);
                    Assert.True(form.IsDisposed);
                }
                main.Close(true);
            }
            File.Delete(path);
        }

        // A goal's progress report (the notes of Goal Progress) is word processor XML: the goal's
        // title and a note keep their & and < as text there.
        [Fact]
        public void TheGoalProgressReportKeepsAmpersandsAndAngleBracketsAsText()
        {
            PlannerDatabase db = new ViewContext().GetDatabase();
            Project3 project = new Project3(db);
            project.Name = "R&D";
            project.ProjectType = ProjectGoalType.Goal;
            ProjectGoal goal = project.GetGoalRecord(true);
            GoalProgressEntry entry = new GoalProgressEntry(db);
            entry.Date = DateTime.Today;
            entry.Score = 3;
            entry.Text = "Beds & paths <done>";
            goal.ProgressEntries.AddRecord(entry);
            System.Text.StringBuilder report = new System.Text.StringBuilder();
            goal.AppendProgressReport(report);
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml("<w:body xmlns:w=\"http://schemas.microsoft.com/office/word/2003/wordml\">" + report + "</w:body>");
            Assert.StartsWith("R&D", document.DocumentElement.InnerText);
            Assert.Contains("Beds & paths <done>", document.DocumentElement.InnerText);
        }
    }
}
