using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalriza.Command;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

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

        static MainForm2 Show(ViewContext context)
        {
            MainForm2 form = new MainForm2(context);
            form.WindowState = FormWindowState.Normal;
            form.Show();
            Application.DoEvents();
            return form;
        }

        static void Run(MainForm2 form, Commands id)
        {
            form.RouteCommand(new CommandArgs((long) id), CommandHandleCode.Execute, null);
            Application.DoEvents();
        }

        static T OpenForm<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
                if (form is T)
                    return (T) form;
            return null;
        }

        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T ?? Find<T>(control);
                if (found != null)
                    return found;
            }
            return null;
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
                Find<RecordTextEditor>(form).Value = "Serve the town";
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

        [Fact]
        public void ANewWishOpensTheWishForm()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewWish);
                RecordMainForm form = OpenForm<RecordMainForm>();
                Assert.NotNull(form);
                Assert.True(form.SaveRecord());
                form.Close();
                main.Close(true);
            }
        }

        [Fact]
        public void DebugCols()
        {
            var db = new ViewContext().GetDatabase();
            string r = "";
            foreach (System.Data.DataTable t in db.DataSet.Tables)
            {
                if (!t.TableName.StartsWith("Goal") && !t.TableName.StartsWith("Dream") && !t.TableName.StartsWith("Project")) continue;
                r += "\n" + t.TableName + ":";
                foreach (System.Data.DataColumn c in t.Columns) r += c.ColumnName + ",";
            }
            File.WriteAllText("/tmp/j13a/cols.txt", r);
        }

        [Fact]
        public void TheWizardOpens()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm form = OpenForm<ResultAreaForm>();
                Assert.NotNull(form);
                Assert.True(form.SaveRecord());
                form.Close();
                main.Close(true);
            }
        }

        [Fact]
        public void ANewGoalOpensTheGoalForm()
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
                    Assert.NotNull(form);
                    Assert.True(form.SaveRecord());
                    form.Close();
                    main.Close(true);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = old;
            }
        }

        [Fact]
        public void WithoutALicenceAGoalNodeOpensTheProjectForm()
        {
            ViewContext context = new ViewContext();
            Project3 goal = new Project3(context.GetDatabase());
            goal.SetGoalType(false);
            ProjectNode node = new ProjectNode(null, goal);
            RecordInformationForm form = node.CreateInformationForm(context, (Guid) goal.RecordId, false);
            Assert.IsType<RecordDetailForm4>(form);
            form.Dispose();
        }
    }
}
