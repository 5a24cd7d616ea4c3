using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using DefaultResultAreas = Dalriza.Achieve.Model.DefaultResultAreas;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // The planning wizards, the options, the advanced find and the motivation extras, each run from
    // the main window's command. Window tests of different classes must not run at once (Mono's
    // Windows Forms crashes), so these share the collection of the main window's tests.
    [Collection("LicenseManager.CurrentContext")]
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

        [Fact]
        public void WeeklyWizardCommitmentsLandOnTheWeekPlanned()
        {
            ViewContext context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            TimeChartEntry chart = new TimeChartEntry(db);
            Resource2 resource = new Resource2(db);
            DateTime monday = DateTime.Today.AddDays(-(((int) DateTime.Today.DayOfWeek + 6) % 7));
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsWeeklyPlanningWizard);
                TimesheetForm wizard = OpenForm<TimesheetForm>();
                // The block scheduling page offers the time charts of the data.
                ProjectBlockSchedulePanel blocks = Field<ProjectBlockSchedulePanel>(wizard, "dmh");
                ChartSelectorCombo charts = Field<ChartSelectorCombo>(blocks, "timeChartPicker");
                Assert.Equal(chart.RecordId, charts.Items[charts.Items.Count - 1].DataValue);
                Project3 project = new Project3(db);
                project.Name = "Garden";

                ProjectCommitmentCollection week = wizard.GetProjectTimeCommitments(resource);
                ProjectTimeCommitment commitment = new ProjectTimeCommitment(db);
                commitment.ProjectId = project.ProjectId;
                commitment.TimeCommitment = new Duration(90);
                week.AddRecord(commitment);
                wizard.Close();

                Assert.Equal(90, wizard.GetProjectTimeCommitments(resource).GetTotalCommitted().UnitTotal);
                Assert.Equal(monday.AddDays(6), context.GetSettings().Store.GetDateTime("WeeklyPlanning.EndWeek"));
                form.Close(true);
            }

            string path = Path.Combine(folder, "plan.xml");
            db.SaveAs(path);
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            ProjectTimeCommitment saved = Assert.Single(ProjectTimeCommitment.GetProjectTimeCommitments(reopened, null));
            Assert.Equal(resource.ResourceId, saved.ResourceId);
            Assert.Equal(monday, (DateTime) saved[3]);
        }

        // A licence context of the test's own that holds a saved key for the program's licence (the
        // goal module the daily wizard's goals need).
        class LicensedContext : System.ComponentModel.LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(LicenseInfo) ? "test-key" : null;
            }
        }

        [Fact]
        public void DailyWizardStepsThroughTheActiveAGoalsOnly()
        {
            System.ComponentModel.LicenseContext old = System.ComponentModel.LicenseManager.CurrentContext;
            System.ComponentModel.LicenseManager.CurrentContext = new LicensedContext();
            try
            {
                ViewContext context = new ViewContext();
                foreach (string name in new[] { "Run a marathon", "Learn Welsh" })
                {
                    Project3 goal = new Project3(context.GetDatabase());
                    goal.Name = name;
                    goal.ProjectType = Dalriza.Achieve.PTA.ProjectGoalType.Goal;
                    goal.Priority = RecordBase.ParsePriority("A1");
                    if (name == "Learn Welsh")
                        goal.Status = Dalriza.Achieve.PTA.ProjectStatus.Proposed;
                }
                using (MainForm2 form = Show(context))
                {
                    Run(form, Commands.ToolsDailyPlanningWizard);
                    DateRangeForm wizard = OpenForm<DateRangeForm>();
                    System.Collections.ArrayList goals = Field<System.Collections.ArrayList>(Field<GoalProjectsForm>(wizard, "goalProjectsPage"), "goalList");
                    Assert.Equal("Run a marathon", ((Project3) Assert.Single(goals)).Name);
                    wizard.Close();
                    form.Close(true);
                }
            }
            finally
            {
                System.ComponentModel.LicenseManager.CurrentContext = old;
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
                Assert.True(capture.SaveRecord());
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

        // The capture wizard's Save brings back the columns it changed; a
        // description set meanwhile in the main data (the Tasks window) stays.
        [Fact]
        public void ProjectCaptureSaveKeepsAnEditMadeElsewhereMeanwhile()
        {
            ViewContext context = new ViewContext();
            TaskRecord task = new TaskRecord(context.GetDatabase());
            task.Name = "Hire a plumber";
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsProjectCaptureWizard);
                CloneDatabaseForm capture = OpenForm<CloneDatabaseForm>();
                task.Description = "call Tom";
                ((TaskRecord) capture.ClonedDatabase.TableOf(DataSetBase.RecordType.TasksTable).GetBaseRecordWithId(task.TaskId)).Name = "Hire a licensed plumber";
                Assert.True(capture.SaveRecord());
                capture.Close();
                Assert.Equal("Hire a licensed plumber", task.Name);
                Assert.Equal("call Tom", task.Description);
                form.Close(true);
            }
        }

        // The daily wizard's goal page shows the goal it stands on in its boxes; its grid
        // lists that goal's own actions (by the goal column form 80's Strategy tab gives them) and follows Next Item
        // and Previous Item.
        [Fact]
        public void DailyWizardsGoalPageShowsTheChosenGoalAndItsOwnActions()
        {
            System.ComponentModel.LicenseContext old = System.ComponentModel.LicenseManager.CurrentContext;
            System.ComponentModel.LicenseManager.CurrentContext = new LicensedContext();
            try
            {
                ViewContext context = new ViewContext();
                Project3 welsh = new Project3(context.GetDatabase());
                welsh.Name = "Learn Welsh";
                welsh.ProjectType = Dalriza.Achieve.PTA.ProjectGoalType.Goal;
                welsh.Priority = RecordBase.ParsePriority("A2");
                Project3 goal = new Project3(context.GetDatabase());
                goal.Name = "Run a marathon";
                goal.ProjectType = Dalriza.Achieve.PTA.ProjectGoalType.Goal;
                goal.Priority = RecordBase.ParsePriority("A1");
                goal.GoalDefinition = "42 km in one go";
                foreach (string title in new[] { "Practice daily", "Run 5 km" })
                {
                    NestedGoalAction action = new NestedGoalAction(context.GetDatabase());
                    action.GoalId = goal.ProjectId;
                    action.Title = title;
                }
                using (MainForm2 form = Show(context))
                {
                    Run(form, Commands.ToolsDailyPlanningWizard);
                    DateRangeForm wizard = OpenForm<DateRangeForm>();
                    GoalProjectsForm page = Field<GoalProjectsForm>(wizard, "goalProjectsPage");
                    Field<CheckBox>(page, "autoSelectCheck").Checked = false;
                    NoteItemView grid = Field<NoteItemView>(page, "goalGrid");
                    Func<string> titles = () => string.Join(",", grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(r => r.Cells["Title"].Text));
                    Assert.Equal("Run a marathon", Field<Control>(page, "descriptionEditor").Text);
                    Assert.Equal("42 km in one go", Field<Control>(page, "notesEditor").Text);
                    Assert.Equal("Practice daily,Run 5 km", titles());
                    wizard.NextItem();
                    Assert.Equal("", titles());
                    wizard.PreviousItem();
                    Assert.Equal("Practice daily,Run 5 km", titles());
                    wizard.Close();
                    form.Close(true);
                }
            }
            finally
            {
                System.ComponentModel.LicenseManager.CurrentContext = old;
            }
        }

        // The capture wizard works on the project chosen in the projects window.
        [Fact]
        public void ProjectCaptureWorksOnTheProjectChosenInTheProjectsWindow()
        {
            ViewContext context = new ViewContext();
            Project3 project = new Project3(context.GetDatabase());
            project.Name = "Garden";
            new TaskRecord(context.GetDatabase()).ProjectId = project.ProjectId;
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ViewGotoProjects);
                ToolbarViewBase projects = (ToolbarViewBase) form.FindViewContainer((int) DocumentViewContainerId.Projects);
                Assert.True(projects.GetView().SelectById(project.ProjectId));
                Run(form, Commands.ToolsProjectCaptureWizard);
                CloneDatabaseForm capture = OpenForm<CloneDatabaseForm>();
                Assert.Equal(project.ProjectId, capture.GetRecordTypeCode());
                Assert.Equal(1, Field<NoteItemView>(Field<TaskChooserPage>(capture, "m_pgTaskChooser"), "GridControl").Rows.Count);
                capture.Close();
                form.Close(true);
            }
        }

        // In a new data file the weekly wizard offers the user's work and personal resources.
        [Fact]
        public void WeeklyWizardOffersTheUsersResourcesInANewFile()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsWeeklyPlanningWizard);
                TimesheetForm wizard = OpenForm<TimesheetForm>();
                System.Collections.ArrayList resources = Field<System.Collections.ArrayList>(Field<ResourceSettingsForm>(wizard, "dmf"), "m_resources");
                Assert.Equal(2, resources.Count);
                Assert.Equal(context.GetCurrentPerson().WorkResourceId, ((Resource2) resources[0]).ResourceId);
                wizard.Close();
                form.Close(true);
            }
            Assert.Equal(2, context.GetDatabase().TableOf(DataSetBase.RecordType.WorkResourcesTable).Select(null).Count);
        }

        // The weekly wizard's result area page shows the mission typed on form 40 as text.
        [Fact]
        public void WeeklyWizardShowsTheMissionTypedOnTheResultAreaForm()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.FileNewResultArea);
                RecordDetailForm area = OpenForm<RecordDetailForm>();
                RecordTextEditor mission = Find<RecordTextEditor>(area);
                Control missionTab = mission;
                while (!(missionTab is TabPage))
                    missionTab = missionTab.Parent;
                ((TabControl) missionTab.Parent).SelectedTab = (TabPage) missionTab;
                Application.DoEvents();
                mission.Text = "Serve the town";
                Assert.True(area.SaveRecord());
                area.Close();

                Run(form, Commands.ToolsWeeklyPlanningWizard);
                TimesheetForm wizard = OpenForm<TimesheetForm>();
                Assert.Equal("Serve the town", Field<Control>(Field<ResultAreaForm2>(wizard, "dmd"), "m_missionStatement").Text.Trim());
                // The result areas grid shows the mission as text too.
                Assert.Equal("Serve the town", Field<NoteItemView>(Field<ResultAreaForm2>(wizard, "dmd"), "m_gridResultAreas").Rows[0].Cells["MissionStatement"].Text.Trim());
                wizard.Close();
                form.Close(true);
            }
        }

        // The weekly wizard's New time chart keeps the name given on the chart form's General tab.
        [Fact]
        public void WeeklyWizardsNewTimeChartKeepsItsName()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsWeeklyPlanningWizard);
                TimesheetForm wizard = OpenForm<TimesheetForm>();
                Button create = Field<Button>(Field<TimeChartEditForm>(wizard, "dmg"), "m_NewButton");
                typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(create, new object[] { EventArgs.Empty });
                RecordTabbedForm chartForm = OpenForm<RecordTabbedForm>();
                Field<TextBox>(Field<ItemEditForm>(chartForm, "tabInfo"), "nameTextBox").Text = "Ideal week";
                Assert.True(chartForm.SaveRecord());
                chartForm.Close();
                TimeChartEntry made = (TimeChartEntry) Assert.Single(context.GetDatabase().TableOf(DataSetBase.RecordType.TimeChartsTable).Select(null));
                Assert.Equal("Ideal week", made.Name);
                wizard.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void GettingStartedAddsTheResultAreasChosenWhenItClosesAndNoneOnCancel()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ToolsGettingStartedWizard);
                WizardForm wizard = OpenForm<WizardForm>();
                Assert.False(context.IsDefaultResultArea(DefaultResultAreas.HealthAndFitness));
                Field<CheckBox>(Field<ResultAreasForm>(wizard, "pageTab4"), "chkbHealthAndFitness").Checked = true;
                wizard.Close();
                Assert.True(context.IsDefaultResultArea(DefaultResultAreas.HealthAndFitness));

                // Cancel closes it without adding the areas chosen.
                Run(form, Commands.ToolsGettingStartedWizard);
                wizard = OpenForm<WizardForm>();
                Field<CheckBox>(Field<ResultAreasForm>(wizard, "pageTab4"), "chkbFun").Checked = true;
                Field<Button>(wizard, "cancelButton").PerformClick();
                Assert.True(wizard.IsDisposed);
                Assert.False(context.IsDefaultResultArea(DefaultResultAreas.Fun));
                form.Close(true);
            }
        }

        // An option set in the dialog is read back after a restart; Options opened a second time shows
        // the priority colours saved by the first by name (Red, not #FF0000).
        [Fact]
        public void AnOptionSetInTheDialogIsReadBackAfterRestartAndTheColoursByName()
        {
            string path = Path.Combine(folder, "settings.txt");
            ViewContext context = new ViewContext();
            SettingsFile.Attach(context.GetSettings().Store, path);
            using (MainForm2 form = Show(context))
            {
                string shown = null;
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    OptionsForm options = OpenForm<OptionsForm>();
                    if (options == null || !options.Visible)
                        return;
                    timer.Stop();
                    shown = ((System.Drawing.Color) Field<Infragistics.Win.UltraWinEditors.UltraColorPicker>(options, "colorPickerPriorityA").SelectedItem).Name;
                    Field<CheckBox>(options, "chkMinimizeToTrayOnClose").Checked = true;
                    Field<Button>(options, "UltraOKButton").PerformClick();
                };
                timer.Start();
                Run(form, Commands.ToolsOptions);
                timer.Start();
                Run(form, Commands.ToolsOptions);
                timer.Dispose();
                Assert.Equal("Red", shown);
                form.Close(true);
            }

            ViewContext restarted = new ViewContext();
            SettingsFile.Attach(restarted.GetSettings().Store, path);
            Assert.True(restarted.MinimizeToTrayOnClose());
        }

        // A task is listed under its name and type (not its id and class name).
        [Fact]
        public void AdvancedFindFindsATaskByAWordOfItsNotesUnderItsNameAndTypeAndOpensIt()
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
                Assert.Equal("Call the vet [Notes]", results.Items[0].SubItems[0].Text);
                Assert.NotEqual(typeof(TaskRecord).Name, results.Items[0].SubItems[1].Text);

                // A task has no form of its own: it is shown in the tasks window (without a licence
                // key the master outline, where it would be shown first, does not open).
                Field<Button>(find, "btnOpen").PerformClick();
                MainToolbarForm tasks = (MainToolbarForm) form.FindViewContainer((int) DocumentViewContainerId.Tasks);
                DataGridViewRow selected = tasks.GetChildView().GetGrid().SelectedRows[0];
                Assert.Equal(task.TaskId, ((TaskRecord) selected.DataBoundItem).TaskId);
                find.Close();
                form.Close(true);
            }
        }

        // A note's hit is shown in the notes window (View Item) and opened in form 220.
        // Also the middle note of three, while the new notes window's grid shows no whole row.
        [Fact]
        public void AdvancedFindShowsANoteInTheNotesWindowAndOpensItInItsForm()
        {
            ViewContext context = new ViewContext();
            new NoteItem(context.GetDatabase()).Notes = "Alpha";
            NoteItem note = new NoteItem(context.GetDatabase());
            note.Notes = "Feed the pelican";
            new NoteItem(context.GetDatabase()).Notes = "Gamma";
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.EditAdvancedFind);
                SearchResultsForm find = OpenForm<SearchResultsForm>();
                Field<Control>(find, "cbLookIn").Text = "pelican";
                Field<Button>(find, "btnOK").PerformClick();
                Field<ListView>(find, "lvItems").Items[0].Selected = true;

                Field<Button>(find, "btnOpen").PerformClick();
                Control notes = (Control) form.FindViewContainer((int) DocumentViewContainerId.Notes);
                Assert.Equal(note.NoteItemId, ((NoteItem) Find<NoteItemView>(notes).SelectedRows[0].DataBoundItem).NoteItemId);
                Field<Button>(find, "btnNext").PerformClick();
                Assert.NotNull(context.FindOpenForm(220, note.RecordId));
                find.Close();
                form.Close(true);
            }
        }

        // A record is listed once for each of its own fields that match (under its name,
        // type and field), rich text as its text, and a note's text once (not again as its plain copy).
        [Fact]
        public void AdvancedFindListsEachMatchingFieldOnceWithTheRecordsNameTypeAndFieldAndRichTextAsText()
        {
            ViewContext context = new ViewContext();
            Project3 project = new Project3(context.GetDatabase());
            project.Name = "Paint the shed";
            ResultArea area = new ResultArea(context.GetDatabase());
            area.Name = "Health";
            area.MissionStatement = @"{\rtf1\ansi Serve the town\par}";
            NoteItem note = new NoteItem(context.GetDatabase());
            note.Title = "Shed";
            note.Notes = "Oil the hinges";
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.EditAdvancedFind);
                SearchResultsForm find = OpenForm<SearchResultsForm>();
                Field<Control>(find, "cbLookIn").Text = "the";
                Field<Button>(find, "btnOK").PerformClick();

                ListView results = Field<ListView>(find, "lvItems");
                string[] found = new string[results.Items.Count];
                for (int i = 0; i < found.Length; i++)
                    found[i] = results.Items[i].SubItems[0].Text + " | " + results.Items[i].SubItems[1].Text + " | " + results.Items[i].SubItems[2].Text + " | " + results.Items[i].SubItems[3].Text;
                Assert.Equal(new[] { "Paint the shed [Name] | " + project.RecordTypeDisplayName + " | Name | Paint the shed",
                    "Health [MissionStatement] | " + area.RecordTypeDisplayName + " | MissionStatement | Serve the town\n",
                    "Shed [Notes] | " + note.RecordTypeDisplayName + " | Notes | Oil the hinges" }, found);
                find.Close();
                form.Close(true);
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
