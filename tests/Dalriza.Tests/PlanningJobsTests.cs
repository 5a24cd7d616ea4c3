using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // The planning jobs of the main window: the master outline, projects, tasks, quick task entry
    // and the task chooser.
    [Collection("LicenseManager.CurrentContext")]
    public class PlanningJobsTests
    {
        // A licence context of the test's own that holds a saved key for the dock manager.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(UltraDockManager) ? "test-key" : null;
            }
        }

        // Runs the body with a dock manager licence on a single-threaded apartment thread, as Main does.
        static void RunKeyed(Action body)
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            Exception failure = null;
            var thread = new System.Threading.Thread(() => { try { body(); } catch (Exception e) { failure = e; } });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            LicenseManager.CurrentContext = old;
            if (failure != null)
                throw new Exception(failure.ToString(), failure);
        }

        // Shows the main window over a new data file, runs the body on it and closes it.
        static void RunMain(Action<ViewContext, MainForm2> body)
        {
            RunKeyed(() =>
            {
                var context = new ViewContext();
                using (var form = new MainForm2(context))
                {
                    form.WindowState = FormWindowState.Normal;
                    form.Show();
                    Application.DoEvents();
                    body(context, form);
                    form.Close(true);
                }
            });
        }

        static Form Open(MainForm2 form, Commands command)
        {
            form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null);
            Application.DoEvents();
            return form.FindViewContainer((int) MainForm2.GetViewContainerId(command));
        }

        static TaskRecord NewTask(PlannerDatabase db, string name, string priority, Guid projectId)
        {
            var task = new TaskRecord(db);
            task.BeginEdit();
            task.Name = name;
            task.Priority = RecordBase.ParsePriority(priority);
            if (projectId != Guid.Empty)
                task.ProjectId = projectId;
            task.EndEdit(true);
            return task;
        }

        static UltraGridRow RowOf(NoteItemView grid, Guid id)
        {
            return grid.FindRow((object) id, grid.Rows, true);
        }

        static ArrayList Listed(ScheduleModel model)
        {
            model.SetSaveState(true);
            var ids = new ArrayList();
            foreach (TaskChooserEntry entry in model.CreateView())
                ids.Add(entry.Id);
            return ids;
        }

        // Master outline.

        [Fact]
        public void ATaskAddedInAProjectShowsUnderItInTheMasterOutline()
        {
            RunMain((context, form) =>
            {
                var outline = (ObjectFinderContainer) Open(form, Commands.ViewGotoMasterOutline);
                PlannerDatabase db = context.GetDatabase();
                var project = new Project3(db);
                project.Name = "House";
                TaskRecord task = NewTask(db, "Paint the door", "A", project.ProjectId);
                Application.DoEvents();

                RecordNode node = outline.FinderView().Outline.FindFirstNodeForRecord(task.TaskId);
                Assert.Equal((object) project.ProjectId, node.Parent.Record.GetRecord().RecordId);
                Assert.True(outline.ShowFindObject(task));
            });
        }

        static bool Route(MainForm2 form, Commands command)
        {
            bool handled = form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null);
            Application.DoEvents();
            return handled;
        }

        [Fact]
        public void ViewTasksFromTheOutlineShowsTheTaskInTheTasksWindow()
        {
            RunMain((context, form) =>
            {
                TaskListView view = ((ObjectFinderContainer) Open(form, Commands.ViewGotoMasterOutline)).FinderView();
                TaskRecord task = NewTask(context.GetDatabase(), "Call the plumber", "B", Guid.Empty);
                Application.DoEvents();
                view.Grid.ActiveRow = RowOf(view.Grid, task.TaskId);

                Route(form, Commands.OutlineActionsViewTasks);

                var tasks = (MainToolbarForm) form.ActiveMdiChild;
                TaskRecord shown = (TaskRecord) tasks.GetChildView().GetGrid().SelectedRows[0].DataBoundItem;
                Assert.Equal(task.TaskId, shown.TaskId);
            });
        }

        [Fact]
        public void AnOutlineCommandGoesOnlyToTheActiveWindow()
        {
            RunMain((context, form) =>
            {
                TaskListView view = ((ObjectFinderContainer) Open(form, Commands.ViewGotoMasterOutline)).FinderView();
                PlannerDatabase db = context.GetDatabase();
                var project = new Project3(db);
                NewTask(db, "Buy paint", "A", project.ProjectId);
                TaskRecord second = NewTask(db, "Paint the door", "A", project.ProjectId);
                Application.DoEvents();
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);

                Open(form, Commands.ViewGotoTasks);
                Assert.False(Route(form, Commands.ActionsIndent));
                Assert.Equal(Guid.Empty, second.ParentTaskId);
            });
        }

        // Projects.

        [Fact]
        public void ANewProjectShowsInTheProjectsWindow()
        {
            RunMain((context, form) =>
            {
                var window = (ToolbarHostForm2) Open(form, Commands.ViewGotoProjects);
                var project = new Project3(context.GetDatabase());
                project.Name = "Garden";
                Application.DoEvents();

                form.ShowProjectItem(project.ProjectId);
                DataGridView grid = window.GetHostedView().GetGrid();
                Assert.Equal(project.ProjectId, ((Project3) grid.SelectedRows[0].DataBoundItem).ProjectId);
            });
        }

        [Fact]
        public void TheProjectFormOpensOnceForAProject()
        {
            RunMain((context, form) =>
            {
                var project = new Project3(context.GetDatabase());
                project.Name = "Garden";
                form.OpenFindObject(null, project);
                RecordInformationForm opened = context.FindOpenForm(20, project.ProjectId);
                Assert.IsType<RecordDetailForm4>(opened);
                form.OpenFindObject(null, project);
                Assert.Same(opened, context.FindOpenForm(20, project.ProjectId));
                opened.Close();
                opened.Dispose();
            });
        }

        // Tasks.

        [Fact]
        public void CompletingATaskInTheOutlineMarksItDoneInTheTasksList()
        {
            RunMain((context, form) =>
            {
                TaskListView outline = ((ObjectFinderContainer) Open(form, Commands.ViewGotoMasterOutline)).FinderView();
                var tasks = (MainToolbarForm) Open(form, Commands.ViewGotoTasks);
                TaskRecord task = NewTask(context.GetDatabase(), "Call the plumber", "B", Guid.Empty);
                Application.DoEvents();

                RowOf(outline.Grid, task.TaskId).Cells["Complete"].Value = true;
                Application.DoEvents();

                form.ShowTaskItemById(task.TaskId);
                TaskRecord shown = (TaskRecord) tasks.GetChildView().GetGrid().SelectedRows[0].DataBoundItem;
                Assert.True(shown.IsCompleted);
                Assert.Equal(Dalriza.Achieve.PTA.TaskStatus.Completed, task.Status);
            });
        }

        [Fact]
        public void TheTaskFormOpensFromTheOutlineOverTheTask()
        {
            RunMain((context, form) =>
            {
                TaskListView outline = ((ObjectFinderContainer) Open(form, Commands.ViewGotoMasterOutline)).FinderView();
                TaskRecord task = NewTask(context.GetDatabase(), "Call the plumber", "B", Guid.Empty);
                Application.DoEvents();

                RecordInformationForm opened = outline.OpenRecordForm(outline.Outline.FindFirstNodeForRecord(task.TaskId).Record, false);
                Assert.IsType<RecordDetailForm3>(opened);
                Assert.Equal((object) task.TaskId, opened.Record.RecordId);
                opened.Close();
                opened.Dispose();
            });
        }

        [Fact]
        public void ClearingTheCompletionReopensTheTask()
        {
            var db = new PlannerDatabase();
            db.New();
            TaskRecord task = NewTask(db, "Call the plumber", "B", Guid.Empty);
            task.CompletionBox = true;
            Assert.True(task.HasCompletedDate);

            task.CompletionBox = false;

            Assert.False(task.IsCompleted);
            Assert.NotEqual(Dalriza.Achieve.PTA.TaskStatus.Completed, task.Status);
            Assert.Equal(0, task.PercentCompleted);
            Assert.False(task.HasCompletedDate);
        }

        // Quick task entry.

        static OptionsForm2 OpenQuickEntry(MainForm2 form, string text, bool oneTaskALine)
        {
            form.RouteCommand(new CommandArgs((long) Commands.ToolsQuickTaskEntry), CommandHandleCode.Execute, null);
            OptionsForm2 entry = null;
            foreach (Form open in Application.OpenForms)
                entry = open as OptionsForm2 ?? entry;
            Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(entry, "firstCheckBox").Checked = oneTaskALine;
            Field<TextBox>(entry, "bodyTextBox").Text = text;
            return entry;
        }

        static DataRow[] TasksNamed(ViewContext context, string name)
        {
            return context.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable).DataTable.Select("Name = '" + name + "'");
        }

        [Fact]
        public void QuickTaskEntryAddsATaskToTheTasksList()
        {
            RunMain((context, form) =>
            {
                using (OptionsForm2 entry = OpenQuickEntry(form, "Buy paint", true))
                {
                    Field<TextBox>(entry, "firstFieldTextBox").Text = "A2";
                    Field<Infragistics.Win.Misc.UltraButton>(entry, "acceptButton").PerformClick();

                    DataRow[] tasks = TasksNamed(context, "Buy paint");
                    Assert.Single(tasks);
                    Assert.Equal(RecordBase.ParsePriority("A2"), tasks[0]["Priority"]);
                    Assert.Equal(string.Empty, Field<TextBox>(entry, "bodyTextBox").Text);
                }
            });
        }

        [Fact]
        public void QuickEntryMakesOneTaskALineOnlyWhenSoChecked()
        {
            RunMain((context, form) =>
            {
                using (OptionsForm2 entry = OpenQuickEntry(form, "Sand\r\n\r\nVarnish", true))
                    Field<Infragistics.Win.Misc.UltraButton>(entry, "acceptButton").PerformClick();
                using (OptionsForm2 entry = OpenQuickEntry(form, "Oil\r\nWax", false))
                    Field<Infragistics.Win.Misc.UltraButton>(entry, "acceptButton").PerformClick();

                Assert.Single(TasksNamed(context, "Sand"));
                Assert.Single(TasksNamed(context, "Varnish"));
                Assert.Single(TasksNamed(context, "Oil\r\nWax"));
            });
        }

        // Task chooser.

        [Fact]
        public void TheTaskChooserRanksTheOpenTasksByTheirWeights()
        {
            RunMain((context, form) =>
            {
                var chooser = (DockedToolbarForm) Open(form, Commands.ViewGotoTaskChooser);
                PlannerDatabase db = context.GetDatabase();
                TaskRecord low = NewTask(db, "Sort the mail", "C", Guid.Empty);
                TaskRecord high = NewTask(db, "File the taxes", "A", Guid.Empty);
                TaskRecord done = NewTask(db, "Done already", "A", Guid.Empty);
                done.CompletionBox = true;

                ArrayList listed = Listed(((TaskChooserView) chooser.GetView()).GetViewState());
                Assert.Equal(new object[] { high.TaskId, low.TaskId }, listed.ToArray());
            });
        }

        // A task saved while the chooser is open is listed there at once, in its score order.
        [Fact]
        public void ATaskSavedWhileTheChooserIsOpenIsListedThereInItsScoreOrder()
        {
            RunMain((context, form) =>
            {
                TaskRecord low = NewTask(context.GetDatabase(), "Sort the mail", "C", Guid.Empty);
                var chooser = (DockedToolbarForm) Open(form, Commands.ViewGotoTaskChooser);
                Route(form, Commands.FileNewTask);
                RecordDetailForm3 edit = OpenForm<RecordDetailForm3>();
                Field<TextBox>(Find<TaskDetailsPage>(edit), "nameBox").Text = "File the taxes";
                Field<TextBox>(Find<TaskDetailsPage>(edit), "priorityBox").Text = "A";
                Assert.True(edit.SaveRecord());
                object high = edit.RecordId;
                edit.Close();
                Application.DoEvents();

                var listed = new ArrayList();
                foreach (UltraGridRow row in Field<NoteItemView>((Control) chooser.GetView(), "mTaskGrid").Rows)
                    listed.Add(((TaskChooserEntry) row.ListObject).Id);
                Assert.Equal(new[] { high, low.TaskId }, listed.ToArray());
            });
        }

        // A task added by quick task entry while the chooser is open is listed there at once, in its score order.
        [Fact]
        public void ATaskAddedByQuickEntryWhileTheChooserIsOpenIsListedThereInItsScoreOrder()
        {
            RunMain((context, form) =>
            {
                TaskRecord low = NewTask(context.GetDatabase(), "Sort the mail", "C", Guid.Empty);
                var chooser = (DockedToolbarForm) Open(form, Commands.ViewGotoTaskChooser);
                using (OptionsForm2 entry = OpenQuickEntry(form, "File the taxes", true))
                {
                    Field<TextBox>(entry, "firstFieldTextBox").Text = "A";
                    Field<Infragistics.Win.Misc.UltraButton>(entry, "acceptButton").PerformClick();
                }
                Application.DoEvents();

                var listed = new ArrayList();
                foreach (UltraGridRow row in Field<NoteItemView>((Control) chooser.GetView(), "mTaskGrid").Rows)
                    listed.Add(((TaskChooserEntry) row.ListObject).Id);
                Assert.Equal(new object[] { TasksNamed(context, "File the taxes")[0]["TaskId"], low.TaskId }, listed.ToArray());
            });
        }

        // The chooser's grid fills its window under the filter bar (its designer left it at its drop size).
        [Fact]
        public void TheTaskChooserGridFillsItsWindowUnderTheFilterBar()
        {
            RunMain((context, form) =>
            {
                NewTask(context.GetDatabase(), "File the taxes", "A", Guid.Empty);
                var view = (Control) ((DockedToolbarForm) Open(form, Commands.ViewGotoTaskChooser)).GetView();
                int top = Field<Panel>(view, "mCueHolderPanel").Bottom;
                var filled = new System.Drawing.Rectangle(0, top, view.ClientSize.Width, view.ClientSize.Height - top);
                Assert.Equal(filled, Field<NoteItemView>(view, "mTaskGrid").Bounds);
            });
        }

        [Fact]
        public void TheChooserLeavesOutTasksOfAStatusSwitchedOffInItsSettings()
        {
            var context = new ViewContext();
            var model = new ScheduleModel(context, new FilterSettings());
            TaskRecord waiting = NewTask(context.GetDatabase(), "Hear from the bank", "A", Guid.Empty);
            waiting.Status = Dalriza.Achieve.PTA.TaskStatus.Waiting;
            Assert.Contains((object) waiting.TaskId, Listed(model).ToArray());

            using (var settings = new FilterSettingsForm())
            {
                settings.LoadFilter(0, context, model.Options, true);
                Field<CheckBox>(settings, "filterCheckBox12").Checked = false;
                settings.SaveFilter(model.Options);
            }
            model.RebuildEntries();

            Assert.DoesNotContain((object) waiting.TaskId, Listed(model).ToArray());
        }

        // Options > Calendar: a stored start day 6 shows as the list's last day, Saturday, and the
        // last day is saved as 6 (DayOfWeek.Saturday), not past the week's days.
        [Fact]
        public void TheCalendarStartDayListShowsAndSavesSaturdayAsSix()
        {
            RunMain((context, form) =>
            {
                object settings = typeof(ViewContext).GetProperty("Options", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(context);
                PropertyInfo startDay = settings.GetType().GetProperty("CalendarStartDay");
                startDay.SetValue(settings, (int) DayOfWeek.Saturday);
                object shown = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        OptionsForm options = OpenForm<OptionsForm>();
                        if (options == null || !options.Visible)
                            return;
                        timer.Stop();
                        var days = Field<ChartSelectorCombo>(options, "calendarStartDayEditor");
                        shown = days.GetSelectedValue();
                        days.SelectedIndex = days.Items.Count - 1;
                        Field<Button>(options, "UltraOKButton").PerformClick();
                    };
                    timer.Start();
                    Route(form, Commands.ToolsOptions);
                }
                Assert.Equal((object) (int) DayOfWeek.Saturday, shown);
                Assert.Equal((int) DayOfWeek.Saturday, startDay.GetValue(settings));
            });
        }

        // Enter in quick entry's priority box runs Add once: an effort it cannot read is warned of once.
        [Fact]
        public void EnterInQuickEntryOutsideTheTextRunsAddOnce()
        {
            RunMain((context, form) =>
            {
                using (OptionsForm2 entry = OpenQuickEntry(form, "Paint fence", true))
                {
                    Field<TextBox>(entry, "secondFieldTextBox").Text = "2h";
                    TextBox priority = Field<TextBox>(entry, "firstFieldTextBox");
                    entry.ActiveControl = priority;
                    var warnings = new ArrayList();
                    using (var timer = new Timer { Interval = 50 })
                    {
                        timer.Tick += delegate
                        {
                            foreach (Form open in Application.OpenForms)
                                if (open.GetType().Name == "MessageBoxForm" && open.Visible && !warnings.Contains(open))
                                {
                                    warnings.Add(open);
                                    open.DialogResult = DialogResult.OK;
                                    return;
                                }
                        };
                        timer.Start();
                        typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(priority, new object[] { Keys.Return });
                    }
                    Assert.Single(warnings);
                }
            });
        }
    }
}
