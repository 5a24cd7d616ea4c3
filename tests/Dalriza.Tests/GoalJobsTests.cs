using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // Result areas, wishes and the wish brainstorming wizard, dreams and goals, run from the main window.
    [Collection("LicenseManager.CurrentContext")]
    public class GoalJobsTests
    {
        // A licence context of the test's own that holds a saved key for the program's licence.
        class KeyedContext : LicenseContext
        {
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                return type == typeof(LicenseInfo) ? "test-key" : null;
            }
        }

        // The controls of the type inside the control, in order.
        static System.Collections.Generic.IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                    yield return (T) control;
                foreach (T found in All<T>(control))
                    yield return found;
            }
        }

        [Fact]
        public void AResultAreasMissionStatementIsSavedAndReopened()
        {
            string path = Path.Combine(Path.GetTempPath(), "GoalJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResultArea);
                RecordDetailForm form = OpenForm<RecordDetailForm>();
                Assert.NotNull(form);
                System.Linq.Enumerable.First(All<RecordTextEditor>(form)).Value = "Serve the town";
                Assert.True(form.SaveRecord());
                Guid id = (Guid) form.RecordId;
                form.Close();
                context.GetDatabase().SaveAs(path);
                main.Close(true);

                PlannerDatabase reopened = new PlannerDatabase();
                reopened.Open(path);
                ResultArea area = (ResultArea) reopened.TableOf(DataSetBase.RecordType.ResultAreasTable).GetBaseRecordWithId(id);
                Assert.Equal("Serve the town", area.MissionStatement);
            }
            File.Delete(path);
        }

        // Form 40's tabs: the Strengths box of the strengths/weaknesses tab was never
        // saved, the area's table knew no column for its field; all four boxes reach the area now.
        [Fact]
        public void TheResultAreaFormSavesAllFourStrengthsWeaknessesBoxes()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResultArea);
                RecordDetailForm form = OpenForm<RecordDetailForm>();
                SwotControl swot = Find<SwotControl>(form);
                foreach (string box in new[] { "strengthsEditor", "weaknessesEditor", "opportunitiesEditor", "threatsEditor" })
                    Field<TextBox>(swot, box).Text = box;
                Assert.True(form.SaveRecord());
                ResultArea area = (ResultArea) context.GetDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable).GetBaseRecordWithId(form.RecordId);
                form.Close();
                Assert.Equal(new[] { "strengthsEditor", "weaknessesEditor", "opportunitiesEditor", "threatsEditor" },
                    new[] { area.Strengths, area.Weaknesses, area.Opportunities, area.Threats });
                main.Close(true);
            }
        }

        // Form 40's Mission tab: the Guiding Principles grid shows the principles' columns, and one
        // typed there is saved with the area and reaches the file.
        [Fact]
        public void AGuidingPrincipleTypedOnTheMissionTabReachesTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "GoalJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResultArea);
                RecordDetailForm form = OpenForm<RecordDetailForm>();
                NoteItemView grid = Field<NoteItemView>(Find<MissionStatementForm>(form), "ResponseTable");
                Assert.True(grid.Columns["Title"].Visible);
                grid.Focus();
                grid.CreateNewRecord();
                grid.EditingControl.Text = "Be kind";
                Assert.True(form.SaveRecord());
                form.Close();
                context.GetDatabase().SaveAs(path);
                main.Close(true);
            }
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            Assert.Equal("Be kind", ((Principle) reopened.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).Select(null)[0]).Title);
            File.Delete(path);
        }

        static ResultAreaWish Wish(PlannerDatabase db, ResultArea area, MotivationType type)
        {
            ResultAreaWish wish = new ResultAreaWish(db);
            wish.ResultAreaId = (Guid) area.RecordId;
            wish.Type = type;
            return wish;
        }

        // The motivation page of form 40 shows each wish of the area in the grid of its type only. The
        // grids are read-only (the first commit), so Insert there adds no blank wish that Save would keep.
        [Fact]
        public void AResultAreasWishesShowInTheQuadrantOfTheirType()
        {
            ViewContext context = new ViewContext();
            ResultArea area = new ResultArea(context.GetDatabase());
            Wish(context.GetDatabase(), area, MotivationType.WantAndHave);
            Wish(context.GetDatabase(), new ResultArea(context.GetDatabase()), MotivationType.WantAndHave);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoResultAreas);
                WishViewHost window = (WishViewHost) main.FindViewContainer((int) DocumentViewContainerId.ResultAreas);
                RecordInformationForm form = window.GetGridView().OpenRecordForm(area, false);
                int rows = 0, grids = 0;
                foreach (DetailInformationFormBase tab in form.GetTabs())
                    if (tab is MotivationQuadrantScreen)
                        foreach (NoteItemView grid in All<NoteItemView>(tab))
                        {
                            grids++;
                            rows += grid.Rows.Count;
                        }
                Assert.Equal(4, grids);
                Assert.Equal(1, rows);
                foreach (DetailInformationFormBase tab in form.GetTabs())
                    if (tab is MotivationQuadrantScreen)
                        foreach (NoteItemView grid in All<NoteItemView>(tab))
                            KeyDown(grid, Keys.Insert);
                Assert.True(form.SaveRecord());
                Assert.Equal(2, context.GetDatabase().TableOf(DataSetBase.RecordType.WishesTable).Count);
                form.Close();
                main.Close(true);
            }
        }

        [Fact]
        public void ANewWishIsSavedToTheDataFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "GoalJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewWish);
                RecordMainForm form = OpenForm<RecordMainForm>();
                Assert.True(form.SaveRecord());
                Guid id = (Guid) form.RecordId;
                form.Close();
                context.GetDatabase().SaveAs(path);
                main.Close(true);

                PlannerDatabase reopened = new PlannerDatabase();
                reopened.Open(path);
                Assert.IsType<ResultAreaWish>(reopened.TableOf(DataSetBase.RecordType.WishesTable).GetBaseRecordWithId(id));
            }
            File.Delete(path);
        }

        // The wizard (110) holds the chosen area's wishes, one list a motivation type.
        [Fact]
        public void TheWishWizardSortsTheAreasWishesByMotivation()
        {
            ViewContext context = new ViewContext();
            ResultArea area = new ResultArea(context.GetDatabase());
            Wish(context.GetDatabase(), area, MotivationType.WantAndHave);
            Wish(context.GetDatabase(), area, MotivationType.WantAndHave);
            Wish(context.GetDatabase(), area, MotivationType.DontWantAndHave);
            Wish(context.GetDatabase(), new ResultArea(context.GetDatabase()), MotivationType.WantAndHave);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm wizard = OpenForm<ResultAreaForm>();
                wizard.FilterOnResultAreaId(area.RecordId);
                Assert.Equal(area.RecordId, wizard.GetSelectedResultArea().RecordId);
                Assert.Equal(2, wizard.GetWantAndHaveFilter().Count);
                Assert.Equal(1, wizard.GetRecordTypeCode().Count);
                Assert.Equal(0, wizard.HasMasterForm().Count);
                wizard.Close();
                main.Close(true);
            }
        }

        // Choosing another area in the wizard's area list lists that area's wishes at once.
        [Fact]
        public void TheWishWizardListsTheChosenAreasWishes()
        {
            ViewContext context = new ViewContext();
            ResultArea career = new ResultArea(context.GetDatabase());
            ResultArea home = new ResultArea(context.GetDatabase());
            for (int i = 0; i < 3; i++)
                Wish(context.GetDatabase(), career, MotivationType.DontWantAndDontHave);
            Wish(context.GetDatabase(), home, MotivationType.DontWantAndDontHave);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm wizard = OpenForm<ResultAreaForm>();
                WishesPrimaryForm page = System.Linq.Enumerable.First(All<WishesPrimaryForm>(wizard));
                Infragistics.Win.UltraWinEditors.UltraComboEditor list = System.Linq.Enumerable.First(All<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page));
                NoteItemView grid = System.Linq.Enumerable.First(All<NoteItemView>(page));
                list.SelectMatchingItem(career.RecordId, 0);
                Assert.Equal(3, grid.Rows.Count);
                list.SelectMatchingItem(home.RecordId, 0);
                Assert.Equal(1, grid.Rows.Count);
                wizard.Close();
                main.Close(true);
            }
        }

        // Behind the goal module check, with a licence of the test's own: a goal opens in form 80.
        [Fact]
        public void AGoalOpensTheGoalFormAndHoldsItsProjects()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.FileNewGoal);
                    GoalDetailForm form = OpenForm<GoalDetailForm>();
                    Project3 goal = (Project3) form.Record;
                    goal.SetGoalType(true);
                    Assert.True(form.SaveRecord());
                    form.Close();
                    goal = (Project3) context.GetDatabase().TableOf(DataSetBase.RecordType.ProjectsTable).GetBaseRecordWithId(goal.RecordId);

                    Project3 project = new Project3(context.GetDatabase());
                    project.ParentProjectId = (Guid) goal.RecordId;
                    Assert.Single(goal.ChildProjects);

                    RecordInformationForm again = new ProjectNode(null, goal).CreateInformationForm(context, (Guid) goal.RecordId, false);
                    Assert.IsType<GoalDetailForm>(again);
                    again.Dispose();
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        [Fact]
        public void ANewDreamIsSavedFromTheDreamForm()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewDream);
                MainForm form = OpenForm<MainForm>();
                Assert.True(form.SaveRecord());
                Assert.IsType<GoalDream>(context.GetDatabase().TableOf(DataSetBase.RecordType.DreamsTable).GetBaseRecordWithId(form.RecordId));
                form.Close();
                main.Close(true);
            }
        }

        // A new dream whose form 60 closes unsaved leaves no dream and nothing to save.
        [Fact]
        public void ANewDreamClosedUnsavedLeavesNoDreamAndNoSaveQuestion()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewDream);
                OpenForm<MainForm>().Close();
                Assert.Empty(context.GetDatabase().TableOf(DataSetBase.RecordType.DreamsTable).Select(null));
                Assert.False(context.GetDatabase().IsModified);
                main.Close(true);
            }
        }

        static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null)
                    return (T) field.GetValue(owner);
            }
            return default(T);
        }

        // Form 40's category list holds the data file's categories; the one chosen is saved, and none once it is cleared.
        [Fact]
        public void AResultAreaGetsTheCategoryChosenFromTheDataFilesList()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResultArea);
                RecordDetailForm form = OpenForm<RecordDetailForm>();
                ChartSelectorCombo categories = Field<ChartSelectorCombo>(Find<RiskDetailControl>(form), "categoryEditor");
                Assert.Equal(2, categories.Items.Count);
                Assert.True(categories.SelectMatchingItem(PlannerDatabase.WorkCategoryId, 0));
                Assert.True(form.SaveRecord());
                ResultArea area = (ResultArea) context.GetDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable).GetBaseRecordWithId(form.RecordId);
                Assert.Equal(PlannerDatabase.WorkCategoryId, area.CategoryId);
                // Cleared again, the area is saved with no category.
                categories.SelectedIndex = -1;
                Assert.True(form.SaveRecord());
                Assert.Equal(Guid.Empty, area.CategoryId);
                form.Close();
                main.Close(true);
            }
        }

        // The wish form and the wish wizard list the result areas; a wish gets the one chosen.
        [Fact]
        public void TheWishFormAndTheWishWizardListTheResultAreas()
        {
            ViewContext context = new ViewContext();
            ResultArea area = new ResultArea(context.GetDatabase());
            area.Name = "Health";
            Wish(context.GetDatabase(), area, MotivationType.DontWantAndDontHave);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewWish);
                RecordMainForm form = OpenForm<RecordMainForm>();
                ChartSelectorCombo areas = Field<ChartSelectorCombo>(Find<GoalEditForm>(form), "_resultAreaCombo");
                Assert.True(areas.SelectMatchingItem(area.RecordId, 0));
                Assert.True(form.SaveRecord());
                Assert.Equal(area.RecordId, ((ResultAreaWish) context.GetDatabase().TableOf(DataSetBase.RecordType.WishesTable).GetBaseRecordWithId(form.RecordId)).ResultAreaId);
                form.Close();

                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm wizard = OpenForm<ResultAreaForm>();
                WishesPrimaryForm page = Field<WishesPrimaryForm>(wizard, "step1Page");
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page, "resultList").SelectMatchingItem(area.RecordId, 0);
                Assert.Equal(area.RecordId, wizard.GetResultAreaId());
                Assert.Equal(1, Field<NoteItemView>(page, "wishGrid").Rows.Count);
                wizard.Close();
                main.Close(true);
            }
        }

        // The wizard (110) edits a copy of the data: a wish typed on step 1, a wish renamed there and a
        // wish whose row is selected and deleted (Delete) reach the data by its Save.
        [Fact]
        public void WishesTypedRenamedAndDeletedInTheWishWizardReachTheDataByItsSave()
        {
            ViewContext context = new ViewContext();
            ResultArea area = new ResultArea(context.GetDatabase());
            Wish(context.GetDatabase(), area, MotivationType.DontWantAndDontHave);
            Wish(context.GetDatabase(), area, MotivationType.DontWantAndDontHave);
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm wizard = OpenForm<ResultAreaForm>();
                WishesPrimaryForm page = Field<WishesPrimaryForm>(wizard, "step1Page");
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page, "resultList").SelectMatchingItem(area.RecordId, 0);
                NoteItemView grid = Field<NoteItemView>(page, "wishGrid");
                grid.Focus();
                grid.ActiveRow = grid.Rows[1];
                grid.Rows[1].Selected = true;
                ResultAreaWish kept = (ResultAreaWish) context.GetDatabase().TableOf(DataSetBase.RecordType.WishesTable).GetBaseRecordWithId(grid.GetRecord(grid.Rows[0]).RecordId);
                KeyDown(grid, Keys.Delete);
                grid.ActiveCell = grid.Rows[0].Cells["Title"];
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "Eat well";
                KeyDown(grid, Keys.Insert);
                grid.EditingControl.Text = "Sleep well";
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                Assert.True(wizard.SaveRecord());
                System.Collections.ArrayList wishes = context.GetDatabase().TableOf(DataSetBase.RecordType.WishesTable).Select(null);
                Assert.Equal(2, wishes.Count);
                Assert.Contains(wishes.ToArray(), w => ((ResultAreaWish) w).Title == "Sleep well" && ((ResultAreaWish) w).ResultAreaId == (Guid) area.RecordId);
                Assert.Equal("Eat well", kept.Title);
                wizard.Close();
                main.Close(true);
            }
        }

        // A plain Insert pressed in the wizard's editing Title cell keeps the typed title and adds the next row.
        [Fact]
        public void InsertInAnEditingCellOfTheWishWizardAddsTheNextWish()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm wizard = OpenForm<ResultAreaForm>();
                NoteItemView grid = Field<NoteItemView>(Field<WishesPrimaryForm>(wizard, "step1Page"), "wishGrid");
                grid.Focus();
                KeyDown(grid, Keys.Insert);
                grid.EditingControl.Text = "Eat well";
                Message insert = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Insert, IntPtr.Zero);
                grid.EditingControl.PreProcessMessage(ref insert);
                grid.EditingControl.Text = "Sleep well";
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                Assert.True(wizard.SaveRecord());
                System.Collections.ArrayList wishes = context.GetDatabase().TableOf(DataSetBase.RecordType.WishesTable).Select(null);
                Assert.Equal(2, wishes.Count);
                Assert.Contains(wishes.ToArray(), w => ((ResultAreaWish) w).Title == "Eat well");
                Assert.Contains(wishes.ToArray(), w => ((ResultAreaWish) w).Title == "Sleep well");
                wizard.Close();
                main.Close(true);
            }
        }

        // The goal form's General page takes the goal's name and priority; a goal made
        // from File > New is of goal type (what the goals window lists).
        [Fact]
        public void TheGoalFormsGeneralPageSavesTheGoalsNameAndPriority()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.FileNewGoal);
                    GoalDetailForm form = OpenForm<GoalDetailForm>();
                    GeneralTab page = Find<GeneralTab>(form);
                    Field<ComboBox>(page, "cboViewElement").Text = "Run a marathon";
                    Field<TextBox>(page, "priorityField").Text = "A1";
                    Assert.True(form.SaveRecord());
                    Project3 goal = (Project3) context.GetDatabase().MasterProjects[form.RecordId];
                    form.Close();
                    Assert.Equal("Run a marathon", goal.Name);
                    Assert.Equal("A1", goal.PriorityText);
                    Assert.True(goal.IsGoalForm);
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // The goal form's steps grid shows the step's fields; a step entered there is
        // saved with the goal.
        [Fact]
        public void AStepEnteredOnTheGoalFormIsSavedWithTheGoal()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.FileNewGoal);
                    GoalDetailForm form = OpenForm<GoalDetailForm>();
                    NoteItemView steps = Field<NoteItemView>(Find<GoalDetailsPage>(form), "recordGrid");
                    Assert.True(steps.Columns["Title"].Visible);
                    steps.Focus();
                    steps.CreateNewRecord();
                    Application.DoEvents();
                    Assert.True(form.SaveRecord());
                    Guid goalId = (Guid) form.RecordId;
                    form.Close();

                    GoalDetailForm again = new GoalDetailForm(context, goalId, false);
                    again.Show();
                    Application.DoEvents();
                    Assert.Equal(1, Field<NoteItemView>(Find<GoalDetailsPage>(again), "recordGrid").Rows.Count);
                    again.Close();
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // Goal form 80, Beliefs and Strategy tabs: a double-click on the empty grid adds a record of its
        // table's record class (none was registered: MissingMethodException ended the program).
        [Fact]
        public void ABeliefAndAnActionAddedOnTheGoalFormAreSavedWithTheGoal()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.FileNewGoal);
                    GoalDetailForm form = OpenForm<GoalDetailForm>();
                    foreach (NoteItemView grid in new NoteItemView[] { Field<NoteItemView>(Find<ItemListPage>(form), "beliefsGrid"), Field<NoteItemView>(Find<StrategyPage>(form), "_metricsGrid") })
                    {
                        grid.Focus();
                        grid.CreateNewRecord();
                    }
                    Assert.True(form.SaveRecord());
                    form.Close();
                    EmpoweringBelief belief = (EmpoweringBelief) context.GetDatabase().TableOf(DataSetBase.RecordType.GoalEmpoweringBeliefsTable).Select(null)[0];
                    NestedGoalAction action = (NestedGoalAction) context.GetDatabase().TableOf(DataSetBase.RecordType.GoalActionsTable).Select(null)[0];
                    Assert.Equal(form.RecordId, belief.GoalId);
                    Assert.Equal(form.RecordId, action.GoalId);
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // Goal form 80's Steps tab shares the strategy with the Strategy tab and the
        // deadline with the General tab; a change made on either tab is the one saved to the file.
        [Fact]
        public void AStrategyAndADeadlineChangedOnEitherTabAreSaved()
        {
            string path = Path.Combine(Path.GetTempPath(), "GoalJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            Project3 goal = new Project3(context.GetDatabase());
            goal.SetGoalType(true);
            // A goal record with a deadline of its own (as a data file may hold): the goal's project's deadline is the one shown.
            ProjectGoal record = goal.GetGoalRecord(true);
            record.SetUseBaseValues(true);
            record.Deadline = new DateTime(2027, 3, 1);
            record.SetUseBaseValues(false);
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                using (MainForm2 main = Show(context))
                {
                    GoalDetailForm form = new GoalDetailForm(context, goal.RecordId, false);
                    form.Show();
                    Field<TextBox>(Find<GoalDetailsPage>(form), "strategyText").Text = "Train daily";
                    Field<DateTimeInput>(Find<GeneralTab>(form), "deadlineField").SetDate(new DateTime(2027, 4, 1), true);
                    Assert.True(form.SaveRecord());
                    form.Close();
                    Assert.Equal("Train daily", goal.Strategy);
                    Assert.Equal(new DateTime(2027, 4, 1), goal.Deadline);

                    form = new GoalDetailForm(context, goal.RecordId, false);
                    form.Show();
                    Field<TextBox>(Find<StrategyPage>(form), "_strategyEdit").Text = "Train twice a day";
                    Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(Find<GoalDetailsPage>(form), "deadlineEditor").Value = new DateTime(2027, 5, 1);
                    Assert.True(form.SaveRecord());
                    form.Close();
                    context.GetDatabase().SaveAs(path);
                    main.Close(true);
                }
                PlannerDatabase reopened = new PlannerDatabase();
                reopened.Open(path);
                Project3 saved = (Project3) reopened.MasterProjects[goal.RecordId];
                Assert.Equal("Train twice a day", saved.Strategy);
                Assert.Equal(new DateTime(2027, 5, 1), saved.Deadline);
            }
            finally
            {
                LicenseManager.CurrentContext = old;
                File.Delete(path);
            }
        }

        // The Steps tab shows the deadline set on the General tab, in a new goal's
        // form before saving and when the saved goal opens again; its start dates show again too, and
        // a start date changed then on the General tab is the one saved, and dates cleared on the Steps tab are cleared.
        [Fact]
        public void TheStepsTabShowsTheDeadlineSetOnTheGeneralTabAndItsStartDatesWhenTheGoalOpensAgain()
        {
            DateTime deadline = new DateTime(2027, 4, 1), start = new DateTime(2027, 2, 1), actual = new DateTime(2027, 2, 3);
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.FileNewGoal);
                    GoalDetailForm form = OpenForm<GoalDetailForm>();
                    Field<DateTimeInput>(Find<GeneralTab>(form), "deadlineField").SetDate(deadline, true);
                    Field<TabControl>(form, "tabStrip").SelectedIndex = 1;
                    Application.DoEvents();
                    Assert.Equal(deadline, Editor(form, "deadlineEditor").Value);
                    // A date picked keeps the picker's time of day, which is not stored.
                    Editor(form, "deadlineEditor").Value = deadline.AddHours(6.5);
                    Editor(form, "targetStartEditor").Value = start.AddHours(6.5);
                    Editor(form, "actualStartEditor").Value = actual.AddHours(6.5);
                    Assert.True(form.SaveRecord());
                    form.Close();

                    form = new GoalDetailForm(context, form.RecordId, false);
                    form.Show();
                    Assert.Equal(new object[] { deadline, start, actual },
                        new[] { Editor(form, "deadlineEditor").Value, Editor(form, "targetStartEditor").Value, Editor(form, "actualStartEditor").Value });
                    Field<DateTimeInput>(Find<GeneralTab>(form), "ximDateStart").SetDate(actual, true);
                    Assert.True(form.SaveRecord());
                    Project3 goal = (Project3) context.GetDatabase().MasterProjects[form.RecordId];
                    Assert.Equal(actual, goal.TargetStartDate);
                    // Dates cleared on the Steps tab are cleared in the goal saved.
                    foreach (string name in new[] { "deadlineEditor", "targetStartEditor", "actualStartEditor" })
                        Editor(form, name).Value = null;
                    Assert.True(form.SaveRecord());
                    Assert.Equal(new[] { false, false, false }, new[] { goal.HasDeadline, goal.HasPlannedStartDate, goal.HasActualStartDate });
                    form.Close();
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        // Dates picked on the Steps tab show on the General tab; changed there
        // afterwards, the General tab's dates are the ones saved.
        [Fact]
        public void TheDatesOfTheTabChangedLastAreSaved()
        {
            LicenseContext old = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = new KeyedContext();
            try
            {
                ViewContext context = new ViewContext();
                using (MainForm2 main = Show(context))
                {
                    Run(main, Commands.FileNewGoal);
                    GoalDetailForm form = OpenForm<GoalDetailForm>();
                    GeneralTab general = Find<GeneralTab>(form);
                    Field<TabControl>(form, "tabStrip").SelectedIndex = 1;
                    Application.DoEvents();
                    Editor(form, "deadlineEditor").Value = new DateTime(2027, 5, 5);
                    Editor(form, "targetStartEditor").Value = new DateTime(2027, 4, 4);
                    Field<TabControl>(form, "tabStrip").SelectedIndex = 0;
                    Application.DoEvents();
                    Assert.Equal(new DateTime(2027, 5, 5), general.GetDeadline());
                    Assert.Equal(new DateTime(2027, 4, 4), general.GetTargetStart());
                    Field<DateTimeInput>(general, "deadlineField").SetDate(new DateTime(2027, 9, 9), true);
                    Field<DateTimeInput>(general, "ximDateStart").SetDate(new DateTime(2027, 8, 8), true);
                    Assert.True(form.SaveRecord());
                    Project3 goal = (Project3) context.GetDatabase().MasterProjects[form.RecordId];
                    Assert.Equal(new DateTime(2027, 9, 9), goal.Deadline);
                    Assert.Equal(new DateTime(2027, 8, 8), goal.TargetStartDate);
                    form.Close();
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        static Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Editor(GoalDetailForm form, string name)
        {
            return Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(Find<GoalDetailsPage>(form), name);
        }

        // A new goal whose form closes unsaved leaves no row in the data file
        // (the goal form makes the goal's record of the Goals table as it opens).
        [Fact]
        public void ANewGoalClosedUnsavedLeavesNothingInTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "GoalJobs-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewGoal);
                GoalDetailForm form = OpenForm<GoalDetailForm>();
                Field<ComboBox>(Find<GeneralTab>(form), "cboViewElement").Text = "Temp";
                form.Close();
                context.GetDatabase().SaveAs(path);
                main.Close(true);
            }
            PlannerDatabase reopened = new PlannerDatabase();
            reopened.Open(path);
            Assert.Empty(reopened.MasterProjects.Select(null));
            Assert.Empty(reopened.TableOf(DataSetBase.RecordType.GoalsTable).Select(null));
            File.Delete(path);
        }

        // Without a licence the check refuses the goal module: a goal opens in the project form.
        [Fact]
        public void WithoutALicenceAGoalOpensInTheProjectForm()
        {
            ViewContext context = new ViewContext();
            Project3 goal = new Project3(context.GetDatabase());
            goal.SetGoalType(false);
            Assert.False(EditionManager.Features.AllowsGoals());
            RecordInformationForm form = new ProjectNode(null, goal).CreateInformationForm(context, (Guid) goal.RecordId, false);
            Assert.IsType<RecordDetailForm4>(form);
            form.Dispose();
        }

        // A row added on the Price page of the dream form 60 is a dream under the form's dream.
        [Fact]
        public void ADreamAddedOnTheDreamFormsPricePageIsItsChild()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewDream);
                MainForm form = OpenForm<MainForm>();
                ThirdTabForm page = Find<ThirdTabForm>(form);
                ((TabControl) page.Parent.Parent).SelectedTab = (TabPage) page.Parent;
                NoteItemView grid = Field<NoteItemView>(page, "grid");
                grid.Focus();
                grid.CreateNewRecord();
                Application.DoEvents();
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(form.RecordId, ((GoalDream) grid.GetRecord(grid.Rows[0])).ParentDreamId);
                form.Close();
                main.Close(true);
            }
        }

        // An open project put under a completed project reopens it and each completed project above it.
        [Fact]
        public void AnOpenProjectPutUnderCompletedProjectsReopensEachOfThem()
        {
            PlannerDatabase database = new ViewContext().GetDatabase();
            Project3 top = new Project3(database);
            Project3 middle = new Project3(database);
            middle.ParentProjectId = (Guid) top.RecordId;
            top.IsCompleted = true;
            middle.IsCompleted = true;
            new Project3(database).ParentProjectId = (Guid) middle.RecordId;
            Assert.False(middle.IsCompleted);
            Assert.False(top.IsCompleted);
        }
    }
}
