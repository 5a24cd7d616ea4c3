using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // The grids of the windows and form pages show their records with readable
    // columns, take new ones and follow changes.
    [Collection("LicenseManager.CurrentContext")]
    public class GridJobsTests
    {
        // The empty phone grid of the contact form (a contact's child collection) takes a
        // new row on Insert, and the phone is saved with the data file.
        [Fact]
        public void AnInsertOnTheContactFormsPhoneGridAddsAPhoneThatIsSaved()
        {
            string path = Path.Combine(Path.GetTempPath(), "GridJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewContact);
                ContactForm form = null;
                foreach (Form open in Application.OpenForms)
                    form = open as ContactForm ?? form;
                NoteItemView phones = Field<NoteItemView>(Find<ContactDetailPage>(form), "_ultImports");
                Assert.Equal(0, phones.Rows.Count);
                phones.Focus();
                phones.CreateNewRecord();
                Application.DoEvents();
                Assert.Equal(1, phones.Rows.Count);
                Assert.True(form.SaveRecord());
                Guid contactId = (Guid) form.RecordId;
                form.Close();
                context.GetDatabase().SaveAs(path);
                main.Close(true);
                PlannerDatabase reopened = new PlannerDatabase();
                reopened.Open(path);
                Contact contact = (Contact) reopened.TableOf(DataSetBase.RecordType.ContactsTable)[contactId];
                Assert.Equal(1, contact.PhoneNumbers.Count);
                File.Delete(path);
            }
        }

        // The tasks window's grid is the program's record grid: a new task shows at once,
        // takes its priority's colour, print preview finds the grid, and opening the row opens
        // task form 120.
        [Fact]
        public void TheTasksWindowListsANewTaskColoursItPrintsItAndOpensItsForm()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoTasks);
                MainToolbarForm window = (MainToolbarForm) main.FindViewContainer((int) DocumentViewContainerId.Tasks);
                NoteItemView grid = window.GetChildView().GetGrid();
                TaskRecord task = new TaskRecord(context.GetDatabase());
                task.BeginEdit();
                task.Name = "Write report";
                task.Priority = RecordBase.ParsePriority("A");
                task.EndEdit(true);
                Application.DoEvents();
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Name", grid.DisplayLayout.Bands[0].Columns["Name"].Header.Caption);
                Assert.True(grid.DisplayLayout.Bands[0].Columns["RecordId"].Hidden);
                grid.RefreshRows(false);
                Assert.Equal(context.GetHighPriorityColor(), grid.Rows[0].CellAppearance.ForeColor);
                Assert.Same(grid, main.FindActiveGrid());
                grid.SelectRow(grid.Rows[0]);
                grid.SelectCurrentRows();
                RecordInformationForm opened = context.FindOpenForm(120, task.TaskId);
                Assert.IsType<RecordDetailForm3>(opened);
                opened.Close();
                main.Close(true);
            }
        }

        // A task's priority saved in its form colours its row in the tasks window
        // at once, for a new task and for a priority changed later.
        [Fact]
        public void APrioritySavedInTheTaskFormColoursTheTasksRowAtOnce()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoTasks);
                NoteItemView grid = ((MainToolbarForm) main.FindViewContainer((int) DocumentViewContainerId.Tasks)).GetChildView().GetGrid();
                Run(main, Commands.FileNewTask);
                foreach (string priority in new[] { "A", "D" })
                {
                    if (priority == "D")
                    {
                        grid.SelectRow(grid.Rows[0]);
                        grid.SelectCurrentRows();
                    }
                    RecordDetailForm3 form = OpenForm<RecordDetailForm3>();
                    Field<TextBox>(Find<TaskDetailsPage>(form), "priorityBox").Text = priority;
                    Assert.True(form.SaveRecord());
                    form.Close();
                    Application.DoEvents();
                    Assert.Equal(priority == "A" ? context.GetHighPriorityColor() : context.GetBelowNormalPriorityColor(), grid.Rows[0].CellAppearance.ForeColor);
                }
                main.Close(true);
            }
        }

        // The tasks window prints its columns at a readable width, the columns that
        // do not fit the page's width on further pages (squeezed into one page, the names were unreadable).
        [Fact]
        public void ThePrintPreviewOfTheTasksWindowCarriesTheColumnsThatDoNotFitToFurtherPages()
        {
            ViewContext context = new ViewContext();
            new TaskRecord(context.GetDatabase()).Name = "Garden fence repair";
            new TaskRecord(context.GetDatabase()).Name = "Kitchen paint order";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoTasks);
                int pages = -1;
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Form preview = OpenForm<Form>();
                    if (preview == null || preview.Text != "Print Preview" || !preview.Visible)
                        return;
                    timer.Stop();
                    pages = Find<FlowLayoutPanel>(preview).Controls.Count;
                    preview.Close();
                };
                timer.Start();
                Run(main, Commands.FilePrintPreview);
                timer.Dispose();
                Assert.True(pages > 1);
                main.Close(true);
            }
        }

        static NoteItemView WindowGrid(MainForm2 main, Commands command, DocumentViewContainerId id)
        {
            Run(main, command);
            ToolbarViewBase window = (ToolbarViewBase) main.FindViewContainer((int) id);
            return Find<NoteItemView>((Control) window.GetView());
        }

        // A note added from File > New while the notes window is open shows there at once.
        [Fact]
        public void ANoteAddedFromFileNewShowsInTheOpenNotesWindow()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                NoteItemView notes = WindowGrid(main, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.Equal(0, notes.Rows.Count);
                Run(main, Commands.FileNewNote);
                Assert.Equal(1, notes.Rows.Count);
                main.Close(true);
            }
        }

        // The result areas, wishes, goals and time charts windows list their records, and
        // opening a time chart's row opens form 170.
        [Fact]
        public void TheResultAreaWishGoalAndTimeChartWindowsListTheirRecords()
        {
            ViewContext context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            ResultArea area = new ResultArea(db);
            area.Name = "Health";
            new ResultAreaWish(db).ResultAreaId = (Guid) area.RecordId;
            Project3 goal = new Project3(db);
            goal.ProjectType = Dalriza.Achieve.PTA.ProjectGoalType.Goal;
            new Project3(db).Name = "Not a goal";
            TimeChartEntry chart = new TimeChartEntry(db);
            using (MainForm2 main = Show(context))
            {
                Assert.Equal(1, WindowGrid(main, Commands.ViewGotoResultAreas, DocumentViewContainerId.ResultAreas).Rows.Count);
                Assert.Equal(1, WindowGrid(main, Commands.ViewGotoWishList, DocumentViewContainerId.WishList).Rows.Count);
                NoteItemView goals = WindowGrid(main, Commands.ViewGotoGoals, DocumentViewContainerId.Goals);
                Assert.Equal(1, goals.Rows.Count);
                Assert.Equal(goal.RecordId, goals.GetRowRecord(goals.Rows[0]).RecordId);
                NoteItemView charts = WindowGrid(main, Commands.ViewGotoTimeCharts, DocumentViewContainerId.TimeCharts);
                Assert.Equal(1, charts.Rows.Count);
                charts.SelectRow(charts.Rows[0]);
                charts.SelectCurrentRows();
                RecordInformationForm opened = context.FindOpenForm(170, chart.RecordId);
                Assert.IsType<RecordTabbedForm>(opened);
                opened.Close();
                main.Close(true);
            }
        }

        // The runtime's grid makes a cell of its first column by index current and scrolls to it,
        // though the view shows that column last: a window opens on the first column it shows.
        [Fact]
        public void TheGoalsWindowOpensOnTheFirstColumnItShows()
        {
            ViewContext context = new ViewContext();
            new Project3(context.GetDatabase()).ProjectType = Dalriza.Achieve.PTA.ProjectGoalType.Goal;
            using (MainForm2 main = Show(context))
            {
                NoteItemView goals = WindowGrid(main, Commands.ViewGotoGoals, DocumentViewContainerId.Goals);
                Application.DoEvents();
                Assert.Equal(0, goals.HorizontalScrollingOffset);
                Assert.Equal("Name", goals.CurrentCell.OwningColumn.DataPropertyName);
                main.Close(true);
            }
        }

        // The goals window's grid shows its column headers, as the other windows' grids do (its
        // designer turns on row numbers there, not a hiding of the headers).
        [Fact]
        public void TheGoalsWindowsGridShowsItsColumnHeaders()
        {
            ViewContext context = new ViewContext();
            new Project3(context.GetDatabase()).ProjectType = Dalriza.Achieve.PTA.ProjectGoalType.Goal;
            using (MainForm2 main = Show(context))
            {
                NoteItemView goals = WindowGrid(main, Commands.ViewGotoGoals, DocumentViewContainerId.Goals);
                Assert.True(goals.ColumnHeadersVisible);
                Assert.NotEmpty(goals.CurrentCell.OwningColumn.HeaderText);
                main.Close(true);
            }
        }

        // File > New > Task with the tasks window open: the runtime's grid selects and scrolls to
        // its first column by index for the new row; the row shows on the first column it shows,
        // which is the current, selected cell and the first in its row.
        [Fact]
        public void ANewTaskShowsInTheTasksWindowOnTheFirstColumnItShows()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoTasks);
                MainToolbarForm window = (MainToolbarForm) main.FindViewContainer((int) DocumentViewContainerId.Tasks);
                NoteItemView grid = window.GetChildView().GetGrid();
                Run(main, Commands.FileNewTask);
                RecordDetailForm3 form = null;
                foreach (Form open in Application.OpenForms)
                    form = open as RecordDetailForm3 ?? form;
                Assert.True(form.SaveRecord());
                form.Close();
                Application.DoEvents();
                Assert.Equal("Name", grid.CurrentCell.OwningColumn.DataPropertyName);
                Assert.True(grid.CurrentCell.Selected);
                Assert.Equal(0, grid.HorizontalScrollingOffset);
                Assert.True((grid.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.CellFirst) != 0);
                main.Close(true);
            }
        }

        // File > Open opens the projects and tasks windows again on the data read (their grids bound
        // before they are shown): maximized, they show their first column, Name, not their last.
        [Fact]
        public void TheProjectsAndTasksWindowsOfAnOpenedFileShowTheirFirstColumn()
        {
            string path = Path.Combine(Path.GetTempPath(), "GridJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            new Project3(context.GetDatabase()).Name = "Garden";
            new TaskRecord(context.GetDatabase()).Name = "Write report";
            context.GetDataStore().SaveAs(path);
            using (MainForm2 main = Show(context))
            {
                main.RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, path);
                Run(main, Commands.WindowToggleMaximize);
                ToolbarHostForm2 projects = (ToolbarHostForm2) main.FindViewContainer((int) DocumentViewContainerId.Projects);
                MainToolbarForm tasks = (MainToolbarForm) main.FindViewContainer((int) DocumentViewContainerId.Tasks);
                foreach (NoteItemView grid in new[] { ((RecordGridChildView) projects.GetHostedView()).GetGrid(), tasks.GetChildView().GetGrid() })
                {
                    Assert.Equal(0, grid.HorizontalScrollingOffset);
                    Assert.Equal("Name", grid.CurrentCell.OwningColumn.DataPropertyName);
                }
                main.Close(true);
            }
            File.Delete(path);
        }

        // Ctrl+End in the tasks window goes to the last column the grid shows, and Ctrl+Home back
        // to the first.
        [Fact]
        public void CtrlEndAndCtrlHomeInTheTasksWindowGoToTheLastAndFirstColumnsShown()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoTasks);
                MainToolbarForm window = (MainToolbarForm) main.FindViewContainer((int) DocumentViewContainerId.Tasks);
                NoteItemView grid = window.GetChildView().GetGrid();
                TaskRecord task = new TaskRecord(context.GetDatabase());
                task.BeginEdit();
                task.Name = "Write report";
                task.EndEdit(true);
                Application.DoEvents();
                grid.ActiveRow = grid.Rows[0];
                KeyDown(grid, Keys.Control | Keys.End);
                DataGridViewColumn last = null;
                foreach (DataGridViewColumn c in grid.Columns)
                    if (c.Visible && (last == null || c.DisplayIndex > last.DisplayIndex))
                        last = c;
                Assert.Same(last, grid.CurrentCell.OwningColumn);
                KeyDown(grid, Keys.Control | Keys.Home);
                Assert.Equal("Name", grid.CurrentCell.OwningColumn.DataPropertyName);
                main.Close(true);
            }
        }

        // A licence context of the test's own that holds a saved key for the dock manager, which
        // the task chooser's window creates.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(Infragistics.Win.UltraWinDock.UltraDockManager) ? "test-key" : null;
            }
        }

        // The task chooser's grid lists the open tasks it scored.
        [Fact]
        public void TheTaskChooserGridListsTheOpenTasks()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                TaskRecord task = new TaskRecord(context.GetDatabase());
                task.Name = "Sort the mail";
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.ViewGotoTaskChooser);
                    ToolbarViewBase window = (ToolbarViewBase) main.FindViewContainer((int) DocumentViewContainerId.TaskChooser);
                    NoteItemView grid = Field<NoteItemView>((Control) window.GetView(), "mTaskGrid");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("Project Name", grid.DisplayLayout.Bands[0].Columns["ProjectName"].Header.Caption);
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // A grid lists its records' own fields with captions, not the record class's
        // members or keys.
        [Fact]
        public void TheMetricsWindowShowsTheMetricFieldsWithCaptions()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                NoteItemView metrics = WindowGrid(main, Commands.ViewGotoMetrics, DocumentViewContainerId.Metrics);
                Assert.Equal("Objective Target", metrics.DisplayLayout.Bands[0].Columns["ObjectiveTarget"].Header.Caption);
                Assert.False(metrics.DisplayLayout.Bands[0].Columns["ObjectiveTarget"].Hidden);
                foreach (string raw in new[] { "RecordId", "Database", "MetricId", "CanDisplayInMainForm" })
                    Assert.True(!metrics.DisplayLayout.Bands[0].Columns.Exists(raw) || metrics.DisplayLayout.Bands[0].Columns[raw].Hidden, raw);
                main.Close(true);
            }
        }

        // Insert, then Escape, in the Projects and Tasks windows of a saved file takes the new row back and leaves
        // the data saved (no save question).
        [Fact]
        public void InsertThenEscapeLeavesTheDataSaved()
        {
            ViewContext context = new ViewContext();
            new Project3(context.GetDatabase()).Name = "House";
            new TaskRecord(context.GetDatabase()).Name = "Dig";
            string path = Path.Combine(Path.GetTempPath(), "GridJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            context.GetDataStore().SaveAs(path);
            using (MainForm2 main = Show(context))
            {
                foreach (var window in new[] { Tuple.Create(Commands.ViewGotoProjects, DocumentViewContainerId.Projects), Tuple.Create(Commands.ViewGotoTasks, DocumentViewContainerId.Tasks) })
                {
                    Run(main, window.Item1);
                    NoteItemView grid = Find<NoteItemView>((Control) main.FindViewContainer((int) window.Item2));
                    grid.SelectRow(grid.Rows[0]);
                    KeyDown(grid, Keys.Insert);
                    KeyDown(grid, Keys.Escape);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.False(context.GetDataStore().IsModified, window.Item1.ToString());
                }
                main.Close(true);
            }
            File.Delete(path);
        }

        // Enter on the last row of the Result Areas window, whose grid takes no edits, adds no nameless area.
        [Fact]
        public void EnterOnTheLastRowOfTheResultAreasWindowAddsNoArea()
        {
            ViewContext context = new ViewContext();
            new ResultArea(context.GetDatabase()).Name = "Health";
            using (MainForm2 main = Show(context))
            {
                NoteItemView grid = WindowGrid(main, Commands.ViewGotoResultAreas, DocumentViewContainerId.ResultAreas);
                grid.ActiveCell = grid.Rows[0].Cells["Name"];
                KeyDown(grid, Keys.Return);
                Assert.Equal(1, context.GetDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable).Count);
                main.Close(true);
            }
        }

        // Enter in the editing Name cell of the Tasks window's last row keeps the name and adds the next task,
        // which the next text names; Ctrl+Enter there ends the edit and opens the task, with that name, in form 120 (a
        // priority the cell refuses there: ASecondDifferentWrongValueInACellIsRefusedAgain).
        [Fact]
        public void EnterOrCtrlEnterInAnEditingCellOfTheLastRow()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                NoteItemView grid = WindowGrid(main, Commands.ViewGotoTasks, DocumentViewContainerId.Tasks);
                grid.Focus();
                KeyDown(grid, Keys.Insert);
                foreach (string text in new[] { "Tasks by enter", "Tasks by enter 2" })
                {
                    grid.EditingControl.Text = text;
                    Message enter = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Enter, IntPtr.Zero);
                    grid.EditingControl.PreProcessMessage(ref enter);
                }
                grid.EditingControl.Text = "Open by ctrl enter";
                typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.EditingControl, new object[] { Keys.Control | Keys.Enter });
                TaskRecord[] tasks = context.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable).Select(null).Cast<TaskRecord>().ToArray();
                Assert.Equal(new[] { "Open by ctrl enter", "Tasks by enter", "Tasks by enter 2" }, tasks.Select(t => t.Name).OrderBy(n => n));
                TaskRecord opened = tasks.Single(t => context.FindOpenForm(120, t.TaskId) != null);
                Assert.Equal("Open by ctrl enter", opened.Name);
                ((Form) (object) context.FindOpenForm(120, opened.TaskId)).Close();
                main.Close(true);
            }
        }

        // After Escape undoes an edit of an existing task's Name cell in the Tasks window, the grid has the
        // keyboard again, so the keys pressed next (Up, Down, a letter) act on it without a click.
        [Fact]
        public void AfterEscapeUndoesAnEditTheGridTakesKeys()
        {
            ViewContext context = new ViewContext();
            foreach (string name in new[] { "One", "Two" })
                new TaskRecord(context.GetDatabase()).Name = name;
            using (MainForm2 main = Show(context))
            {
                NoteItemView grid = WindowGrid(main, Commands.ViewGotoTasks, DocumentViewContainerId.Tasks);
                grid.Focus();
                grid.ActiveCell = grid.Rows[1].Cells["Name"];
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "abc";
                Message escape = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Escape, IntPtr.Zero);
                grid.EditingControl.PreProcessMessage(ref escape);
                Assert.Equal("Two", grid.Rows[1].Cells["Name"].Text);
                Assert.True(grid.Focused);
                main.Close(true);
            }
        }

        // A priority the editing cell of the Tasks window's last row refuses adds no task and
        // stays in the cell to mend, and so does a second, different one; the same text pressed again puts the old priority back.
        [Fact]
        public void ASecondDifferentWrongValueInACellIsRefusedAgain()
        {
            ViewContext context = new ViewContext();
            new TaskRecord(context.GetDatabase()).Name = "Dig";
            using (MainForm2 main = Show(context))
            {
                NoteItemView grid = WindowGrid(main, Commands.ViewGotoTasks, DocumentViewContainerId.Tasks);
                grid.Focus();
                grid.ActiveCell = grid.Rows[0].Cells["Priority"];
                string old = grid.ActiveCell.Text;
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                foreach (string text in new[] { "zz", "yy" })
                {
                    grid.EditingControl.Text = text;
                    Message enter = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Enter, IntPtr.Zero);
                    Assert.NotNull(Answer(DialogResult.OK, () => grid.EditingControl.PreProcessMessage(ref enter)));
                    Assert.Equal(text, grid.EditingControl.Text);
                    Assert.Equal(1, grid.Rows.Count);
                }
                Message again = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Enter, IntPtr.Zero);
                Assert.Null(Answer(DialogResult.OK, () => grid.EditingControl.PreProcessMessage(ref again)));
                Assert.Equal(old, grid.Rows[0].Cells["Priority"].Text);
                main.Close(true);
            }
        }

        // A click on the selector of the row already active selects it without opening
        // its Name cell for editing.
        [Fact]
        public void AClickOnTheActiveRowsSelectorEditsNoCell()
        {
            ViewContext context = new ViewContext();
            new Project3(context.GetDatabase()).Name = "House";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoProjects);
                ToolbarHostForm2 projects = (ToolbarHostForm2) main.FindViewContainer((int) DocumentViewContainerId.Projects);
                NoteItemView grid = ((RecordGridChildView) projects.GetHostedView()).GetGrid();
                System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(-1, 0, false);
                MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                mouseDown.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0) });
                Assert.True(grid.Rows[0].Selected);
                Assert.False(grid.IsCurrentCellInEditMode);
                main.Close(true);
            }
        }

        // A deep copy of a result area takes a copy of its label data (colours) of its own;
        // the original keeps its own label data.
        [Fact]
        public void ADeepCopyOfAResultAreaHasLabelDataOfItsOwn()
        {
            ResultArea area = new ResultArea(new ViewContext().GetDatabase());
            area.LabelDataRecord.BackColor = System.Drawing.Color.Red;
            ResultArea areaCopy = (ResultArea) area.CopyDeep(new System.Collections.Hashtable());
            Assert.NotEqual(area.LabelDataId, areaCopy.LabelDataId);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), areaCopy.LabelDataRecord.BackColor.ToArgb());
        }
    }
}
