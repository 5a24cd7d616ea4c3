using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using static Dalriza.Tests.WindowTestHelpers;
using Commands = Dalriza.Achieve.Commands;

namespace Dalriza.Tests
{
    // Faults that ended the program: record lists of the project form without their database,
    // new rows of a form grid without key, a window's grid read again while it edits a cell.
    public class CrashJobsTests
    {
        // The project form of the new project, with each of its tabs shown once.
        static RecordDetailForm4 OpenProjectForm(MainForm2 form, ViewContext context)
        {
            Run(form, Commands.FileNewProject);
            RecordDetailForm4 projectForm = OpenForm<RecordDetailForm4>();
            TabControl tabs = Field<TabControl>(projectForm, "tabStrip1");
            for (int i = 0; i < tabs.TabCount; i++)
            {
                tabs.SelectedIndex = i;
                Application.DoEvents();
            }
            return projectForm;
        }

        [Fact]
        public void TheDataFileSavesAfterTheProjectFormWithItsListsWasOpen()
        {
            string path = Path.Combine(Path.GetTempPath(), "Crash-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            context.GetDataStore().SaveAs(path);
            using (MainForm2 form = Show(context))
            {
                RecordDetailForm4 projectForm = OpenProjectForm(form, context);
                projectForm.SaveRecord();
                projectForm.Close();
                Run(form, Commands.FileSave);
                form.Close(true);
            }
            context.GetDataStore().Open(path);
            Assert.Equal(1, context.GetDataTable(DataSetBase.RecordType.ProjectsTable).Rows.Count);
            File.Delete(path);
        }

        [Fact]
        public void ARowAddedOnTheProjectFormsObjectivesGridIsSavedWithTheProject()
        {
            string path = Path.Combine(Path.GetTempPath(), "Crash-" + Guid.NewGuid().ToString("N") + ".xml");
            ViewContext context = new ViewContext();
            context.GetDataStore().SaveAs(path);
            using (MainForm2 form = Show(context))
            {
                RecordDetailForm4 projectForm = OpenProjectForm(form, context);
                RecordGrid grid = Find<RecordGrid>(Field<Control>(projectForm, "purposeGridPage"));
                grid.CreateNewRecord();
                Assert.Equal(1, grid.Rows.Count);
                projectForm.SaveRecord();
                projectForm.Close();
                Run(form, Commands.FileSave);
                form.Close(true);
            }
            context.GetDataStore().Open(path);
            System.Data.DataTable objectives = context.GetDataTable(DataSetBase.RecordType.ProjectObjectivesTable);
            Assert.Equal(1, objectives.Rows.Count);
            Assert.Equal(context.GetDataTable(DataSetBase.RecordType.ProjectsTable).Rows[0]["ProjectId"], objectives.Rows[0]["ProjectId"]);
            File.Delete(path);
        }

        // The Team tab's Resources grid (view 3070) makes assignments of the project work resources
        // table's record class; one added there is saved with the project.
        [Fact]
        public void AResourceAssignmentAddedOnTheProjectFormsTeamTabIsSavedWithTheProject()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                RecordDetailForm4 projectForm = OpenProjectForm(form, context);
                NoteItemView grid = Field<NoteItemView>(Find<ProjectResourceEditor>(projectForm), "opsFishbowlFieldGrid");
                Assert.True(grid.Columns["Assignment"].Visible);
                grid.CreateNewRecord();
                Assert.True(projectForm.SaveRecord());
                projectForm.Close();
                ScheduledPeriod assignment = (ScheduledPeriod) context.GetDatabase().TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).Select(null)[0];
                Assert.Equal(projectForm.RecordId, assignment.ProjectId);
                form.Close(true);
            }
        }

        // A goal (kept in the projects table) made while the projects window edits a Name cell: the
        // grid reads its list again without writing the cell into the project (a stack overflow).
        [Fact]
        public void ANewGoalWhileTheProjectsWindowEditsANameEndsNothing()
        {
            ViewContext context = new ViewContext();
            Project3 project = new Project3(context.GetDatabase());
            project.Name = "Garden";
            using (MainForm2 form = Show(context))
            {
                Run(form, Commands.ViewGotoProjects);
                ToolbarViewBase projects = (ToolbarViewBase) form.FindViewContainer((int) Dalriza.Achieve.Model.DocumentViewContainerId.Projects);
                NoteItemView grid = Find<NoteItemView>((Control) projects.GetView());
                grid.ActiveCell = grid.Rows[0].Cells["Name"];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = "Gardens";
                Run(form, Commands.ViewGotoTasks);
                Run(form, Commands.FileNewGoal);
                Assert.Equal("Garden", project.Name);
                Assert.Equal(2, grid.Rows.Count);
                form.Close(true);
            }
        }
    }
}
