using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Commands = Dalriza.Achieve.Commands;

namespace Dalriza.Tests
{
    // The master outline's commands change the outline (behind the dock manager's licence check).
    [Collection("LicenseManager.CurrentContext")]
    public class OutlineJobsTests
    {
        // A licence context of the test's own that holds a saved key for the dock manager.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(UltraDockManager) ? "test-key" : null;
            }
        }

        // The main window over a new data file with a project of two tasks, its master outline
        // open, run on a single-threaded apartment thread under the keyed licence context.
        static void RunOutline(Action<MainForm2, TaskListView, Project3, TaskRecord, TaskRecord> body)
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            Exception failure = null;
            var thread = new System.Threading.Thread(() =>
            {
                try
                {
                    var context = new ViewContext();
                    using (var form = new MainForm2(context))
                    {
                        form.WindowState = FormWindowState.Normal;
                        form.Show();
                        Application.DoEvents();
                        Route(form, Commands.ViewGotoMasterOutline);
                        var outline = (ObjectFinderContainer) form.FindViewContainer((int) MainForm2.GetViewContainerId(Commands.ViewGotoMasterOutline));
                        PlannerDatabase db = context.GetDatabase();
                        var project = new Project3(db);
                        project.Name = "House";
                        TaskRecord first = NewTask(db, "Buy paint", project.ProjectId);
                        TaskRecord second = NewTask(db, "Paint the door", project.ProjectId);
                        Application.DoEvents();
                        body(form, outline.FinderView(), project, first, second);
                        form.Close(true);
                    }
                }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            LicenseManager.CurrentContext = old;
            if (failure != null)
                throw new Exception(failure.ToString(), failure);
        }

        static TaskRecord NewTask(PlannerDatabase db, string name, Guid projectId)
        {
            var task = new TaskRecord(db);
            task.BeginEdit();
            task.Name = name;
            task.ProjectId = projectId;
            task.EndEdit(true);
            return task;
        }

        static bool Route(MainForm2 form, Commands command)
        {
            bool handled = form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null);
            Application.DoEvents();
            return handled;
        }

        static UltraGridRow RowOf(NoteItemView grid, Guid id)
        {
            return grid.FindRow((object) id, grid.Rows, true);
        }

        [Fact]
        public void IndentMovesTheRowUnderTheTaskAboveInTheOutlineAndOutdentBack()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsIndent);
                Assert.Same(view.Outline.FindFirstNodeForRecord(first.TaskId), view.Outline.FindFirstNodeForRecord(second.TaskId).Parent);

                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsOutdent);
                Assert.Same(view.Outline.FindFirstNodeForRecord(project.ProjectId), view.Outline.FindFirstNodeForRecord(second.TaskId).Parent);
            });
        }

        static int Shown(NoteItemView grid)
        {
            int shown = 0;
            foreach (UltraGridRow row in grid.Rows)
            {
                if (!row.Hidden)
                    shown++;
            }
            return shown;
        }

        // The left of what the grid draws in a row's Name cell (its first pixel unlike the cell's background).
        static int DrawnLeft(NoteItemView grid, Bitmap shot, Guid id)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(((DataGridView) grid).Columns["Name"].Index, RowOf(grid, id).Index, false);
            Color background = shot.GetPixel(cell.Right - 3, cell.Top + 2);
            for (int x = cell.Left + 1; x < cell.Right - 2; x++)
                for (int y = cell.Top + 1; y < cell.Bottom - 2; y++)
                    if (shot.GetPixel(x, y) != background)
                        return x;
            return cell.Right;
        }

        // A task indented under another is drawn further right than it.
        [Fact]
        public void AnIndentedTaskIsDrawnFurtherRightThanTheTaskAboveIt()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsIndent);
                view.Grid.ActiveRow = RowOf(view.Grid, project.ProjectId);
                using (var shot = new Bitmap(view.Grid.Width, view.Grid.Height))
                {
                    view.Grid.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    Assert.True(DrawnLeft(view.Grid, shot, second.TaskId) > DrawnLeft(view.Grid, shot, first.TaskId) + 8);
                }
            });
        }

        [Fact]
        public void ExpandToALevelHidesTheRowsBelowItAndShowsThemAgain()
        {
            RunOutline((form, view, project, first, second) =>
            {
                Route(form, Commands.ActionsExpandToLevel1);
                Assert.Equal(1, Shown(view.Grid));
                Route(form, Commands.ActionsExpandToLevel2);
                Assert.Equal(3, Shown(view.Grid));
            });
        }

        [Fact]
        public void ScheduleBlockShowsTheTasksNameInTheWeekScheduleHeader()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsScheduleBlock);
                var schedule = (WeekScheduleView) form.FindViewContainer((int) Dalriza.Achieve.Model.DocumentViewContainerId.WeekSchedule);
                Assert.EndsWith(": Paint the door", WindowTestHelpers.Find<Label>(schedule).Text);
            });
        }

        // Actions > Set Recurrence on the active row, and OK in the recurrence dialog.
        static void SetRecurrenceOk(MainForm2 form)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                ReminderDialog dialog = WindowTestHelpers.OpenForm<ReminderDialog>();
                if (dialog != null)
                {
                    timer.Stop();
                    ((Button) dialog.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            Route(form, Commands.ActionsSetRecurrence);
            timer.Dispose();
        }

        // Set Recurrence on a project makes it recurring as on a task.
        [Fact]
        public void SetRecurrenceOkMakesTheTaskAndTheProjectRecurring()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                SetRecurrenceOk(form);
                Assert.True(second.IsRecurring);
                Assert.NotNull(second.BinRecurrenceData);
                view.Grid.ActiveRow = RowOf(view.Grid, project.ProjectId);
                SetRecurrenceOk(form);
                Assert.True(project.IsRecurring);
            });
        }

        [Fact]
        public void AResultAreasRowShowsItsName()
        {
            RunOutline((form, view, project, first, second) =>
            {
                var area = new ResultArea(project.Database);
                area.Name = "Health";
                Application.DoEvents();
                object name = RowOf(view.Grid, area.ResultAreaId).Cells["Name"].Value;
                Assert.Equal("Health", ((OutlineNode) name).Name);
            });
        }

        // A command run while the Name cell is edited keeps the name typed.
        [Fact]
        public void IndentWhileTheNameIsEditedKeepsTheNameTyped()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                view.Grid.ActiveCell = RowOf(view.Grid, second.TaskId).Cells["Name"];
                view.Grid.PerformAction(UltraGridAction.EnterEditMode);
                view.Grid.EditingControl.Text = "Paint the red door";
                Route(form, Commands.ActionsIndent);
                Assert.Equal("Paint the red door", second.Name);
                Assert.Equal(first.TaskId, second.ParentTaskId);
            });
        }

        // The outline again after its data file was saved to a new file and opened through File's
        // recent file list.
        static TaskListView SaveAndOpen(MainForm2 form, PlannerDatabase db)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Outline-" + Guid.NewGuid().ToString("N") + ".xml");
            db.SaveAs(path);
            form.RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, path);
            Application.DoEvents();
            System.IO.File.Delete(path);
            Route(form, Commands.ViewGotoMasterOutline);
            return ((ObjectFinderContainer) form.FindViewContainer((int) MainForm2.GetViewContainerId(Commands.ViewGotoMasterOutline))).FinderView();
        }

        static bool Above(NoteItemView grid, Guid upper, Guid lower)
        {
            return RowOf(grid, upper).Index < RowOf(grid, lower).Index;
        }

        // Move Up and Move Down move the task among its siblings, and the order is
        // the same after the data file is saved and opened.
        [Fact]
        public void MoveUpAndMoveDownMoveTheTaskAndTheOrderIsKeptInTheFile()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsMoveUp);
                Assert.True(Above(view.Grid, second.TaskId, first.TaskId));
                view = SaveAndOpen(form, project.Database);
                Assert.True(Above(view.Grid, second.TaskId, first.TaskId));
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsMoveDown);
                Assert.True(Above(view.Grid, first.TaskId, second.TaskId));
            });
        }

        // The order of a project's tasks after Indent and Outdent is the order the
        // data file shows when it is opened again.
        [Fact]
        public void TheTasksOrderAfterIndentAndOutdentIsTheOrderOpenedAgain()
        {
            RunOutline((form, view, project, first, second) =>
            {
                TaskRecord third = NewTask(project.Database, "Clean the brush", project.ProjectId);
                Application.DoEvents();
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsIndent);
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsOutdent);
                Assert.True(Above(view.Grid, second.TaskId, third.TaskId));
                view = SaveAndOpen(form, project.Database);
                Assert.True(Above(view.Grid, first.TaskId, second.TaskId) && Above(view.Grid, second.TaskId, third.TaskId));
            });
        }

        // After Indent and after Outdent the row moved stays the active row.
        [Fact]
        public void IndentAndOutdentKeepTheMovedRowActive()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsIndent);
                Assert.Same(RowOf(view.Grid, second.TaskId), view.Grid.ActiveRow);
                Route(form, Commands.ActionsOutdent);
                Assert.Same(RowOf(view.Grid, second.TaskId), view.Grid.ActiveRow);
            });
        }

        // Ctrl+Left on a task indented under another climbs to that task, its parent.
        [Fact]
        public void CtrlLeftOnAnIndentedTaskSelectsItsParent()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, second.TaskId);
                Route(form, Commands.ActionsIndent);
                WindowTestHelpers.KeyDown(view.Grid, Keys.Control | Keys.Left);
                Assert.Same(RowOf(view.Grid, first.TaskId), view.Grid.ActiveRow);
            });
        }

        // A click on a row's selector makes that row the active row: Move Up moves it.
        [Fact]
        public void MoveUpAfterAClickOnARowsSelectorMovesThatRow()
        {
            RunOutline((form, view, project, first, second) =>
            {
                Rectangle header = view.Grid.GetCellDisplayRectangle(-1, RowOf(view.Grid, second.TaskId).Index, false);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view.Grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0) });
                Route(form, Commands.ActionsMoveUp);
                Assert.True(Above(view.Grid, second.TaskId, first.TaskId));
            });
        }

        // A double-click on the outline's empty area (the grid's new record) adds the
        // outline's new row, a result area, and ends nothing.
        [Fact]
        public void ANewRecordOnTheOutlinesEmptyAreaAddsAResultAreaRow()
        {
            RunOutline((form, view, project, first, second) =>
            {
                int rows = view.Grid.Rows.Count;
                view.Grid.CreateNewRecord();
                Application.DoEvents();
                Assert.Equal(rows + 1, view.Grid.Rows.Count);
                Assert.Equal(1, view.GetAchieveForm().GetDataTable(DataSetBase.RecordType.ResultAreasTable).Rows.Count);
            });
        }

        // After a new record on the outline's empty area, the Name cell of the new row
        // is the one open: typing names the new result area and changes no other row.
        [Fact]
        public void TypingAfterANewRecordOnTheEmptyAreaNamesTheNewRow()
        {
            RunOutline((form, view, project, first, second) =>
            {
                second.Priority = 1;
                view.Grid.ActiveCell = RowOf(view.Grid, second.TaskId).Cells["PriorityText"];
                view.Grid.CreateNewRecord();
                Application.DoEvents();
                view.Grid.EditingControl.Text = "Fitness";
                view.Grid.PerformAction(UltraGridAction.ExitEditMode);
                Assert.Equal(1, second.Priority);
                Assert.Equal("Fitness", view.GetAchieveForm().GetDataTable(DataSetBase.RecordType.ResultAreasTable).Rows[0]["Name"]);
            });
        }

        // Escape, as the open Name cell of a new row gets it, takes the new row back:
        // no row and no result area stay.
        [Fact]
        public void EscapeOnANewRowLeavesNoRow()
        {
            RunOutline((form, view, project, first, second) =>
            {
                int rows = view.Grid.Rows.Count;
                view.Grid.CreateNewRecord();
                Application.DoEvents();
                Message escape = Message.Create(view.Grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Escape, IntPtr.Zero);
                view.Grid.EditingControl.PreProcessMessage(ref escape);
                Application.DoEvents();
                Assert.Equal(rows, view.Grid.Rows.Count);
                Assert.Empty(view.GetAchieveForm().GetDataTable(DataSetBase.RecordType.ResultAreasTable).Select());
            });
        }

        // Insert while another column's cell is active opens the new row's Name cell:
        // typing names the new result area.
        [Fact]
        public void TypingAfterInsertOnAnotherColumnNamesTheNewRow()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveCell = RowOf(view.Grid, second.TaskId).Cells["PriorityText"];
                WindowTestHelpers.KeyDown(view.Grid, Keys.Insert);
                Application.DoEvents();
                view.Grid.EditingControl.Text = "Fitness";
                view.Grid.PerformAction(UltraGridAction.ExitEditMode);
                Assert.Equal("Fitness", view.GetAchieveForm().GetDataTable(DataSetBase.RecordType.ResultAreasTable).Rows[0]["Name"]);
            });
        }

        // The object tree pane closed stays closed (a setting), and the outline's View Commands Pane shows it again.
        [Fact]
        public void TheOutlinesViewCommandsPaneShowsTheObjectTreePaneClosedBefore()
        {
            RunOutline((form, view, project, first, second) =>
            {
                var outline = (ObjectFinderContainer) view.FindForm();
                DockablePaneBase pane = WindowTestHelpers.Field<UltraDockManager>(outline, "dockManager").PaneFromControl(WindowTestHelpers.Field<Control>(outline, "objectTree"));
                pane.Close();
                Assert.True(Route(form, Commands.OutlineViewCommandsPane));
                Assert.False(pane.Closed);
            });
        }

        // Zoomed into a project the outline shows no new result area row: the insert
        // refused leaves no result area in the data.
        [Fact]
        public void ANewRecordRefusedWhileZoomedLeavesNoResultArea()
        {
            RunOutline((form, view, project, first, second) =>
            {
                view.Grid.ActiveRow = RowOf(view.Grid, project.ProjectId);
                Route(form, Commands.ViewZoomIn);
                view.Grid.CreateNewRecord();
                Application.DoEvents();
                Assert.Empty(view.GetAchieveForm().GetDataTable(DataSetBase.RecordType.ResultAreasTable).Select());
            });
        }

        // A task's AssignedTo cell takes a resource with its effort after a semicolon.
        [Fact]
        public void TheAssignedToCellTakesAResourceWithItsEffort()
        {
            RunOutline((form, view, project, first, second) =>
            {
                new Resource2(project.Database).ResourceName = "Bob";
                view.Grid.ActiveCell = RowOf(view.Grid, second.TaskId).Cells["AssignedTo"];
                view.Grid.PerformAction(UltraGridAction.EnterEditMode);
                view.Grid.EditingControl.Text = "Bob; 50%";
                Assert.Null(WindowTestHelpers.Answer(DialogResult.OK, () => view.Grid.PerformAction(UltraGridAction.ExitEditMode)));
                Assert.Equal(5000, ((ResourceAssignment2) second.TaskWorkResources.ToArrayList()[0]).Assignment);
            });
        }

        // With the result areas hidden (the outline's check box), a project's task given a result
        // area stays under its project.
        [Fact]
        public void AProjectsTaskGivenAResultAreaStaysUnderItsProjectWithTheResultAreasHidden()
        {
            RunOutline((form, view, project, first, second) =>
            {
                var area = new ResultArea(project.Database);
                area.Name = "Home";
                WindowTestHelpers.Field<CheckBox>(view, "expandStateCheck").Checked = false;
                first.BeginEdit();
                first.ResultAreaId = area.ResultAreaId;
                first.EndEdit(true);
                Application.DoEvents();
                Assert.Same(view.Outline.FindFirstNodeForRecord(project.ProjectId), view.Outline.FindFirstNodeForRecord(first.TaskId).Parent);
            });
        }
    }
}
