/*
 * Walks the user through tasks, projects and contacts whose notes contain master keywords, one
 * record at a time, showing each note's text before and after repeated markers are collapsed.
 * LoadRecords fills three lists, and currentIndex runs across them as one sequence in task,
 * project, contact order. MoveNext advances the index and asks ShowCurrentRecord to display that
 * record, which also caches the cleaned text in sanitizedNotes. SaveCurrentNotes writes that
 * cached text back to the record at the same index, so it must run before the next MoveNext.
 * Moving past the last record sets DialogResult to OK, which ends the dialog.
 */
using Dalriza.Record;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

public class NotesReviewForm : Form
{
    private Label labelText;
    private Label labelTruncated;
    private UltraTextEditor textSanitized;
    private Label labelSanitized;
    private Label labelDescription;
    private Label labelInfo;
    private UltraButton buttonAcceptNext;
    private UltraButton buttonSkip;
    private UltraButton buttonCancel;
    private TextBox textObject;
    private UltraTextEditor textOriginal;
    private UltraButton buttonAcceptAll;
    private ViewContext viewContext;
    /// <summary>
    /// Full cleaned text of the record on screen, not truncated; SaveCurrentNotes writes it back,
    /// so it is only valid for the current index.
    /// </summary>
    private string sanitizedNotes;
    private Container components = null;
    private ArrayList projects = new ArrayList();
    private ArrayList tasks = new ArrayList();
    private ArrayList contacts = new ArrayList();
    /// <summary>
    /// Starts before the first record so that the first MoveNext lands on index 0.
    /// </summary>
    private int currentIndex = -1;

    public NotesReviewForm(ViewContext viewContext)
    {
        this.InitializeComponent();
        this.viewContext = viewContext;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // If no record qualifies, this first MoveNext finds nothing and sets DialogResult to OK at
        // once.
        this.LoadRecords();
        this.MoveNext();
    }

    /// <summary>
    /// Each table is read with a null criteria and then filtered by ContainsMasterKeywords; each
    /// list is cleared first so that a repeat call does not duplicate entries.
    /// </summary>
    protected void LoadRecords()
    {
        ArrayList allTasks = this.viewContext.GetDatabase().TableOf(DataSetBase.RecordType.TasksTable).Select((RecordSelectCriteria) null);
        this.tasks.Clear();
        foreach (TaskRecord task in allTasks)
        {
            string notes = task.Notes;
            if (this.viewContext.GetDatabase().ContainsMasterKeywords(notes))
            {
                this.tasks.Add(task);
            }
        }
        ArrayList allProjects = this.viewContext.GetDatabase().TableOf(DataSetBase.RecordType.ProjectsTable).Select((RecordSelectCriteria) null);
        this.projects.Clear();
        foreach (Project3 project in allProjects)
        {
            string projectNotes = project.Notes;
            if (this.viewContext.GetDatabase().ContainsMasterKeywords(projectNotes))
            {
                this.projects.Add(project);
            }
        }
        ArrayList allContacts = this.viewContext.GetDatabase().TableOf(DataSetBase.RecordType.ContactsTable).Select((RecordSelectCriteria) null);
        this.contacts.Clear();
        foreach (Contact contact in allContacts)
        {
            string contactNotes = contact.Notes;
            if (this.viewContext.GetDatabase().ContainsMasterKeywords(contactNotes))
            {
                this.contacts.Add(contact);
            }
        }
    }

    protected bool MoveNext()
    {
        this.currentIndex++;
        // A false result means the index has run past all three lists.
        if (!this.ShowCurrentRecord())
        {
            base.DialogResult = DialogResult.OK;
            return false;
        }
        return true;
    }

    protected bool ShowCurrentRecord()
    {
        int taskCount = this.tasks.Count;
        int projectCount = this.projects.Count;
        int contactCount = this.contacts.Count;
        int total = (taskCount + projectCount) + contactCount;
        // Maps the flat index onto the lists: with 2 tasks and 3 projects, index 3 gives
        // projects[1] and index 5 gives contacts[0].
        if (this.currentIndex < taskCount)
        {
            TaskRecord task = (TaskRecord) this.tasks[this.currentIndex];
            this.textObject.Text = string.Format("Outdated Object {0} of {1}: Account {2}", (this.currentIndex + 1), total, task.Name);
            this.ShowNotes(task.Notes);
            return true;
        }
        if (this.currentIndex < (taskCount + projectCount))
        {
            Project3 project = (Project3) this.projects[this.currentIndex - taskCount];
            this.textObject.Text = string.Format("Outdated Object {0} of {1}: Location {2}", (this.currentIndex + 1), total, project.Name);
            this.ShowNotes(project.Notes);
            return true;
        }
        if (this.currentIndex < ((taskCount + projectCount) + contactCount))
        {
            Contact contact = (Contact) this.contacts[this.currentIndex - (taskCount + projectCount)];
            this.textObject.Text = string.Format("Outdated Object {0} of {1}: Position {2}", (this.currentIndex + 1), total, contact.FullName);
            this.ShowNotes(contact.Notes);
            return true;
        }
        return false;
    }

    protected void ShowNotes(string notes)
    {
        string text = AssignmentCodes.StripRtfToText(notes);
        // Only the displayed copies are capped at 0x2710 (10,000) characters; sanitizedNotes keeps
        // the whole text.
        this.textOriginal.Text = text.Substring(0, Math.Min(text.Length, 0x2710));
        this.sanitizedNotes = this.NormalizeNotes(text);
        this.textSanitized.Text = this.sanitizedNotes.Substring(0, Math.Min(this.sanitizedNotes.Length, 0x2710));
    }

    protected void SaveCurrentNotes()
    {
        int taskCount = this.tasks.Count;
        int projectCount = this.projects.Count;
        int contactCount = this.contacts.Count;
        // Uses the same flat-index mapping as ShowCurrentRecord; an index past the end writes
        // nothing.
        if (this.currentIndex < taskCount)
        {
            TaskRecord task = (TaskRecord) this.tasks[this.currentIndex];
            task.Notes = AppearanceStyles.GetLocalizedText(this.sanitizedNotes);
        }
        else if (this.currentIndex < (taskCount + projectCount))
        {
            Project3 project = (Project3) this.projects[this.currentIndex - taskCount];
            project.Notes = AppearanceStyles.GetLocalizedText(this.sanitizedNotes);
        }
        else if (this.currentIndex < ((taskCount + projectCount) + contactCount))
        {
            Contact contact = (Contact) this.contacts[(this.currentIndex - taskCount) - projectCount];
            contact.Notes = AppearanceStyles.GetLocalizedText(this.sanitizedNotes);
        }
    }

    protected string NormalizeNotes(string notes)
    {
        return this.CollapseRepeatedMarkers(notes);
    }

    /// <summary>
    /// Measures every run of back-to-back marker copies, takes the shortest run length, and
    /// replaces each occurrence of the marker repeated that many times with SyncItemRecord.a. For
    /// example, runs of 3 and 2 give minRepeat 2, so each two-marker string becomes one
    /// SyncItemRecord.a, and the run of 3 keeps one marker after the replacement. Text with no
    /// marker is returned unchanged.
    /// </summary>
    protected string CollapseRepeatedMarkers(string text)
    {
        int minRepeat = 0x7fffffff;
        int length = text.Length;
        string marker = StringDecoder.DecodeString("W") + SyncItemRecord.a;
        char[] markerChars = marker.ToCharArray();
        int index = text.IndexOf(marker, 0);
        if (index < 0)
        {
            return text;
        }
        while ((index >= 0) && (index < length))
        {
            int repeat = 0;
            bool matching = true;
            // Consumes whole marker copies starting at index; a partial match ends the run, and
            // the characters it matched are skipped rather than scanned again.
            while (matching && (index < length))
            {
                for (int j = 0; j < markerChars.Length; j++)
                {
                    if ((index < length) && (text[index] == markerChars[j]))
                    {
                        index++;
                    }
                    else
                    {
                        matching = false;
                        break;
                    }
                }
                if (matching)
                {
                    repeat++;
                }
            }
            // The first run starts where IndexOf found the marker, so its count is at least 1.
            minRepeat = Math.Min(minRepeat, repeat);
            if (index < length)
            {
                // Searches for the next run after the current one; once index reaches the end of
                // the text, the outer loop stops.
                index = text.IndexOf(marker, index);
            }
        }
        if (minRepeat < 0x7fffffff)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < minRepeat; i++)
            {
                builder.Append(marker);
            }
            return text.Replace(builder.ToString(), SyncItemRecord.a);
        }
        return text;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: two read-only multiline editors for the original and cleaned text, and
    /// four buttons anchored to the bottom right, each wired to one of the click handlers below.
    /// </summary>
    private void InitializeComponent()
    {
        ResourceManager manager = new ResourceManager(typeof(NotesReviewForm));
        this.labelText = new Label();
        this.textObject = new TextBox();
        this.labelTruncated = new Label();
        this.textOriginal = new UltraTextEditor();
        this.textSanitized = new UltraTextEditor();
        this.labelSanitized = new Label();
        this.labelDescription = new Label();
        this.labelInfo = new Label();
        this.buttonAcceptNext = new UltraButton();
        this.buttonSkip = new UltraButton();
        this.buttonCancel = new UltraButton();
        this.buttonAcceptAll = new UltraButton();
        ((ISupportInitialize) this.textOriginal).BeginInit();
        ((ISupportInitialize) this.textSanitized).BeginInit();
        base.SuspendLayout();
        this.labelText.Location = new Point(8, 80);
        this.labelText.Name = "lbl1";
        this.labelText.Size = new Size(40, 0x17);
        this.labelText.TabIndex = 2;
        this.labelText.Text = StringDecoder.DecodeString("\u0013.?7`");
        this.labelText.TextAlign = ContentAlignment.MiddleLeft;
        this.textObject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textObject.Location = new Point(0x30, 80);
        this.textObject.Name = StringDecoder.DecodeString("7\u0013.?7\u0014;7?\u001F>3.5(");
        this.textObject.ReadOnly = true;
        this.textObject.Size = new Size(720, 20);
        this.textObject.TabIndex = 3;
        this.textObject.Text = "";
        this.labelTruncated.Location = new Point(8, 0x70);
        this.labelTruncated.Name = "lbl2";
        this.labelTruncated.Size = new Size(120, 0x17);
        this.labelTruncated.TabIndex = 4;
        this.labelTruncated.Text = "Text (Truncated):";
        this.textOriginal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textOriginal.Location = new Point(8, 0x80);
        this.textOriginal.Multiline = true;
        this.textOriginal.Name = StringDecoder.DecodeString("7\u0015(3=34;6\u00145.?\u000E?\".\u001F>3.5(");
        this.textOriginal.ReadOnly = true;
        this.textOriginal.Scrollbars = ScrollBars.Vertical;
        this.textOriginal.Size = new Size(760, 0xe0);
        this.textOriginal.TabIndex = 5;
        this.textSanitized.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.textSanitized.Location = new Point(8, 0x180);
        this.textSanitized.Multiline = true;
        this.textSanitized.Name = StringDecoder.DecodeString("7\u0014?-\u00145.?\u001F>3.5(");
        this.textSanitized.ReadOnly = true;
        this.textSanitized.Scrollbars = ScrollBars.Vertical;
        this.textSanitized.Size = new Size(760, 0x108);
        this.textSanitized.TabIndex = 7;
        this.labelSanitized.Location = new Point(8, 0x170);
        this.labelSanitized.Name = "lbl3";
        this.labelSanitized.TabIndex = 6;
        this.labelSanitized.Text = "Text (Truncated and\x00a0Sanitized of Page Break and Page Number Tokens):";
        this.labelDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.labelDescription.Location = new Point(8, 8);
        this.labelDescription.Name = "display4";
        this.labelDescription.Size = new Size(760, 0x20);
        this.labelDescription.TabIndex = 0;
        this.labelDescription.Text = "";
        this.labelInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.labelInfo.Location = new Point(8, 0x30);
        this.labelInfo.Name = "display5";
        this.labelInfo.Size = new Size(760, 0x17);
        this.labelInfo.TabIndex = 1;
        this.labelInfo.Text = "";
        this.buttonAcceptNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonAcceptNext.Location = new Point(0x198, 0x290);
        this.buttonAcceptNext.Name = StringDecoder.DecodeString("7\u001B99?*.\u0014?-\u0018/..54");
        this.buttonAcceptNext.TabIndex = 8;
        this.buttonAcceptNext.Text = StringDecoder.DecodeString("\u001B99?*.z|\u0014?-");
        this.buttonAcceptNext.Click += new EventHandler(this.OnAcceptNextClick);
        this.buttonSkip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonSkip.Location = new Point(0x1f0, 0x290);
        this.buttonSkip.Name = StringDecoder.DecodeString("7\u0011??*\u0015(3=34;6\u0018/..54");
        this.buttonSkip.Size = new Size(0x60, 0x17);
        this.buttonSkip.TabIndex = 9;
        this.buttonSkip.Text = "Skip";
        this.buttonSkip.Click += new EventHandler(this.OnSkipClick);
        this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonCancel.Location = new Point(0x2b0, 0x290);
        this.buttonCancel.Name = StringDecoder.DecodeString("7\u001F\"3.\u0018/..54");
        this.buttonCancel.TabIndex = 11;
        this.buttonCancel.Text = StringDecoder.DecodeString("\u001F\"3.");
        this.buttonCancel.Click += new EventHandler(this.OnCancelClick);
        this.buttonAcceptAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.buttonAcceptAll.Location = new Point(600, 0x290);
        this.buttonAcceptAll.Name = StringDecoder.DecodeString("7\u001B99?*.\u001B66\u0018/..54");
        this.buttonAcceptAll.TabIndex = 10;
        this.buttonAcceptAll.Text = StringDecoder.DecodeString("\u001B99?*.z\u001B66");
        this.buttonAcceptAll.Click += new EventHandler(this.OnAcceptAllClick);
        base.AutoScaleBaseSize = new Size(5, 13);
        base.ClientSize = new Size(0x308, 0x2aa);
        base.Controls.Add(this.buttonCancel);
        base.Controls.Add(this.buttonAcceptNext);
        base.Controls.Add(this.labelInfo);
        base.Controls.Add(this.labelDescription);
        base.Controls.Add(this.textOriginal);
        base.Controls.Add(this.labelTruncated);
        base.Controls.Add(this.textObject);
        base.Controls.Add(this.labelText);
        base.Controls.Add(this.textSanitized);
        base.Controls.Add(this.labelSanitized);
        base.Controls.Add(this.buttonSkip);
        base.Controls.Add(this.buttonAcceptAll);
        base.Icon = (Icon) manager.GetObject(StringDecoder.DecodeString("~.23)t\u0013954"));
        base.MinimizeBox = false;
        base.MinimumSize = new Size(600, 600);
        base.Name = StringDecoder.DecodeString("\u00145.?\t*;9?\u001E/*639;.354\u00196?;4/*\u001C5(7");
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "";
        ((ISupportInitialize) this.textOriginal).EndInit();
        ((ISupportInitialize) this.textSanitized).EndInit();
        base.ResumeLayout(false);
    }

    private void OnAcceptNextClick(object sender, EventArgs e)
    {
        // Saving must come before MoveNext, because MoveNext replaces the index and sanitizedNotes
        // with the next record's values.
        this.SaveCurrentNotes();
        this.MoveNext();
    }

    private void OnSkipClick(object sender, EventArgs e)
    {
        this.MoveNext();
    }

    private void OnAcceptAllClick(object sender, EventArgs e)
    {
        // Saves the record on screen, then saves each following record as MoveNext shows it, until
        // MoveNext returns false and sets DialogResult to OK.
        this.SaveCurrentNotes();
        while (this.MoveNext())
        {
            this.SaveCurrentNotes();
        }
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        // Closes without saving the current record; notes saved by earlier accepts are not
        // reverted here.
        base.DialogResult = DialogResult.Cancel;
    }
}
