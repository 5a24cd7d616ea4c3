using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

namespace Dalriza.Tests
{
    // The main program's start and its main window: the default windows, the toolbar's commands,
    // the window layouts, the tray and the session lock.
    [Collection("LicenseManager.CurrentContext")]
    public class MainWindowTests
    {
        // A licence context of the test's own that holds a saved key for the dock manager.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(UltraDockManager) ? "test-key" : null;
            }
        }

        static MainForm2 Show(MainForm2 form)
        {
            form.WindowState = FormWindowState.Normal;
            form.Show();
            Application.DoEvents();
            return form;
        }

        static bool IsOpen(MainForm2 form, DocumentViewContainerId id)
        {
            return form.FindViewContainer((int) id) != null;
        }

        // Runs the body on a single-threaded apartment thread, as the program's Main does (the dock
        // manager takes drag and drop only there).
        static void RunSta(Action body)
        {
            Exception failure = null;
            var thread = new System.Threading.Thread(() => { try { body(); } catch (Exception e) { failure = e; } });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        [Fact]
        public void StartOpensTheDefaultWindowsOverANewDataFile()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                RunSta(() =>
                {
                    using (MainForm2 form = Show(Program.CreateMainForm()))
                    {
                        Assert.True(form.IsMdiContainer);
                        Assert.True(IsOpen(form, DocumentViewContainerId.HomeOverview));
                        Assert.True(IsOpen(form, DocumentViewContainerId.MasterOutline));
                        Assert.True(IsOpen(form, DocumentViewContainerId.Projects));
                        Assert.True(IsOpen(form, DocumentViewContainerId.Tasks));
                        Assert.True(IsOpen(form, DocumentViewContainerId.WeekSchedule));
                        form.Close(true);
                    }
                });
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        [Fact]
        public void WithoutALicenceKeyTheDockWindowDoesNotOpen()
        {
            using (MainForm2 form = Show(new MainForm2(new ViewContext())))
            {
                Assert.False(IsOpen(form, DocumentViewContainerId.MasterOutline));
                Assert.True(IsOpen(form, DocumentViewContainerId.HomeOverview));
                form.Close(true);
            }
        }

        [Fact]
        public void AToolOfTheMenuRunsItsCommand()
        {
            using (MainForm2 form = Show(new MainForm2(new ViewContext())))
            {
                ToolStripMenuItem item = FindItem(form, "R&esources");
                item.PerformClick();
                Assert.True(IsOpen(form, DocumentViewContainerId.Resources));
                form.Close(true);
            }
        }

        static ToolStripMenuItem FindItem(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                ToolStripMenuItem found = strip != null ? FindItem(strip.Items, text) : FindItem(control, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        static ToolStripMenuItem FindItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                    continue;
                if (menuItem.Text == text)
                    return menuItem;
                ToolStripMenuItem found = FindItem(menuItem.DropDownItems, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void EachLayoutKeepsItsOwnWindows()
        {
            using (MainForm2 form = Show(new MainForm2(new ViewContext())))
            {
                form.RouteCommand(new CommandArgs((long) Commands.ViewGotoResources), CommandHandleCode.Execute, null);
                form.RouteCommand(new CommandArgs((long) Commands.WindowLayout2), CommandHandleCode.Execute, null);
                Assert.Equal(1, form.GetLayout());
                Assert.False(IsOpen(form, DocumentViewContainerId.Resources));
                form.RouteCommand(new CommandArgs((long) Commands.WindowLayout1), CommandHandleCode.Execute, null);
                Assert.True(IsOpen(form, DocumentViewContainerId.Resources));
                form.Close(true);
            }
        }

        [Fact]
        public void ADisabledCommandDoesNotRun()
        {
            InterfaceMode.GetInstance().SetShownRecords(false, true, true);
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 form = Show(new MainForm2(context)))
                {
                    Assert.False(form.RouteCommand(new CommandArgs((long) Commands.ViewGotoTimeCharts), CommandHandleCode.Execute, null));
                    Assert.False(IsOpen(form, DocumentViewContainerId.TimeCharts));
                    form.Close(true);
                }
            }
            finally
            {
                InterfaceMode.GetInstance().SetShownRecords(true, true, true);
            }
        }

        [Fact]
        public void ClosingHidesToTheTrayWhereTheOptionSaysSo()
        {
            ViewContext context = new ViewContext();
            context.GetSettings().Store.SetValue("MinimizeToTrayOnClose", true, true);
            using (MainForm2 form = Show(new MainForm2(context)))
            {
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.False(form.Visible);
                form.Close(true);
            }
        }

        [Fact]
        public void TheFileCommandsSaveTheDataFileAndReopenItFromTheRecentFiles()
        {
            string path = Path.Combine(Path.GetTempPath(), "MainWindow-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            context.GetDataStore().SaveAs(path);
            using (MainForm2 form = Show(new MainForm2(context)))
            {
                new Project3(context.GetDatabase()).Name = "Garden";
                form.RouteCommand(new CommandArgs((long) Commands.FileSave), CommandHandleCode.Execute, null);
                form.RouteCommand(new CommandArgs((long) Commands.FileNew), CommandHandleCode.Execute, null);
                Assert.Equal(0, context.GetDataTable(DataSetBase.RecordType.ProjectsTable).Rows.Count);

                FindItem(form, "&1 " + path).PerformClick();
                Assert.Equal("Garden", new Project3(context.GetDataTable(DataSetBase.RecordType.ProjectsTable).Rows[0]).Name);
                // The projects window opened again, on the data read.
                ToolbarHostForm2 projects = (ToolbarHostForm2) form.FindViewContainer((int) DocumentViewContainerId.Projects);
                Assert.Equal(1, ((RecordGridChildView) projects.GetHostedView()).GetGrid().Rows.Count);
                form.Close(true);
            }
            File.Delete(path);
        }

        // File > Open of a file with fewer tasks, and File > New, with the tasks
        // window's second row active ended the program (the windows closed after the data changed).
        [Fact]
        public void OpenAndNewWithALaterRowActiveInTheTasksWindowShowTheNewData()
        {
            string path = Path.Combine(Path.GetTempPath(), "MainWindow-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            new TaskRecord(context.GetDatabase()).Name = "Alpha";
            context.GetDataStore().SaveAs(path);
            using (MainForm2 form = Show(new MainForm2(context)))
            {
                form.RouteCommand(new CommandArgs((long) Commands.ViewGotoTasks), CommandHandleCode.Execute, null);
                foreach (bool open in new[] { true, false })
                {
                    new TaskRecord(context.GetDatabase()).Name = "Beta";
                    Application.DoEvents();
                    NoteItemView grid = ((MainToolbarForm) form.FindViewContainer((int) DocumentViewContainerId.Tasks)).GetChildView().GetGrid();
                    grid.Focus();
                    grid.ActiveRow = grid.Rows[1];
                    WindowTestHelpers.Answer(DialogResult.No, () => { if (open) FindItem(form, "&1 " + path).PerformClick(); else form.RouteCommand(new CommandArgs((long) Commands.FileNew), CommandHandleCode.Execute, null); });
                    grid = ((MainToolbarForm) form.FindViewContainer((int) DocumentViewContainerId.Tasks)).GetChildView().GetGrid();
                    Assert.Equal(open ? 1 : 0, grid.Rows.Count);
                }
                form.Close(true);
            }
            File.Delete(path);
        }

        // A file that failed to open emptied the data, and File > Save then wrote
        // the empty data over the file open before.
        [Fact]
        public void AFileThatFailsToOpenLeavesTheDataAndTheFileOpenBefore()
        {
            string path = Path.Combine(Path.GetTempPath(), "MainWindow-" + Guid.NewGuid().ToString("N") + ".xml");
            string bad = Path.Combine(Path.GetTempPath(), "MainWindow-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Alpha";
            context.GetDataStore().SaveAs(path);
            context.GetDatabase().DataSet.WriteXml(bad, System.Data.XmlWriteMode.IgnoreSchema);
            File.WriteAllText(bad, File.ReadAllText(bad).Replace("<Priority>100000</Priority>", "<Priority>abc</Priority>"));
            using (MainForm2 form = Show(new MainForm2(context)))
            {
                Assert.NotNull(WindowTestHelpers.Answer(DialogResult.OK, () => form.RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, bad)));
                Assert.Equal(1, context.GetDataTable(DataSetBase.RecordType.TasksTable).Rows.Count);
                form.RouteCommand(new CommandArgs((long) Commands.FileSave), CommandHandleCode.Execute, null);
                PlannerDatabase saved = new PlannerDatabase();
                saved.Open(path);
                Assert.Equal("Alpha", ((TaskRecord) saved.TableOf(DataSetBase.RecordType.TasksTable).GetBaseRecordWithId(task.TaskId)).Name);
                form.Close(true);
            }
            File.Delete(path);
            File.Delete(bad);
        }

        [Theory]
        [InlineData(Commands.FileNewResource, DataSetBase.RecordType.WorkResourcesTable, typeof(ResourceInformationForm))]
        public void ANewRecordCommandOpensTheFormOfTheNewRecord(Commands command, DataSetBase.RecordType table, Type formType)
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(new MainForm2(context)))
            {
                form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null);
                System.Data.DataTable rows = context.GetDataTable(table);
                Assert.Equal(1, rows.Rows.Count);
                Form opened = (Form) (object) context.FindOpenForm(MainForm2.GetNewRecordFormId(command), rows.Rows[0][rows.PrimaryKey[0]]);
                Assert.IsType(formType, opened);
                Assert.True(opened.Visible);
                opened.Close();
                form.Close(true);
            }
        }

        // The task chooser's grid context menu held its export item without a tool of that key in
        // the window's toolbars manager (the root tool placed for it carried another key).
        [Fact]
        public void EachMenuItemOfTheTaskChooserHasItsToolInTheToolbarsManager()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                RunSta(() =>
                {
                    using (MainForm2 form = Show(new MainForm2(new ViewContext())))
                    {
                        form.RouteCommand(new CommandArgs((long) Commands.ViewGotoTaskChooser), CommandHandleCode.Execute, null);
                        Form chooser = form.FindViewContainer((int) DocumentViewContainerId.TaskChooser);
                        var manager = WindowTestHelpers.Field<UltraToolbarsManager>(chooser, "ultraToolbarsManager");
                        foreach (ToolBase tool in manager.Tools)
                        {
                            PopupMenuTool menu = tool as PopupMenuTool;
                            if (menu != null)
                                foreach (ToolBase item in menu.Tools)
                                    Assert.True(manager.Tools.Exists(item.Key), item.Key);
                        }
                        form.Close(true);
                    }
                });
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }
    }
}
