using System;
using System.Linq;
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // The commands a user reaches: the record forms' own toolbar, the main window's menus and the
    // planning wizards' commands.
    [Collection("LicenseManager.CurrentContext")]
    public class CommandJobsTests
    {
        // The item of the tool with the text in the strips of the form's top toolbar dock area.
        static ToolStripItem TopToolItem(Form form, string text, out UltraToolbarsDockArea area)
        {
            area = form.Controls.OfType<UltraToolbarsDockArea>().First(a => a.DockedPosition == DockedPosition.Top);
            return area.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text.Replace("&", "") == text);
        }

        // The record form's Save and Close tool shows inside its toolbar area and, clicked, saves the
        // record and closes the form.
        [Fact]
        public void ARecordFormsSaveAndCloseToolIsVisibleAndSaves()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResultArea);
                RecordDetailForm form = OpenForm<RecordDetailForm>();
                Application.DoEvents();
                UltraToolbarsDockArea area;
                ToolStripItem save = TopToolItem(form, "SaveAndClose", out area);
                Assert.True(save.Owner.Bottom <= area.Height);
                Find<RecordTextEditor>(form).Value = "Serve the town";
                Guid id = (Guid) form.RecordId;
                save.PerformClick();
                Assert.True(form.IsDisposed);
                ResultArea saved = (ResultArea) context.GetDatabase().TableOf(DataSetBase.RecordType.ResultAreasTable).GetBaseRecordWithId(id);
                Assert.Equal("Serve the town", saved.MissionStatement);
                main.Close(true);
            }
        }

        // A new resource's form shows its units and effectiveness in percent, and saved unchanged
        // they stay 10000 (hundredths of a percent).
        [Fact]
        public void ANewResourceSavedUnchangedKeepsItsUnitsAndEffectiveness()
        {
            ViewContext context = new ViewContext();
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResource);
                ResourceInformationForm form = OpenForm<ResourceInformationForm>();
                InformationFormTab tab = Find<InformationFormTab>(form);
                Assert.Equal(100m, Field<NumericUpDown>(tab, "effectivenessEditor").Value);
                Assert.Equal(100m, Field<NumericUpDown>(tab, "maxUnitsEditor").Value);
                Field<TextBox>(tab, "nameTextBox").Text = "Ann";
                Guid id = (Guid) form.RecordId;
                UltraToolbarsDockArea area;
                TopToolItem(form, "SaveAndClose", out area).PerformClick();
                Resource2 saved = (Resource2) context.GetDatabase().TableOf(DataSetBase.RecordType.WorkResourcesTable).GetBaseRecordWithId(id);
                Assert.Equal(10000, saved.Effectiveness);
                Assert.Equal(10000, saved.MaxUnits);
                main.Close(true);
            }
        }

        // A new resource saved under a name in use shows the data's message; the
        // form stays open with nothing saved, and the program goes on.
        [Fact]
        public void ANewResourceSavedUnderANameInUseStaysOpenUnsaved()
        {
            ViewContext context = new ViewContext();
            new Resource2(context.GetDatabase()).ResourceName = "Dan Wu";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.FileNewResource);
                ResourceInformationForm form = OpenForm<ResourceInformationForm>();
                InformationFormTab tab = Find<InformationFormTab>(form);
                Field<TextBox>(tab, "nameTextBox").Text = "Dan Wu";
                Field<NumericUpDown>(tab, "maxUnitsEditor").Value = 50;
                UltraToolbarsDockArea area;
                Assert.NotNull(Answer(DialogResult.OK, () => TopToolItem(form, "SaveAndClose", out area).PerformClick()));
                Assert.False(form.IsDisposed);
                Assert.Equal(10000, ((Resource2) form.Record).MaxUnits);
                form.Close();
                main.Close(true);
            }
        }

        // A resource's open form refuses the name a new resource's form saved
        // meanwhile (the form stays open) and saves a free name; a form opened before saves the name
        // it freed (the forms' copies of the data were made before those saves).
        [Fact]
        public void AResourceFormChecksItsNameAgainstWhatOtherFormsSavedMeanwhile()
        {
            ViewContext context = new ViewContext();
            Resource2 bob = new Resource2(context.GetDatabase());
            bob.ResourceName = "Bob Ray";
            using (MainForm2 main = Show(context))
            {
                Run(main, Commands.ViewGotoResources);
                DataGridView grid = Find<DataGridView>((Control) main.FindViewContainer((int) Dalriza.Achieve.Model.DocumentViewContainerId.Resources));
                typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                ResourceInformationForm bobForm = OpenForm<ResourceInformationForm>();
                Run(main, Commands.FileNewResource);
                ResourceInformationForm newForm = OpenForm<ResourceInformationForm>();
                Run(main, Commands.FileNewResource);
                ResourceInformationForm zedForm = OpenForm<ResourceInformationForm>();
                Field<TextBox>(Find<InformationFormTab>(zedForm), "nameTextBox").Text = "Zed";
                UltraToolbarsDockArea area;
                TopToolItem(zedForm, "SaveAndClose", out area).PerformClick();
                TextBox name = Field<TextBox>(Find<InformationFormTab>(bobForm), "nameTextBox");
                name.Text = "Zed";
                Assert.NotNull(Answer(DialogResult.OK, () => TopToolItem(bobForm, "SaveAndClose", out area).PerformClick()));
                Assert.False(bobForm.IsDisposed);
                name.Text = "Zoe";
                TopToolItem(bobForm, "SaveAndClose", out area).PerformClick();
                Assert.Equal("Zoe", bob.ResourceName);
                Field<TextBox>(Find<InformationFormTab>(newForm), "nameTextBox").Text = "Bob Ray";
                Guid id = (Guid) newForm.RecordId;
                Assert.Null(Answer(DialogResult.OK, () => TopToolItem(newForm, "SaveAndClose", out area).PerformClick()));
                Assert.Equal("Bob Ray", ((Resource2) context.GetDatabase().TableOf(DataSetBase.RecordType.WorkResourcesTable).GetBaseRecordWithId(id)).ResourceName);
                main.Close(true);
            }
        }

        // The keys of the tools of the menus, and of their menus, that the toolbar shows.
        static void CollectKeys(ToolsCollection tools, System.Collections.Generic.HashSet<string> keys)
        {
            foreach (ToolBase tool in tools)
            {
                keys.Add(tool.Key);
                if (tool is PopupMenuTool)
                    CollectKeys(((PopupMenuTool) tool).Tools, keys);
            }
        }

        // Every command the main window has an [Execute] handler for has a tool in its menus (the
        // recent files have tools of their own, whose clicks run FileRecentFileList with the file).
        [Fact]
        public void EveryCommandOfTheMainWindowHasAMenuTool()
        {
            using (MainForm2 main = Show(new ViewContext()))
            {
                UltraToolbarsManager manager = (UltraToolbarsManager) typeof(MainForm2).GetField("toolbarsManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main);
                var keys = new System.Collections.Generic.HashSet<string>();
                foreach (UltraToolbar toolbar in manager.Toolbars)
                    CollectKeys(toolbar.Tools, keys);
                var missing = typeof(MainForm2).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                    .SelectMany(m => m.GetCustomAttributes(typeof(ExecuteAttribute), false).Cast<ExecuteAttribute>())
                    .Select(a => ((Commands) a.Id).ToString())
                    .Where(name => name != Commands.FileRecentFileList.ToString() && !keys.Contains(name));
                Assert.Empty(missing);
                Assert.Contains("RecentFile0", keys);
                main.Close(true);
            }
        }

        // The wish brainstorming wizard's step tabs are a line of text high, and its Wizard menu's
        // Next item runs the wizard's next item command: past the first step's items it moves on
        // to the next step.
        [Fact]
        public void TheWizardsNextItemToolMovesOnToTheNextStep()
        {
            using (MainForm2 main = Show(new ViewContext()))
            {
                Run(main, Commands.ToolsWishBrainstormingWizard);
                ResultAreaForm wizard = OpenForm<ResultAreaForm>();
                TabControl steps = Find<ActiproSoftware.UIStudio.TabStrip.TabStrip>(wizard);
                Assert.True(steps.GetTabRect(0).Height >= steps.Font.Height);
                UltraToolbarsDockArea area;
                ToolStripMenuItem menu = (ToolStripMenuItem) TopToolItem(wizard, "Wizard", out area);
                ToolStripItem next = menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Next");
                for (int i = 0; i < 10 && steps.SelectedIndex == 0; i++)
                    next.PerformClick();
                Assert.Equal(1, steps.SelectedIndex);
                wizard.Dispose();
                main.Close(true);
            }
        }
    }
}
