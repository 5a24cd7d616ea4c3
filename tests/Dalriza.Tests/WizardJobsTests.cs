using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

namespace Dalriza.Tests
{
    // The planning wizards, the options, the advanced find and the motivation extras, each run from
    // the main window's command.
    public class WizardJobsTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "WizardJobsTests-" + Guid.NewGuid().ToString("N"));

        public WizardJobsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static MainForm2 Show(ViewContext context)
        {
            MainForm2 form = new MainForm2(context);
            form.WindowState = FormWindowState.Normal;
            form.Show();
            Application.DoEvents();
            return form;
        }

        static void Run(MainForm2 form, Commands command)
        {
            form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null);
            Application.DoEvents();
        }

        static T OpenForm<T>() where T : Form
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open is T)
                    return (T) open;
            }
            return null;
        }

        static T Field<T>(object owner, string name)
        {
            return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void WeeklyWizardCommitmentsLandOnTheWeekPlanned()
        {
            ViewContext context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsWeeklyPlanningWizard);
                TimesheetForm wizard = OpenForm<TimesheetForm>();
                Resource2 resource = new Resource2(db);
                Project3 project = new Project3(db);
                project.Name = "Garden";

                ProjectCommitmentCollection week = wizard.GetProjectTimeCommitments(resource);
                ProjectTimeCommitment commitment = new ProjectTimeCommitment(db);
                commitment.ProjectId = project.ProjectId;
                commitment.TimeCommitment = new Duration(90);
                week.AddRecord(commitment);
                wizard.Close();

                DateTime monday = TimesheetForm.GetWeekStart(DateTime.Today, DayOfWeek.Monday);
                Assert.Equal(DayOfWeek.Monday, monday.DayOfWeek);
                Assert.Equal(resource.ResourceId, commitment.ResourceId);
                Assert.Equal(monday, (DateTime) commitment[3]);
                Assert.Equal(90, wizard.GetProjectTimeCommitments(resource).GetTotalCommitted().UnitTotal);
                Assert.Equal(monday.AddDays(6), context.GetSettings().Store.GetDateTime("WeeklyPlanning.EndWeek"));
                form.Close(true);
            }
        }

        [Fact]
        public void ProjectCaptureKeepsTheCapturedTasksOnceWhenOpenedAgain()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsProjectCaptureWizard);
                CloneDatabaseForm capture = OpenForm<CloneDatabaseForm>();
                Project3 project = context.GetCurrentProject(false);
                TaskRecord task = new TaskRecord(capture.ClonedDatabase);
                task.Name = "Dig the beds";
                task.ProjectId = project.ProjectId;
                capture.Close();

                Run(form, Commands.ToolsProjectCaptureWizard);
                OpenForm<CloneDatabaseForm>().Close();
                int tasks = 0;
                foreach (TaskRecord each in context.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable).Select(null))
                {
                    if (each.ProjectId == project.ProjectId)
                        tasks++;
                }
                Assert.Equal(1, tasks);
                form.Close(true);
            }
        }

        [Fact]
        public void AnOptionSetInTheDialogIsReadBackAfterRestart()
        {
            string path = Path.Combine(folder, "settings.txt");
            ViewContext context = new ViewContext();
            SettingsFile.Attach(context.GetSettings().Store, path);
            using (MainForm2 form = Show(context))
            {
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    OptionsForm options = OpenForm<OptionsForm>();
                    if (options == null || !options.Visible)
                        return;
                    timer.Stop();
                    Field<CheckBox>(options, "chkMinimizeToTrayOnClose").Checked = true;
                    Field<Button>(options, "UltraOKButton").PerformClick();
                };
                timer.Start();
                Run(form, Commands.ToolsOptions);
                timer.Dispose();
                form.Close(true);
            }

            ViewContext restarted = new ViewContext();
            SettingsFile.Attach(restarted.GetSettings().Store, path);
            Assert.True(restarted.MinimizeToTrayOnClose());
        }

        [Fact]
        public void AdvancedFindFindsATaskByAWordOfItsNotesAndOpensIt()
        {
            ViewContext context = new ViewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Call the vet";
            task.Notes = "Ask about the pelican";
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.EditAdvancedFind);
                SearchResultsForm find = OpenForm<SearchResultsForm>();
                Field<Control>(find, "cbLookIn").Text = "pelican";
                Field<Button>(find, "btnOK").PerformClick();

                ListView results = Field<ListView>(find, "lvItems");
                Assert.Equal(1, results.Items.Count);
                Assert.Equal(task.TaskId, ((TaskRecord) ((RegexMatchCursor) results.Items[0].Tag).Payload).TaskId);

                // A task has no form of its own: it is shown in the tasks window (without a licence
                // key the master outline, where it would be shown first, does not open).
                Field<Button>(find, "btnOpen").PerformClick();
                MainToolbarForm tasks = (MainToolbarForm) form.FindViewContainer((int) DocumentViewContainerId.Tasks);
                DataGridViewRow selected = tasks.GetChildView().GetGrid().SelectedRows[0];
                Assert.Equal(task.TaskId, ((System.Data.DataRowView) selected.DataBoundItem).Row["TaskId"]);
                find.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void StatementListSavedIsLoadedAgain()
        {
            string path = Path.Combine(folder, "statements.txt");
            using (StringListEditorForm editor = new StringListEditorForm(new StatementListFile(path)))
            {
                editor.Show();
                foreach (string statement in new[] { "I finish what I start", "I keep my word" })
                {
                    Field<Control>(editor, "newItemEditor").Text = statement;
                    Field<Button>(editor, "addButton").PerformClick();
                }
                Field<Button>(editor, "saveButton").PerformClick();
                editor.Close();
            }

            StatementListFile loaded = new StatementListFile(path);
            Assert.Equal(2, loaded.Count);
            Assert.Equal("I keep my word", loaded[1]);
        }

        [Fact]
        public void TheWeekPlannedStartsOnTheLastStartDayOnOrBeforeTheDay()
        {
            DateTime sunday = new DateTime(2026, 12, 13);
            Assert.Equal(new DateTime(2026, 12, 7), TimesheetForm.GetWeekStart(sunday.AddHours(15), DayOfWeek.Monday));
            Assert.Equal(sunday, TimesheetForm.GetWeekStart(sunday, DayOfWeek.Sunday));
            Assert.Equal(new DateTime(2026, 12, 12), TimesheetForm.GetWeekStart(sunday, DayOfWeek.Saturday));
        }

        [Fact]
        public void AutoSaveTurnedOffInTheDialogIsReadAsOffAgain()
        {
            ViewContext context = new ViewContext();
            using (OptionsForm options = new OptionsForm())
            {
                options.LoadSettings(context);
                Assert.True(Field<CheckBox>(options, "chkEnableAutoSave").Checked);
                Field<CheckBox>(options, "chkEnableAutoSave").Checked = false;
                options.SaveSettings(context);
            }
            using (OptionsForm options = new OptionsForm())
            {
                options.LoadSettings(context);
                Assert.False(Field<CheckBox>(options, "chkEnableAutoSave").Checked);
            }
        }

        [Fact]
        public void AdvancedFindTakesTheTextLiterallyUnlessAskedForPatterns()
        {
            ViewContext context = new ViewContext();
            new TaskRecord(context.GetDatabase()).Notes = "Budget (draft) due";
            new TaskRecord(context.GetDatabase()).Notes = "Budget draft due";
            using (SearchResultsForm find = new SearchResultsForm())
            {
                find.SetContext(context, null);
                find.Show();
                Field<Control>(find, "cbLookIn").Text = "(draft)";
                Field<Button>(find, "btnOK").PerformClick();
                Assert.Equal(1, Field<ListView>(find, "lvItems").Items.Count);

                Field<CheckBox>(find, "cbBox").Checked = true;
                Field<Button>(find, "btnOK").PerformClick();
                Assert.Equal(2, Field<ListView>(find, "lvItems").Items.Count);
                find.Close();
            }
        }

        [Fact]
        public void StatementMovedUpKeepsItsPlaceInTheFile()
        {
            string path = Path.Combine(folder, "statements.txt");
            File.WriteAllLines(path, new[] { "First", "", "Second" });
            StatementListFile statements = new StatementListFile(path);
            Assert.Equal(2, statements.Count);
            using (StringListEditorForm editor = new StringListEditorForm(statements))
            {
                editor.Show();
                Field<Control>(editor, "newItemEditor").Text = "Third";
                Field<Button>(editor, "addButton").PerformClick();
                Field<Button>(editor, "upButton").PerformClick();
                Assert.True(statements.IsModified);
                Field<Button>(editor, "saveButton").PerformClick();
                editor.Close();
            }
            Assert.Equal(new[] { "First", "Third", "Second" }, File.ReadAllLines(path));
        }

        [Fact]
        public void QuotesOpenOnStartOnlyWhereTheOptionSaysSo()
        {
            try
            {
                using (MainForm2 form = Show(new ViewContext()))
                {
                    Assert.Null(OpenForm<QuoteViewerForm>());
                    form.Close(true);
                }
                InterfaceMode.GetInstance().SetShowQuotesOnStartup(true);
                using (MainForm2 form = Show(new ViewContext()))
                {
                    QuoteViewerForm quotes = OpenForm<QuoteViewerForm>();
                    Assert.NotNull(quotes);
                    quotes.Close();
                    form.Close(true);
                }
            }
            finally
            {
                InterfaceMode.GetInstance().SetShowQuotesOnStartup(false);
            }
        }
    }
}
