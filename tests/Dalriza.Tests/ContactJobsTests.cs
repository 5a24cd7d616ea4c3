using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dalriza.Command;
using Dalriza.Record;
using Xunit;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using static Dalriza.Tests.WindowTestHelpers;

namespace Dalriza.Tests
{
    // Contacts and their history, resources, links and files, and notes: each job from the main
    // window's command over its window and form to the data file.
    public class ContactJobsTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "ContactJobsTests-" + Guid.NewGuid().ToString("N"));

        public ContactJobsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static MainForm2 Show(ViewContext context = null)
        {
            var form = new MainForm2(context ?? new ViewContext());
            form.WindowState = FormWindowState.Normal;
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Runs the window's command and returns the view the window hosts.
        static T Open<T>(MainForm2 form, Commands command, DocumentViewContainerId id) where T : ChildView
        {
            Assert.True(form.RouteCommand(new CommandArgs((long) command), CommandHandleCode.Execute, null));
            var window = (ToolbarViewBase) form.FindViewContainer((int) id);
            Application.DoEvents();
            return (T) window.GetView();
        }

        static PlannerDatabase Reopen(string path)
        {
            var db = new PlannerDatabase();
            db.Open(path);
            return db;
        }

        [Fact]
        public void AContactWithTwoAddressesIsSoAfterSaveAndReopen()
        {
            string path = Path.Combine(folder, "contacts.xml");
            using (MainForm2 form = Show())
            {
                var view = Open<ContactInformationView>(form, Commands.ViewGotoContacts, DocumentViewContainerId.Contacts);
                PlannerDatabase db = view.GetViewContext().GetDatabase();
                var contact = new PersonContact(db);
                contact.FirstName = "Ann";
                contact.LastName = "Lee";
                foreach (string street in new[] { "1 Main St", "2 Side St" })
                {
                    var address = new Address(db);
                    address.Street = street;
                    contact.Addresses.AddItem(address);
                }
                var contactForm = (Form) (object) view.OpenRecordForm(contact, false);
                Assert.IsType<ContactForm>(contactForm);
                contactForm.Close();
                db.SaveAs(path);
                form.Close(true);
                Guid id = contact.ContactId;

                var reopened = (PersonContact) Reopen(path).TableOf(DataSetBase.RecordType.ContactsTable)[id];
                Assert.Equal("Ann", reopened.FirstName);
                Address[] addresses = reopened.Addresses.GetItems(null);
                Assert.Equal(new[] { "1 Main St", "2 Side St" }, Array.ConvertAll(addresses, a => a.Street).OrderBy(s => s));
            }
        }
        [Fact]
        public void AHistoryEntryIsListedUnderItsContactByDate()
        {
            var context = new ViewContext();
            PlannerDatabase db = context.GetDatabase();
            var ann = new PersonContact(db);
            var bob = new PersonContact(db);
            foreach (var entry in new[] { Tuple.Create(ann, "Call", 3), Tuple.Create(ann, "Visit", 1), Tuple.Create(bob, "Mail", 2) })
            {
                var history = new HistoryEntry(db);
                history.Subject = entry.Item2;
                history.StartDateTime = new DateTime(2026, 3, entry.Item3);
                entry.Item1.ContactHistoryEntries.AddRecord(history);
            }
            using (MainForm2 form = Show(context))
            {
                var view = Open<ContactInformationView>(form, Commands.ViewGotoContacts, DocumentViewContainerId.Contacts);
                var contactForm = (Form) (object) view.OpenRecordForm(ann, false);
                var historyGrid = Find<NoteItemView>(Find<ContactGridPage>(contactForm));
                var listed = historyGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Select(row => (HistoryEntry) historyGrid.GetRowRecord(row)).OrderBy(h => h.StartDateTime).Select(h => h.Subject);
                Assert.Equal(new[] { "Visit", "Call" }, listed);
                contactForm.Close();
                form.Close(true);
            }
        }

        // Form 140, opened from the contact form's History grid, shows the entry's time in
        // its Time box, with nothing in front of the box.
        [Fact]
        public void TheHistoryEntryFormShowsTheWholeTime()
        {
            var context = new ViewContext();
            var ann = new PersonContact(context.GetDatabase());
            var history = new HistoryEntry(context.GetDatabase());
            history.Subject = "Call";
            history.StartDateTime = new DateTime(2026, 3, 2, 15, 0, 0);
            ann.ContactHistoryEntries.AddRecord(history);
            using (MainForm2 form = Show(context))
            {
                var view = Open<ContactInformationView>(form, Commands.ViewGotoContacts, DocumentViewContainerId.Contacts);
                var contactForm = (Form) (object) view.OpenRecordForm(ann, false);
                var historyGrid = Find<NoteItemView>(Find<ContactGridPage>(contactForm));
                typeof(RecordGrid).GetMethod("RaiseRowActionRequested", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(historyGrid, new object[] { new RecordGrid.RowOpenEventArgs(historyGrid.Rows[0], RecordGrid.RowOpenEventArgs.RowOpenAction.DoubleClick) });
                Application.DoEvents();
                ContactHistoryForm entryForm = OpenForm<ContactHistoryForm>();
                TimeComboEditor time = Find<TimeComboEditor>(entryForm);
                Assert.Equal(history.StartDateTime.ToShortTimeString(), time.Text);
                Control.ControlCollection siblings = time.Parent.Controls;
                foreach (Control before in siblings)
                    if (siblings.GetChildIndex(before) < siblings.GetChildIndex(time))
                        Assert.False(before.Bounds.IntersectsWith(time.Bounds), "\"" + before.Text + "\" covers the Time box");
                entryForm.Close();
                contactForm.Close();
                form.Close(true);
            }
        }

        // A history row whose date cell is left empty by Tab is saved with no date (form 140 shows its date box unticked).
        [Fact]
        public void AnEmptyHistoryDateIsSavedAsNone()
        {
            string path = Path.Combine(folder, "history.xml");
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WindowTestHelpers.Run(form, Commands.FileNewContact);
                ContactForm contactForm = OpenForm<ContactForm>();
                var grid = Find<NoteItemView>(Find<ContactGridPage>(contactForm));
                grid.Focus();
                grid.CreateNewRecord();
                KeyDown(grid, Keys.Tab);
                KeyDown(grid, Keys.Tab);
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "No date";
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                Assert.True(contactForm.SaveRecord());
                contactForm.Close();
                context.GetDataStore().SaveAs(path);
                form.Close(true);
            }
            var entry = (HistoryEntry) Reopen(path).TableOf(DataSetBase.RecordType.ContactHistoryTable).Select(null)[0];
            Assert.Equal("No date", entry.Subject);
            Assert.False(entry.HasStartDateTime);
        }

        [Fact]
        public void AResourceIsNotAvailableOnTheDaysOfANilAvailability()
        {
            using (MainForm2 form = Show())
            {
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.ViewGotoResources), CommandHandleCode.Execute, null));
                var window = (ResourcesView) form.FindViewContainer((int) DocumentViewContainerId.Resources);
                PlannerDatabase db = window.GetViewContext().GetDatabase();
                var resource = new Resource2(db);
                resource.ResourceName = "Ann";
                var monday = new DateTime(2026, 3, 2);
                var off = new ResourceAvailability(db);
                off.ResourceId = resource.ResourceId;
                off.StartDate = monday;
                off.EndDate = monday.AddDays(2);
                off.Availability = 0;

                Assert.True(resource.GetAvailableEffort(monday.AddDays(1)).IsZero);
                Assert.False(resource.GetAvailableEffort(monday.AddDays(3)).IsZero);
                using (var resourceForm = new ResourceInformationForm(window.GetViewContext(), resource.RecordId, false))
                    resourceForm.Show();
                form.Close(true);
            }
        }

        [Fact]
        public void AResourcesUnitsAndAnAvailabilityInMinutesSetTheDaysEffort()
        {
            var db = new PlannerDatabase();
            db.New();
            var resource = new Resource2(db);
            resource.MaxUnits = 5000;
            var tuesday = new DateTime(2026, 3, 3);
            Assert.Equal(240, resource.GetAvailableEffort(tuesday.AddDays(1)).UnitTotal);

            var availability = new ResourceAvailability(db);
            availability.ResourceId = resource.ResourceId;
            availability.StartDate = tuesday;
            availability.EndDate = tuesday;
            availability.Availability = 120;
            Assert.Equal(60, resource.GetAvailableEffort(tuesday).UnitTotal);
        }

        [Fact]
        public void ANewLinkOrFileTakesTheFolderOfTheSelectedOne()
        {
            using (MainForm2 form = Show())
            {
                var view = Open<ReviewItemListView>(form, Commands.ViewGotoFileOrganizer, DocumentViewContainerId.FileOrganizer);
                var table = view.GetViewContext().GetDatabase().TableOf(DataSetBase.RecordType.FileItemsTable);
                view.NewItem();
                var first = (ReviewItem) table.Select(null)[0];
                first.Folder = "Taxes";
                Assert.Equal(DateTime.Today.AddMonths(6), first.ReviewDate);
                Assert.True(Find<NoteItemView>(view).SelectRecord(first));
                view.NewItem();
                var second = (ReviewItem) table.Select(null).Cast<ReviewItem>().Single(item => item != first);
                Assert.Equal("Taxes", second.Folder);
                form.Close(true);
            }
        }

        [Fact]
        public void ANotesTextAndLinkAreSoAfterSaveAndReopen()
        {
            string path = Path.Combine(folder, "notes.xml");
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                PlannerDatabase db = context.GetDatabase();
                var note = new NoteItem(db);
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                var grid = Find<NoteItemView>(view);
                Assert.True(grid.SelectRecord(note));
                var text = Find<AutoLinkTextControl>(view);
                text.Focus();
                text.Selection.Text = "See ";
                text.HypertextLinks.Add(new TXTextControl.HypertextLink("the plan", "http://www.example.org/plan.htm"));
                grid.Focus();
                Application.DoEvents();
                db.SaveAs(path);
                form.Close(true);

                var reopened = (NoteItem) Reopen(path).TableOf(DataSetBase.RecordType.NoteItemsTable)[note.NoteItemId];
                Assert.Equal("See the plan", reopened.NoteText.Trim());
                text = new AutoLinkTextControl();
                text.CreateControl();
                text.SetNotes(reopened.Notes);
                Assert.Equal("http://www.example.org/plan.htm", text.HypertextLinks.Cast<TXTextControl.HypertextLink>().Single().Target);
            }
        }

        [Fact]
        public void AWebLinkClickedInANoteReachesTheShellAFileOrOtherLinkDoesNot()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                var note = new NoteItem(context.GetDatabase());
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.True(Find<NoteItemView>(view).SelectRecord(note));
                var text = Find<AutoLinkTextControl>(view);
                var web = new TXTextControl.HypertextLink("the plan", "www.example.org/plan.htm");
                var file = new TXTextControl.HypertextLink("the file", "file:///tmp/plan.txt");
                var other = new TXTextControl.HypertextLink("the session", "telnet://example.org/session");
                text.HypertextLinks.Add(web);
                text.Selection.Text = " and ";
                text.HypertextLinks.Add(file);
                text.Selection.Text = " and ";
                text.HypertextLinks.Add(other);

                string[] handed = AddressesHandedToShell(() => { Click(text, web); Click(text, file); Click(text, other); });
                Assert.Equal(new[] { "http://www.example.org/plan.htm" }, handed);
                form.Close(true);
            }
        }

        [Fact]
        public void EveryBoxOfTheContactAndLinkFormsHasALabelBesideOrAboveIt()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewFileItem), CommandHandleCode.Execute, null));
                Application.DoEvents();
                foreach (Form opened in new[] { Application.OpenForms.OfType<ContactForm>().Last(), (Form) Application.OpenForms.OfType<RecordEditForm>().Last() })
                {
                    Control page = Find<ContactDetailPage>(opened) ?? (Control) Find<RecordDetailPanel>(opened);
                    var boxes = page.Controls.Cast<Control>().Concat(page.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()))
                        .Where(c => c is TextBoxBase || c is ComboBox || c is DateTimePicker).ToArray();
                    Assert.True(boxes.Length >= 11);
                    foreach (Control box in boxes)
                        Assert.Contains(box.Parent.Controls.OfType<Label>(), label => label.Text.Length > 0
                            && (label.Left == box.Left && label.Bottom <= box.Top && box.Top - label.Bottom < 8
                                || Math.Abs(label.Top - box.Top) < 8 && label.Right <= box.Left));
                    opened.Close();
                }
                form.Close(true);
            }
        }

        // So too a Review and a Last used date unticked (stored as none).
        [Fact]
        public void TheLinkFormSavesWhatItsPageShows()
        {
            string path = Path.Combine(folder, "links.xml");
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewFileItem), CommandHandleCode.Execute, null));
                Application.DoEvents();
                var item = (FileItem) context.GetDatabase().TableOf(DataSetBase.RecordType.FileItemsTable).Select(null)[0];
                var edit = (RecordEditForm) (object) context.FindOpenForm(210, item.RecordId);
                var page = Find<RecordDetailPanel>(edit);
                Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "titletextBox").Text = "Plan";
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page, "locationitemComboBox").Text = "/tmp/plan.txt";
                Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page, "folderComboBox").Text = "Taxes";
                var folderType = Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page, "organizerTypeComboBox");
                folderType.SelectedIndex = folderType.Items.Count - 1;
                Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "keywordstextBox").Text = "tax";
                Field<CheckBox>(page, "needspurgingcheckbox").Checked = true;
                Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "descriptiontextBox").Text = "The year's plan";
                Assert.True(item.HasReviewDate);
                Field<DateTimeInput>(page, "reviewdateinfoPanel").Checked = false;
                var lastUsed = Field<DateTimeInput>(page, "lastuseddateinfoPanel");
                lastUsed.Checked = true;
                Assert.True(edit.SaveRecord() && item.HasLastUseDate);
                lastUsed.Checked = false;
                Assert.True(edit.SaveRecord());
                edit.Close();
                context.GetDatabase().SaveAs(path);
                form.Close(true);

                var saved = (FileItem) Reopen(path).TableOf(DataSetBase.RecordType.FileItemsTable)[item.RecordId];
                Assert.Equal(new object[] { "Plan", "/tmp/plan.txt", "Taxes", folderType.Items[folderType.Items.Count - 1].DataValue, "The year's plan", true },
                    new object[] { saved.Title, saved.Location, saved.Folder, saved.FolderType, saved.Description, saved.NeedsPurging });
                Assert.StartsWith("tax", saved.Keywords);
                Assert.False(saved.HasReviewDate);
                Assert.False(saved.HasLastUseDate);
                Assert.True(saved.HasCreationDate);
            }
        }

        // A new note's form closed unsaved leaves no note; a saved one keeps its fields.
        [Fact]
        public void TheNoteFormSavesTitleKeywordsAndText()
        {
            string path = Path.Combine(folder, "note.xml");
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                WindowTestHelpers.Run(form, Commands.FileNewNote);
                WindowTestHelpers.OpenForm<RecordEditorForm>().Close();
                Assert.Empty(context.GetDatabase().TableOf(DataSetBase.RecordType.NoteItemsTable).Select(null));
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewNote), CommandHandleCode.Execute, null));
                Application.DoEvents();
                var note = (NoteItem) context.GetDatabase().TableOf(DataSetBase.RecordType.NoteItemsTable).Select(null)[0];
                var edit = (RecordEditorForm) (object) context.FindOpenForm(220, note.RecordId);
                var page = Find<RecordDetailsForm>(edit);
                Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "titleBox").Text = "Seeds";
                Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "keywordsBox").Text = "garden";
                Field<AutoLinkTextControl>(page, "notesEditor").Selection.Text = "Buy seeds";
                Assert.True(edit.SaveRecord());
                edit.Close();
                context.GetDatabase().SaveAs(path);
                form.Close(true);

                var saved = (NoteItem) Reopen(path).TableOf(DataSetBase.RecordType.NoteItemsTable)[note.NoteItemId];
                Assert.Equal(new[] { "Seeds", "garden", "Buy seeds" }, new[] { saved.Title, saved.Keywords.Trim(), saved.NoteText.Trim() });
            }
        }

        [Fact]
        public void ANoteOpenedFromTheNotesWindowShowsInItsFormAndItsSavedTextInTheWindow()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                var note = new NoteItem(context.GetDatabase());
                note.Title = "Shopping";
                note.Keywords = "food";
                note.Notes = @"{\rtf1\ansi Buy milk\par}";
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                var grid = Find<NoteItemView>(view);
                Assert.True(grid.SelectRecord(note));
                KeyDown(grid, Keys.Control | Keys.Return);
                var edit = (RecordEditorForm) (object) context.FindOpenForm(220, note.RecordId);
                var page = Find<RecordDetailsForm>(edit);
                var text = Field<AutoLinkTextControl>(page, "notesEditor");
                Assert.Equal(new[] { "Shopping", "food", "Buy milk" },
                    new[] { Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "titleBox").Text, Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(page, "keywordsBox").Text, text.Text.Trim() });
                text.SelectAll();
                text.Selection.Text = "Buy eggs";
                Assert.True(edit.SaveRecord());
                edit.Close();
                Application.DoEvents();
                Assert.Equal("Buy eggs", Find<AutoLinkTextControl>(view).Text.Trim());
                form.Close(true);
            }
        }

        // A note opened in form 220 and saved again without an edit is saved as it was
        // (no empty paragraph added by each load and save of the rich text editor).
        [Fact]
        public void ANoteSavedAgainWithoutAnEditKeepsItsText()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewNote), CommandHandleCode.Execute, null));
                Application.DoEvents();
                var note = (NoteItem) context.GetDatabase().TableOf(DataSetBase.RecordType.NoteItemsTable).Select(null)[0];
                var edit = (RecordEditorForm) (object) context.FindOpenForm(220, note.RecordId);
                Field<AutoLinkTextControl>(Find<RecordDetailsForm>(edit), "notesEditor").Selection.Text = "Buy seeds";
                Assert.True(edit.SaveRecord());
                edit.Close();
                string saved = note.Notes;
                var grid = Find<NoteItemView>(Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes));
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(grid.SelectRecord(note));
                    KeyDown(grid, Keys.Control | Keys.Return);
                    edit = (RecordEditorForm) (object) context.FindOpenForm(220, note.RecordId);
                    Assert.True(edit.SaveRecord());
                    edit.Close();
                    Application.DoEvents();
                }
                Assert.Equal(saved, note.Notes);
                form.Close(true);
            }
        }

        // Text typed in the notes window's pane survives another record form's save and is in the file.
        [Fact]
        public void TextTypedInTheNotesPaneSurvivesAContactFormsSaveAndIsInTheFile()
        {
            string path = Path.Combine(folder, "pane.xml");
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                var note = new NoteItem(context.GetDatabase());
                note.Title = "Car";
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.True(Find<NoteItemView>(view).SelectRecord(note));
                var text = Find<AutoLinkTextControl>(view);
                text.Focus();
                Type(text, "Book garage");
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                var contactForm = Application.OpenForms.OfType<ContactForm>().Last();
                Assert.True(contactForm.SaveRecord());
                contactForm.Close();
                Application.DoEvents();
                Assert.Equal("Book garage", text.Text.Trim());
                context.GetDatabase().SaveAs(path);
                form.Close(true);

                Assert.Equal("Book garage", ((NoteItem) Reopen(path).TableOf(DataSetBase.RecordType.NoteItemsTable)[note.NoteItemId]).NoteText.Trim());
            }
        }

        // File > Save asks the views to store what they hold, so text typed in the notes pane is in the file without leaving the pane.
        [Fact]
        public void FileSaveWritesTheTextTypedInTheNotesPane()
        {
            string path = Path.Combine(folder, "typed.xml");
            var context = new ViewContext();
            var note = new NoteItem(context.GetDatabase());
            context.GetDataStore().SaveAs(path);
            using (MainForm2 form = Show(context))
            {
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.True(Find<NoteItemView>(view).SelectRecord(note));
                var text = Find<AutoLinkTextControl>(view);
                text.Focus();
                Type(text, "Book garage");
                WindowTestHelpers.Run(form, Commands.FileSave);
                form.Close(true);
            }
            Assert.Equal("Book garage", ((NoteItem) Reopen(path).TableOf(DataSetBase.RecordType.NoteItemsTable)[note.NoteItemId]).NoteText?.Trim());
        }

        // The auto-save asks the views to store what they hold, as File > Save does.
        [Fact]
        public void AutoSaveWritesTheTextTypedInTheNotesPane()
        {
            string path = Path.Combine(folder, "autosaved.xml");
            var context = new ViewContext();
            var note = new NoteItem(context.GetDatabase());
            context.GetDataStore().SaveAs(path);
            context.GetDataStore().SetAutoSaveMinutes(1);
            using (MainForm2 form = Show(context))
            {
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.True(Find<NoteItemView>(view).SelectRecord(note));
                var text = Find<AutoLinkTextControl>(view);
                text.Focus();
                Type(text, "Book garage");
                AutoSaveTick(context);
                context.GetDataStore().SetAutoSaveMinutes(0);
                form.Close(true);
            }
            Assert.Equal("Book garage", ((NoteItem) Reopen(path).TableOf(DataSetBase.RecordType.NoteItemsTable)[note.NoteItemId]).NoteText?.Trim());
        }

        /// <summary>A tick of the data store's auto-save timer, as its interval ends.</summary>
        static void AutoSaveTick(ViewContext context)
        {
            var timer = (Timer) typeof(BaseDataStore).GetField("autoSaveTimer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(context.GetDataStore());
            typeof(Timer).GetMethod("OnTick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
        }

        // An auto-save tick writes the text typed in a grid cell and leaves the cell being edited, the caret after the text, so typing goes on.
        [Fact]
        public void AutoSaveLeavesTheGridCellEditGoing()
        {
            string path = Path.Combine(folder, "typing.xml");
            var context = new ViewContext();
            var project = new Project3(context.GetDatabase());
            context.GetDataStore().SaveAs(path);
            context.GetDataStore().SetAutoSaveMinutes(1);
            using (MainForm2 form = Show(context))
            {
                var grid = Find<NoteItemView>(Open<ChildView>(form, Commands.ViewGotoProjects, DocumentViewContainerId.Projects));
                grid.ActiveCell = grid.Rows[0].Cells["Description"];
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "abc";
                AutoSaveTick(context);
                ((TextBox) grid.EditingControl).SelectedText = "def";
                Assert.Equal("abcdef", grid.EditingControl.Text);
                context.GetDataStore().SetAutoSaveMinutes(0);
                form.Close(true);
            }
            Assert.Equal("abc", ((Project3) Reopen(path).TableOf(DataSetBase.RecordType.ProjectsTable)[project.RecordId]).Description);
        }

        // File > Save writes the cell edit of the views' grids to its record, so text typed in a cell is in the file without leaving the cell.
        [Fact]
        public void FileSaveWritesTheTextTypedInAGridCell()
        {
            string path = Path.Combine(folder, "nickname.xml");
            var context = new ViewContext();
            var contact = new Contact(context.GetDatabase());
            context.GetDataStore().SaveAs(path);
            using (MainForm2 form = Show(context))
            {
                var grid = Find<NoteItemView>(Open<ContactInformationView>(form, Commands.ViewGotoContacts, DocumentViewContainerId.Contacts));
                grid.Focus();
                grid.ActiveCell = grid.Rows[0].Cells["Nickname"];
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "Bobby";
                WindowTestHelpers.Run(form, Commands.FileSave);
                form.Close(true);
            }
            Assert.Equal("Bobby", ((Contact) Reopen(path).TableOf(DataSetBase.RecordType.ContactsTable)[contact.RecordId]).Nickname);
        }

        // A note shown in the notes pane, whose text is not typed in, is left as it was when the pane is left,
        // so File > Exit after a save asks nothing.
        [Fact]
        public void LeavingTheNotesPaneWithoutTypingLeavesTheDataSaved()
        {
            var context = new ViewContext();
            var note = new NoteItem(context.GetDatabase());
            note.Notes = @"{\rtf1\ansi Buy milk\par}";
            context.GetDataStore().SaveAs(Path.Combine(folder, "read.xml"));
            MainForm2 form = Show(context);
            var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
            var grid = Find<NoteItemView>(view);
            Assert.True(grid.SelectRecord(note));
            Find<AutoLinkTextControl>(view).Focus();
            grid.Focus();
            Assert.Null(WindowTestHelpers.Answer(DialogResult.No, () => WindowTestHelpers.Run(form, Commands.FileExit)));
            Assert.True(form.IsDisposed);
        }

        // A grid cell whose editing (a click on the active cell) ends unchanged writes nothing, so the saved data stays saved;
        // so too an empty cell (the grid hands back "" for it), while text typed into it still counts.
        [Fact]
        public void AGridCellEditedUnchangedLeavesTheDataSaved()
        {
            var context = new ViewContext();
            var note = new NoteItem(context.GetDatabase());
            note.Title = "Car";
            context.GetDataStore().SaveAs(Path.Combine(folder, "cell.xml"));
            using (MainForm2 form = Show(context))
            {
                var grid = Find<NoteItemView>(Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes));
                Assert.True(grid.SelectRecord(note));
                foreach (string column in new[] { "Title", "Keywords" })
                {
                    grid.ActiveCell = grid.ActiveRow.Cells[column];
                    Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                    Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                    Assert.False(context.GetDataStore().IsModified);
                }
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = "car";
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                Assert.True(context.GetDataStore().IsModified);
                form.Close(true);
            }
        }

        // The number cell Flag of a note inserted in the Notes window, left empty by Tab, shows no data error (the grid
        // hands back "" for it, no number): Tab moves on to the Subject cell.
        [Fact]
        public void AnEmptyFlagCellLeftByTabShowsNoDataError()
        {
            using (MainForm2 form = Show())
            {
                var grid = Find<NoteItemView>(Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes));
                grid.Focus();
                KeyDown(grid, Keys.Insert);
                Assert.Null(WindowTestHelpers.Answer(DialogResult.OK, () => KeyDown(grid, Keys.Tab)));
                Assert.Equal("Subject", grid.ActiveCell.Column.Key);
                form.Close(true);
            }
        }

        // Insert in a new row's Flag cell whose text is no number refuses the text once and adds no row; the cell
        // keeps the text (as Enter does). Escape then takes the row back with no data error, and leaves the grid a cell of its
        // own (the program stopped answering).
        [Fact]
        public void InsertOrEscapeOnANewRowWithARefusedCell()
        {
            using (MainForm2 form = Show())
            {
                var grid = Find<NoteItemView>(Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes));
                grid.Focus();
                KeyDown(grid, Keys.Insert);
                grid.EditingControl.Text = "x";
                Message insert = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Insert, IntPtr.Zero);
                // (two answers: without the fix the refusal showed twice)
                WindowTestHelpers.Answer(DialogResult.OK, () => WindowTestHelpers.Answer(DialogResult.OK, () => grid.EditingControl.PreProcessMessage(ref insert)));
                Assert.Equal(1, grid.Rows.Count);
                Assert.True(grid.IsCurrentCellInEditMode);
                Assert.Equal("x", grid.EditingControl.Text);
                Message escape = Message.Create(grid.EditingControl.Handle, 0x100, (IntPtr) Keys.Escape, IntPtr.Zero);
                Assert.Null(WindowTestHelpers.Answer(DialogResult.OK, () => grid.EditingControl.PreProcessMessage(ref escape)));
                Application.DoEvents();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Null(grid.ActiveCell);
                form.Close(true);
            }
        }

        // A Flag cell whose text is no number, still edited at File > Save (which reads the Notes grid's rows again), leaves the
        // grid after the data error with a cell of its own active, not a cell of a row gone (a click on the grid ended the program).
        [Fact]
        public void AFlagCellRefusedAtFileSaveLeavesTheGridACellOfItsOwn()
        {
            var context = new ViewContext();
            context.GetDataStore().SaveAs(Path.Combine(folder, "flag.xml"));
            using (MainForm2 form = Show(context))
            {
                var grid = Find<NoteItemView>(Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes));
                grid.Focus();
                KeyDown(grid, Keys.Insert);
                grid.EditingControl.Text = "x";
                Assert.NotNull(WindowTestHelpers.Answer(DialogResult.OK, () => WindowTestHelpers.Run(form, Commands.FileSave)));
                Assert.Equal("Flag", grid.ActiveCell.Column.Key);
                form.Close(true);
            }
        }

        // So too in the grids bound to the records' own properties (Projects, Tasks).
        [Fact]
        public void ARecordPropertyCellEditedUnchangedLeavesTheDataSaved()
        {
            var context = new ViewContext();
            new Project3(context.GetDatabase()).Name = "Garden";
            new TaskRecord(context.GetDatabase()).Name = "Dig";
            context.GetDataStore().SaveAs(Path.Combine(folder, "property.xml"));
            using (MainForm2 form = Show(context))
            {
                foreach (var window in new[] { Tuple.Create(Commands.ViewGotoProjects, DocumentViewContainerId.Projects), Tuple.Create(Commands.ViewGotoTasks, DocumentViewContainerId.Tasks) })
                {
                    var grid = Find<NoteItemView>(Open<ChildView>(form, window.Item1, window.Item2));
                    grid.ActiveCell = grid.Rows[0].Cells["Name"];
                    Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
                    Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode));
                    Assert.False(context.GetDataStore().IsModified, window.Item1.ToString());
                }
                form.Close(true);
            }
        }

        // With a note the grid added (Enter on the last row, no subject), a note opens in form 220, the blank one too.
        [Fact]
        public void NotesOpenInTheirFormWhileANoteWithoutASubjectExists()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                var note = new NoteItem(context.GetDatabase());
                note.Title = "Car";
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                var grid = Find<NoteItemView>(view);
                Assert.True(grid.SelectRecord(note));
                grid.ActiveCell = grid.ActiveRow.Cells["Title"];
                KeyDown(grid, Keys.Return);
                Application.DoEvents();
                var blank = context.GetDatabase().TableOf(DataSetBase.RecordType.NoteItemsTable).Select(null).Cast<NoteItem>().Single(item => !item.RecordId.Equals(note.RecordId));
                Assert.Null(blank.Subject);
                foreach (NoteItem opened in new[] { note, blank })
                {
                    Assert.True(grid.SelectRecord(opened));
                    KeyDown(grid, Keys.Control | Keys.Return);
                    var edit = (RecordEditorForm) (object) context.FindOpenForm(220, opened.RecordId);
                    Assert.Equal(opened.Subject ?? "", Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(Find<RecordDetailsForm>(edit), "subjectCombo").Text);
                    edit.Close();
                    Application.DoEvents();
                }
                form.Close(true);
            }
        }

        [Fact]
        public void ANewLinkClosedUnsavedIsDroppedASavedOneIsKept()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                foreach (bool save in new[] { false, true })
                {
                    Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewFileItem), CommandHandleCode.Execute, null));
                    var linkForm = Application.OpenForms.OfType<RecordEditForm>().Last();
                    if (save)
                        Assert.True(linkForm.SaveRecord());
                    linkForm.Close();
                    Application.DoEvents();
                }
                Assert.Equal(1, context.GetDataTable(DataSetBase.RecordType.FileItemsTable).Select().Length);
                form.Close(true);
            }
        }

        [Fact]
        public void ANewContactClosedUnsavedIsDroppedASavedOneIsKept()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                System.Data.DataTable contacts = context.GetDataTable(DataSetBase.RecordType.ContactsTable);
                foreach (bool save in new[] { false, true })
                {
                    Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                    var contactForm = Application.OpenForms.OfType<ContactForm>().Last();
                    if (save)
                        Assert.True(contactForm.SaveRecord());
                    contactForm.Close();
                    Application.DoEvents();
                }
                Assert.Equal(1, contacts.Select().Length);
                form.Close(true);
            }
        }

        // A phone added on the contact form reaches the data only through Save; a new
        // contact closed unsaved leaves no phone behind and nothing to save.
        [Fact]
        public void APhoneAddedOnTheContactFormIsKeptOnlyBySave()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                System.Data.DataTable phones = context.GetDataTable(DataSetBase.RecordType.ContactPhonesTable);
                foreach (bool save in new[] { false, true })
                {
                    Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                    var contactForm = Application.OpenForms.OfType<ContactForm>().Last();
                    var grid = Field<NoteItemView>(Find<ContactDetailPage>(contactForm), "_ultImports");
                    grid.Focus();
                    grid.CreateNewRecord();
                    Application.DoEvents();
                    if (save)
                        Assert.True(contactForm.SaveRecord());
                    contactForm.Close();
                    Application.DoEvents();
                    Assert.Equal(save ? 1 : 0, phones.Select().Length);
                    Assert.Equal(save, context.GetDatabase().IsModified);
                }
                form.Close(true);
            }
        }

        // Digits typed in a new phone's Type cell (no PhoneType has that number) are refused with a data error, where the
        // grid took them and could paint itself no more; a type's name is taken.
        [Fact]
        public void DigitsInAPhonesTypeCellAreRefused()
        {
            using (MainForm2 form = Show())
            {
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                var grid = Field<NoteItemView>(Find<ContactDetailPage>(Application.OpenForms.OfType<ContactForm>().Last()), "_ultImports");
                grid.Focus();
                KeyDown(grid, Keys.Insert);
                foreach (string text in new[] { "111", "Mobile" })
                {
                    grid.EditingControl.Text = text;
                    Assert.Equal(text == "111", WindowTestHelpers.Answer(DialogResult.OK, () => KeyDown(grid, Keys.Tab)) != null);
                }
                Assert.Equal(Dalriza.Achieve.CRM.PhoneType.Mobile, grid.Rows[0].Cells["Type"].Value);
                form.Close(true);
            }
        }

        // A new contact whose form is closed unsaved leaves no row in the open contacts window.
        [Fact]
        public void ANewContactClosedUnsavedLeavesNoRowInTheContactsWindow()
        {
            using (MainForm2 form = Show())
            {
                var view = Open<ContactInformationView>(form, Commands.ViewGotoContacts, DocumentViewContainerId.Contacts);
                var grid = Find<NoteItemView>(view);
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                Application.DoEvents();
                Application.OpenForms.OfType<ContactForm>().Last().Close();
                Application.DoEvents();
                Assert.Equal(0, grid.Rows.Count);
                form.Close(true);
            }
        }

        [Fact]
        public void AnAddressTypedAtTheEndOfANoteOpensWhenClicked()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                var note = new NoteItem(context.GetDatabase());
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.True(Find<NoteItemView>(view).SelectRecord(note));
                var text = Find<AutoLinkTextControl>(view);
                text.Focus();
                Type(text, "See www.example.org/shop.htm");
                // No space followed it, so it is no link of the note yet; the box shows it as an address.
                Assert.Empty(text.HypertextLinks.Cast<TXTextControl.HypertextLink>());
                var linkClick = typeof(RichTextBox).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                string[] handed = AddressesHandedToShell(() => linkClick.Invoke(text, new object[] { new LinkClickedEventArgs("www.example.org/shop.htm") }));
                Assert.Equal(new[] { "http://www.example.org/shop.htm" }, handed);
                form.Close(true);
            }
        }

        [Fact]
        public void AnEmailAddedOnTheContactFormStartsInItsFirstColumnShown()
        {
            using (MainForm2 form = Show())
            {
                Assert.True(form.RouteCommand(new CommandArgs((long) Commands.FileNewContact), CommandHandleCode.Execute, null));
                var contactForm = Application.OpenForms.OfType<ContactForm>().Last();
                var emails = Field<NoteItemView>(Find<ContactDetailPage>(contactForm), "_ultDeletions");
                emails.Focus();
                emails.CreateNewRecord();
                Assert.Equal(0, emails.ActiveCell.Column.Header.VisiblePosition);
                contactForm.Close();
                form.Close(true);
            }
        }

        [Fact]
        public void AClickOnTheLinksListAfterItsScrollBarLetsTheKeysEditTheCell()
        {
            using (MainForm2 form = Show())
            {
                var view = Open<ReviewItemListView>(form, Commands.ViewGotoFileOrganizer, DocumentViewContainerId.FileOrganizer);
                view.NewItem();
                foreach (Form opened in Application.OpenForms.OfType<RecordEditForm>().ToArray())
                    opened.Close();
                var grid = Find<NoteItemView>(view);
                Find<HScrollBar>(grid).Focus();
                var down = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                down.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
                Assert.True(grid.Focused);
                form.Close(true);
            }
        }

        [Fact]
        public void TheNoteTextsMenuOpenedOnSelectedTextOffersCutCopyAndDelete()
        {
            var context = new ViewContext();
            using (MainForm2 form = Show(context))
            {
                var view = Open<NoteEditorView>(form, Commands.ViewGotoNotes, DocumentViewContainerId.Notes);
                Assert.True(Find<NoteItemView>(view).SelectRecord(new NoteItem(context.GetDatabase())));
                var text = Find<AutoLinkTextControl>(view);
                text.Focus();
                Type(text, "Buy seeds");
                text.SelectAll();
                typeof(ContextMenu).GetMethod("OnPopup", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(text.ContextMenu, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { true, true, true }, new[] { 2, 3, 5 }.Select(i => text.ContextMenu.MenuItems[i].Enabled));
                form.Close(true);
            }
        }

        // Each key as the box takes it: the key press first, then the character at the caret.
        static void Type(TXTextControl.TextControl text, string keys)
        {
            var press = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (char key in keys)
            {
                press.Invoke(text, new object[] { new KeyPressEventArgs(key) });
                text.Selection.Text = key.ToString();
            }
        }

        static void Click(TXTextControl.TextControl text, TXTextControl.HypertextLink link)
        {
            System.Drawing.Point at = text.GetPositionFromCharIndex(link.Start);
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(text, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 1, at.Y + 1, 0) });
        }

        // Mono cannot hand an address to the shell on this machine; with its process log switched
        // on it writes each address it was handed, which is read here from the process's output.
        [DllImport("__Internal")] static extern void mono_trace_set_level_string(string level);
        [DllImport("__Internal")] static extern void mono_trace_set_mask_string(string mask);
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);
        [DllImport("libc")] static extern int close(int fd);

        string[] AddressesHandedToShell(Action act)
        {
            const string prefix = "process_create: Couldn't find executable ";
            string log = Path.Combine(folder, "shell.log");
            int fd = open(log, 0x41, 420), stdout = dup(1), stderr = dup(2);
            dup2(fd, 1);
            dup2(fd, 2);
            mono_trace_set_mask_string("io-layer-process");
            mono_trace_set_level_string("debug");
            try
            {
                act();
            }
            finally
            {
                mono_trace_set_level_string("error");
                dup2(stdout, 1);
                dup2(stderr, 2);
                close(fd);
            }
            return File.ReadAllLines(log).Where(l => l.Contains(prefix)).Select(l => l.Substring(l.IndexOf(prefix) + prefix.Length).Trim()).ToArray();
        }

    }
}
