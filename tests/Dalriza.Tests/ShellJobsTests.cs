using System;
using System.IO;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using static Dalriza.Tests.WindowTestHelpers;
using Commands = Dalriza.Achieve.Commands;

namespace Dalriza.Tests
{
    // The shell around the data file: recent files kept between starts, the automated backup, the
    // week schedule's print preview and the program's string resources.
    public class ShellJobsTests
    {
        static string TempPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), "Shell-" + Guid.NewGuid().ToString("N") + name);
        }

        static bool HasMenuItem(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                if (strip != null ? HasMenuItem(strip.Items, text) : HasMenuItem(control, text))
                    return true;
            }
            return false;
        }

        static bool HasMenuItem(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null && (menuItem.Text == text || HasMenuItem(menuItem.DropDownItems, text)))
                    return true;
            }
            return false;
        }

        [Fact]
        public void TheFileMenuListsTheLastFilesInOrderAndAgainAfterARestart()
        {
            string settings = TempPath("settings.txt"), plan1 = TempPath("plan1.xml"), plan2 = TempPath("plan2.xml");
            ViewContext context = new ViewContext();
            SettingsFile.Attach(context.GetSettings().Store, settings);
            using (MainForm2 form = Show(context))
            {
                context.GetDataStore().SaveAs(plan1);
                context.GetDataStore().SaveAs(plan2);
                Assert.True(HasMenuItem(form, "&1 " + plan2));
                Assert.True(HasMenuItem(form, "&2 " + plan1));
                form.Close(true);
            }

            ViewContext restarted = new ViewContext();
            SettingsFile.Attach(restarted.GetSettings().Store, settings);
            restarted.ReadRecentFiles();
            Assert.Equal(new[] { plan2, plan1 }, restarted.GetDataStore().RecentFiles);
            File.Delete(settings);
            File.Delete(plan1);
            File.Delete(plan2);
        }

        [Fact]
        public void SavingWritesTheBackupTheOptionsAskFor()
        {
            string folder = TempPath("backups"), plan = TempPath("plan.xml");
            ViewContext context = new ViewContext();
            context.AutomatedBackup.Enabled = true;
            context.AutomatedBackup.Folder = folder;
            context.GetDataStore().SaveAs(plan);
            context.GetDataStore().Save();
            // One backup a day, however often the file is saved.
            Assert.Single(Directory.GetFiles(folder));
            Directory.Delete(folder, true);
            File.Delete(plan);
        }

        [Fact]
        public void TheWeekSchedulesPrintPreviewShowsItsPage()
        {
            using (MainForm2 form = Show(new ViewContext()))
            {
                form.RouteCommand(new CommandArgs((long) Commands.ViewGotoWeeklySchedule), CommandHandleCode.Execute, null);
                form.FindViewContainer((int) Dalriza.Achieve.Model.DocumentViewContainerId.WeekSchedule).Activate();
                int pages = -1;
                bool clicked = false;
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    Infragistics.Win.Printing.UltraPrintPreviewDialog preview = OpenForm<Infragistics.Win.Printing.UltraPrintPreviewDialog>();
                    RangeReportForm report = OpenForm<RangeReportForm>();
                    if (preview != null && preview.Visible)
                    {
                        pages = Find<FlowLayoutPanel>(preview).Controls.Count;
                        preview.Close();
                    }
                    else if (report != null && report.Visible && !clicked)
                    {
                        clicked = true;
                        // Clicked from the range form's own loop, so that the timer goes on in the preview's.
                        Button previewButton = (Button) Field(report, "btnPreview");
                        report.BeginInvoke((Action) previewButton.PerformClick);
                    }
                    else if (report != null && report.Visible && pages >= 0)
                    {
                        timer.Stop();
                        report.Close();
                    }
                };
                timer.Start();
                form.RouteCommand(new CommandArgs((long) Commands.FilePrintPreview), CommandHandleCode.Execute, null);
                timer.Dispose();
                Assert.Equal(1, pages);
                form.Close(true);
            }
        }

        // Exit from the tray menu of the window hidden to the tray takes the tray
        // icon with it (left to Mono's finalizer, the icon hangs the process's exit).
        [Fact]
        public void ExitFromTheTrayMenuDisposesTheTrayIcon()
        {
            ViewContext context = new ViewContext();
            context.SetMinimizeToTrayOnClose(true);
            MainForm2 form = Show(context);
            form.Close();
            bool disposed = false;
            Field<NotifyIcon>(form, "notifyIcon").Disposed += delegate { disposed = true; };
            Field<ContextMenu>(form, "notifyMenu").MenuItems[2].PerformClick();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
            Assert.True(disposed);
        }

        // File > Exit asks first whether to save unsaved changes, as new and open
        // do; Yes saves the task added by quick entry to the data file before the program ends.
        [Fact]
        public void FileExitAsksToSaveUnsavedChangesFirst()
        {
            string path = TempPath("plan.xml");
            ViewContext context = new ViewContext();
            context.GetDataStore().SaveAs(path);
            MainForm2 form = Show(context);
            Run(form, Commands.ToolsQuickTaskEntry);
            OptionsForm2 entry = OpenForm<OptionsForm2>();
            ((TextBox) Field(entry, "bodyTextBox")).Text = "Paint fence";
            ((Button) Field(entry, "acceptButton")).PerformClick();
            entry.Close();
            string asked = Answer(DialogResult.Yes, () => Run(form, Commands.FileExit));
            Assert.NotNull(asked);
            Assert.True(form.IsDisposed);
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            Assert.Single(reopened.TableOf(DataSetBase.RecordType.TasksTable).DataTable.Select("Name = 'Paint fence'"));
            File.Delete(path);
        }

        // The main window's close box asks as File > Exit does; Cancel keeps the window open.
        [Fact]
        public void TheCloseBoxAsksToSaveUnsavedChangesFirst()
        {
            ViewContext context = new ViewContext();
            MainForm2 form = Show(context);
            Run(form, Commands.ToolsQuickTaskEntry);
            OptionsForm2 entry = OpenForm<OptionsForm2>();
            ((TextBox) Field(entry, "bodyTextBox")).Text = "Paint fence";
            ((Button) Field(entry, "acceptButton")).PerformClick();
            entry.Close();
            string asked = Answer(DialogResult.Cancel, () => form.Close());
            Assert.NotNull(asked);
            Assert.False(form.IsDisposed);
            form.Close(true);
        }

        [Fact]
        public void ADurationShowsInTheFormatOfTheStringResources()
        {
            string shown = new Duration(90).ToString(TimeDurationUnits.Hours);
            Assert.StartsWith("1:", shown);
            Assert.DoesNotContain("TimeDurationToStringFormat", shown);
        }

        [Fact]
        public void QuickEntryRefusesAnEffortItCannotRead()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                form.RouteCommand(new CommandArgs((long) Commands.ToolsQuickTaskEntry), CommandHandleCode.Execute, null);
                OptionsForm2 entry = OpenForm<OptionsForm2>();
                ((TextBox) Field(entry, "bodyTextBox")).Text = "Paint fence";
                ((TextBox) Field(entry, "secondFieldTextBox")).Text = "abc";
                string warned = Answer(DialogResult.OK, ((Button) Field(entry, "acceptButton")).PerformClick);
                Assert.Equal(entry.Text, warned);
                Assert.Equal(0, context.GetDataTable(DataSetBase.RecordType.TasksTable).Rows.Count);
                entry.Close();
                form.Close(true);
            }
        }
    }
}
