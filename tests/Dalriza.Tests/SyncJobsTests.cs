using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // Mail client and handheld sync, printing and reports, help and feedback, run from the main window.
    public class SyncJobsTests
    {
        static void Run(MainForm2 form, Commands command)
        {
            Assert.True(form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null));
        }

        // The open forms (other test classes show forms on their threads at the same time).
        static Form[] OpenForms()
        {
            while (true)
            {
                try
                {
                    Form[] forms = new Form[Application.OpenForms.Count];
                    ((ICollection) Application.OpenForms).CopyTo(forms, 0);
                    return forms;
                }
                catch (ArgumentException) { }
                catch (InvalidOperationException) { }
            }
        }

        // Runs step each time this thread's message loop is idle (Application.Idle is raised for every
        // thread) until it returns true; returns the handler, for removing it early.
        static EventHandler OnIdle(Func<bool> step)
        {
            var thread = Thread.CurrentThread;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                if (Thread.CurrentThread == thread && step())
                    Application.Idle -= idle;
            };
            Application.Idle += idle;
            return idle;
        }

        // Acts on the first form of the type (and text) once the modal loop that shows it is idle.
        static void WhenShown<T>(Action<T> act, string text = null) where T : Form
        {
            OnIdle(() =>
            {
                foreach (Form open in OpenForms())
                {
                    T found = open as T;
                    if (found != null && found.Visible && !found.InvokeRequired && (text == null || found.Text == text))
                    {
                        act(found);
                        return true;
                    }
                }
                return false;
            });
        }

        static Outlook.MAPIFolder Folder(Outlook.OlDefaultFolders kind)
        {
            return new Outlook.Application().Session.GetDefaultFolder(kind);
        }

        static ViewContext NewContext()
        {
            ViewContext context = new ViewContext();
            context.GetSettings().SetShowShortcutKeys(true);
            return context;
        }

        // Runs the mail client sync the way the Tools command does, pressing its Sync button.
        static void Sync(MainForm2 form)
        {
            WhenShown<SyncProgressForm>(sync => { ((Button) sync.AcceptButton).PerformClick(); sync.Close(); });
            Run(form, Commands.ToolsOutlookSynchronization);
        }

        // The mail client's appointments come in from the preferences' sync start date on (one of
        // 20 days ago with the date 30 days back), not from the default two weeks back.
        [Fact]
        public void AnAppointmentGoesToTheMailClientAndOneFromThereComesBack()
        {
            ViewContext context = NewContext();
            context.GetOutlookPreferences().SetAppointmentSyncStartDate(DateTime.Today.AddDays(-30));
            PlannerDatabase db = context.GetDatabase();
            Appointment mine = new Appointment(db);
            mine.Subject = "Planner review " + Guid.NewGuid();
            mine.StartDateTime = DateTime.Today.AddDays(2).AddHours(9);
            mine.EndDateTime = mine.StartDateTime.AddHours(1);
            Outlook.AppointmentItem theirs = (Outlook.AppointmentItem) Folder(Outlook.OlDefaultFolders.olFolderCalendar).Items.Add(Outlook.OlItemType.olAppointmentItem);
            theirs.Subject = "Mail client lunch " + Guid.NewGuid();
            theirs.Start = DateTime.Today.AddDays(3).AddHours(12);
            theirs.End = theirs.Start.AddHours(1);
            theirs.Save();
            Outlook.AppointmentItem earlier = (Outlook.AppointmentItem) Folder(Outlook.OlDefaultFolders.olFolderCalendar).Items.Add(Outlook.OlItemType.olAppointmentItem);
            earlier.Subject = "Planning day " + Guid.NewGuid();
            earlier.Start = DateTime.Today.AddDays(-20).AddHours(9);
            earlier.End = earlier.Start.AddHours(1);
            earlier.Save();

            using (MainForm2 form = Show(context))
            {
                Sync(form);
                form.Close(true);
            }

            bool exported = false;
            foreach (Outlook.AppointmentItem item in Folder(Outlook.OlDefaultFolders.olFolderCalendar).Items)
                exported |= item.Subject == mine.Subject && item.Start == mine.StartDateTime;
            Assert.True(exported);
            bool imported = false, importedEarlier = false;
            foreach (Appointment record in db.TableOf(DataSetBase.RecordType.AppointmentsTable).Select(null))
            {
                imported |= record.Subject == theirs.Subject && record.StartDateTime == theirs.Start;
                importedEarlier |= record.Subject == earlier.Subject && record.StartDateTime == earlier.Start;
            }
            Assert.True(imported);
            Assert.True(importedEarlier);
            string log = File.ReadAllText(context.GetOutlookPreferences().GetLogger().GetLogFileName());
            Assert.Contains("Exported appointment " + mine.Subject, log);
            Assert.Contains("Imported appointment " + theirs.Subject, log);
        }

        [Fact]
        public void AContactGoesBothWaysAndALaterChangeInTheProgramFollows()
        {
            ViewContext context = NewContext();
            Contact mine = new Contact(context.GetDatabase());
            mine.LastName = "Lovelace " + Guid.NewGuid();
            Outlook.ContactItem theirs = (Outlook.ContactItem) Folder(Outlook.OlDefaultFolders.olFolderContacts).Items.Add(Outlook.OlItemType.olContactItem);
            theirs.LastName = "Hopper " + Guid.NewGuid();
            theirs.Save();
            using (MainForm2 form = Show(context))
            {
                Sync(form);
                Thread.Sleep(20);
                mine.JobTitle = "Analyst";
                Sync(form);
                form.Close(true);
            }
            Outlook.ContactItem exported = null;
            foreach (Outlook.ContactItem item in Folder(Outlook.OlDefaultFolders.olFolderContacts).Items)
                exported = item.LastName == mine.LastName ? item : exported;
            Assert.Equal("Analyst", exported.JobTitle);
            bool imported = false;
            foreach (Contact record in context.GetDatabase().TableOf(DataSetBase.RecordType.ContactsTable).Select(null))
                imported |= record.LastName == theirs.LastName;
            Assert.True(imported);
        }

        [Fact]
        public void ATaskChangedOnBothSidesRaisesTheConflictFormAndTakesItsChoice()
        {
            ViewContext context = NewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Draft " + Guid.NewGuid();
            using (MainForm2 form = Show(context))
            {
                Sync(form);
                Outlook.TaskItem item = null;
                foreach (Outlook.TaskItem each in Folder(Outlook.OlDefaultFolders.olFolderTasks).Items)
                    if (each.Subject.Contains(task.Name)) item = each;
                Assert.NotNull(item);
                Thread.Sleep(20);
                task.Name = "Draft changed here";
                item.Subject = "Draft changed there";
                item.Save();

                bool raised = false;
                WhenShown<OutlookSyncConflictForm>(conflict =>
                {
                    raised = true;
                    Field<RadioButton>(conflict, "radioUseOutlookData").Checked = true;
                    Field<Button>(conflict, "buttonOk").PerformClick();
                });
                Sync(form);
                form.Close(true);
                Assert.True(raised);
                Assert.Equal("Draft changed there", task.Name);
            }
        }

        // A synced task renamed in its form (120) opened from the tasks window has its
        // new name in the mail client after the next sync; a change made there later still comes in.
        [Fact]
        public void ATaskRenamedInItsFormReachesTheMailClientAndAChangeThereStillComesIn()
        {
            ViewContext context = NewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Outline " + Guid.NewGuid();
            string renamed = "Outline renamed " + Guid.NewGuid();
            using (MainForm2 form = Show(context))
            {
                Sync(form);
                Thread.Sleep(20);
                Run(form, Commands.ViewGotoTasks);
                NoteItemView grid = ((MainToolbarForm) form.FindViewContainer((int) DocumentViewContainerId.Tasks)).GetChildView().GetGrid();
                grid.SelectRow(grid.FindRow(task.TaskId, grid.Rows, true));
                grid.SelectCurrentRows();
                RecordDetailForm3 details = OpenForm<RecordDetailForm3>();
                Field<TextBox>(Find<TaskDetailsPage>(details), "nameBox").Text = renamed;
                Assert.True(details.SaveRecord());
                details.Close();
                Sync(form);
                Outlook.TaskItem item = null;
                foreach (Outlook.TaskItem each in Folder(Outlook.OlDefaultFolders.olFolderTasks).Items)
                    if (each.Subject.Contains(renamed)) item = each;
                Assert.NotNull(item);
                Thread.Sleep(20);
                item.Subject = renamed + " there";
                item.Save();
                Sync(form);
                form.Close(true);
                Assert.Equal(renamed + " there", task.Name);
            }
        }

        // Answers every message box of this thread with Yes until the returned handler is removed from Application.Idle.
        static EventHandler AnswerMessageBoxes()
        {
            return OnIdle(() =>
            {
                foreach (Form open in OpenForms())
                    if (open.GetType().Name == "MessageBoxForm" && open.Visible && !open.InvokeRequired)
                        open.DialogResult = DialogResult.Yes;
                return false;
            });
        }

        class FormContext : SynchronizationContext
        {
            readonly Form form;
            public FormContext(Form form) { this.form = form; }
            public override void Send(SendOrPostCallback d, object state) { form.Invoke(d, state); }
        }

        // Opens the handheld sync window by its command, lets setup act on it, presses Start and has
        // the device's sync service (on its own thread) talk to the program's server.
        static void Handheld(ViewContext context, Action<SyncForm> setup, Action<HandheldSyncService.SyncServiceClient> device)
        {
            EventHandler answer = AnswerMessageBoxes();
            try
            {
                using (MainForm2 form = Show(context))
                {
                    Run(form, Commands.ToolsActiveSync);
                    SyncForm sync = null;
                    foreach (Form open in OpenForms())
                        sync = open as SyncForm ?? sync;
                    setup(sync);
                    // Mono marshals WinForms' own Send to the first thread that used it; hand requests to this test's thread.
                    var context0 = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(new FormContext(sync));
                    Field<Button>(sync, "m_btnStart").PerformClick();
                    SynchronizationContext.SetSynchronizationContext(context0);
                    // No handheld desktop window to find here: the server is switched on as StartSync does after finding it.
                    try
                    {
                        Field<ActiveSyncServer>(sync, "m_server").Enabled = true;
                        var thread = new Thread(() =>
                        {
                            using (var service = new HandheldSyncService.SyncServiceClient(ActiveSyncServer.SyncServiceId))
                            {
                                device(service);
                                service.Send(HandheldSyncService.SyncServiceClient.End, "");
                            }
                        });
                        thread.Start();
                        while (thread.IsAlive)
                            Application.DoEvents();
                    }
                    finally
                    {
                        sync.Close();
                        sync.Dispose();
                    }
                    form.Close(true);
                }
            }
            finally
            {
                Application.Idle -= answer;
            }
        }

        [Fact]
        public void AHandheldRequestReachesTheProgramsServerAndIsAnswered()
        {
            ViewContext context = NewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Call the bank";
            string full = null;
            Handheld(context, sync => { }, service =>
            {
                full = service.Send(HandheldSyncService.SyncServiceClient.FullSync, "");
                service.Send(HandheldSyncService.SyncServiceClient.Update, "<item id=\"" + task.TaskId + "\" name=\"Call the bank today\" done=\"true\"/>");
            });
            Assert.Contains("name=\"Call the bank\"", full);
            Assert.Equal("Call the bank today", task.Name);
            Assert.True(task.IsCompleted);
        }

        [Fact]
        public void AHandheldDeleteDeletesTheTaskWhenTheBoxIsTicked()
        {
            ViewContext context = NewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            Handheld(context, sync => Field<CheckBox>(sync, "m_chkDeleteRecords").Checked = true,
                service => service.Send(HandheldSyncService.SyncServiceClient.Delete, task.TaskId.ToString()));
            Assert.Null(context.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable)[task.TaskId]);
            Assert.True(context.GetDatabase().GetSettings().GetDeleteSyncedRecords());
        }

        // The shortcut message once shown and the handheld form's delete choice are each in the settings file a next start reads.
        [Fact]
        public void TheShownShortcutMessageAndTheDeleteChoiceAreReadBackAfterARestart()
        {
            string path = Path.Combine(Path.GetTempPath(), "SyncJobsTests-" + Guid.NewGuid().ToString("N"), "settings.txt");
            Func<ViewContext> start = () => { ViewContext started = new ViewContext(); SettingsFile.Attach(started.GetSettings().Store, path); return started; };
            EventHandler answer = AnswerMessageBoxes();
            using (MainForm2 form = Show(start()))
            {
                Sync(form);
                Application.Idle -= answer;
                Assert.True(start().GetSettings().GetShowShortcutKeys());
                Run(form, Commands.ToolsActiveSync);
                foreach (Form open in OpenForms())
                    if (open is SyncForm)
                    {
                        Field<CheckBox>(open, "m_chkDeleteRecords").Checked = true;
                        open.Close();
                    }
                form.Close(true);
            }
            Assert.True(start().GetSettings().GetDeleteSyncedRecords());
            // A record deleted on the handheld stays unsent after a restart too.
            Guid id = Guid.NewGuid();
            ActiveSyncHelper.MarkDeletedInPi(start(), id);
            Assert.Contains(id.ToString(), start().GetSettings().Store.GetString("HandheldDeleted"));
        }

        [Fact]
        public void AHandheldDeleteOtherwiseKeepsTheTaskUnsentUntilTheHistoryIsReset()
        {
            ViewContext context = NewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Water the plants";
            string afterDelete = null, afterReset = null;
            Handheld(context, sync => { }, service =>
            {
                service.Send(HandheldSyncService.SyncServiceClient.Delete, task.TaskId.ToString());
                afterDelete = service.Send(HandheldSyncService.SyncServiceClient.FullSync, "");
            });
            Handheld(context, sync => Field<Button>(sync, "m_btnReset").PerformClick(),
                service => afterReset = service.Send(HandheldSyncService.SyncServiceClient.FullSync, ""));
            Assert.NotNull(context.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable)[task.TaskId]);
            Assert.DoesNotContain(task.Name, afterDelete);
            Assert.Contains(task.Name, afterReset);
        }

        // Reset Locations unticks the Delete box as well, so a delete from the handheld then keeps the record.
        [Fact]
        public void AfterResetLocationsTheDeleteBoxIsUntickedAndAHandheldDeleteKeepsTheTask()
        {
            ViewContext context = NewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            Handheld(context, sync =>
            {
                Field<CheckBox>(sync, "m_chkDeleteRecords").Checked = true;
                Field<Button>(sync, "m_btnReset").PerformClick();
            }, service => service.Send(HandheldSyncService.SyncServiceClient.Delete, task.TaskId.ToString()));
            Assert.NotNull(context.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable)[task.TaskId]);
            Assert.False(context.GetDatabase().GetSettings().GetDeleteSyncedRecords());
        }

        [Fact]
        public void PrintPreviewOfTheContactsWindowHoldsItsRows()
        {
            ViewContext context = NewContext();
            for (int i = 0; i < 70; i++)
                new Contact(context.GetDatabase()).LastName = "Contact " + i;
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ViewGotoContacts);
                Application.DoEvents();
                int pages = -1;
                WhenShown<Form>(preview =>
                {
                    pages = preview.Controls[0].Controls.Count;
                    preview.Close();
                }, "Print Preview");
                Run(form, Commands.FilePrintPreview);
                form.Close(true);
                // Two pages of rows, each carried over five pages of the columns.
                Assert.Equal(10, pages);
            }
        }

        [Fact]
        public void WithoutAPrinterPrintWritesTheGridsPageToTheFileChosen()
        {
            string file = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N") + ".png");
            ViewContext context = NewContext();
            new Contact(context.GetDatabase()).LastName = "Babbage";
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ViewGotoContacts);
                WhenShown<Form>(dialog =>
                {
                    foreach (Control control in dialog.Controls)
                        if (control is ComboBox && control.Text == "Print.png")
                            control.Text = file;
                    foreach (Control control in dialog.Controls)
                        if (control is Button && control.Text == "Save")
                            ((Button) control).PerformClick();
                }, "Print to File");
                Run(form, Commands.FilePrint);
                form.Close(true);
            }
            using (var page = new System.Drawing.Bitmap(file))
                Assert.True(page.Height > 0);
            File.Delete(file);
        }

        [Fact]
        public void FeedbackSentFromTheHelpMenuIsKeptWithItsSubjectAndText()
        {
            string kept = Path.Combine(Application.UserAppDataPath, "feedback.txt");
            long before = File.Exists(kept) ? new FileInfo(kept).Length : 0;
            string subject = "Week view " + Guid.NewGuid();
            using (MainForm2 form = Show(NewContext()))
            {
                WhenShown<FeedbackForm>(feedback =>
                {
                    Field<TextBox>(feedback, "subjectTextBox").Text = subject;
                    Field<TextBox>(feedback, "descriptionTextBox").Text = "Please add a year view.";
                    Field<Button>(feedback, "sendButton").PerformClick();
                });
                Run(form, Commands.HelpSendFeedback);
                form.Close(true);
            }
            string added = File.ReadAllText(kept).Substring((int) before);
            Assert.Contains(subject, added);
            Assert.Contains("Please add a year view.", added);
        }
    }
}
