/*
 * Edits notes for the document in a form whose content panel is split vertically by a
 * SpringerLayout, with the journal panel above the notes panel. Only the notes editor's text is
 * read from the document on load and written back on save; the journal editor is registered as a
 * non-modify control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dalriza.Common.Layout;

public class NotesForm : MainForm3.ParentFormAccessor
{
	public NotesForm()
	{
		components = null;

        InitializeComponent();

		// Set up after InitializeComponent because the panels must exist; equal weights of 1.0
		// give each panel half of the content panel's height.
		layoutManager = new SpringerLayout();
		layoutManager.BindControl(contentPanel);
		layoutManager.Orientation = SpringerOrientation.Vertical;
		layoutManager.AddControl(journalPanel, 1.0);
		layoutManager.AddControl(notesPanel, 1.0);
	}

	protected override void InitializeControls()
	{
		base.InitializeControls ();

		base.IsDetailsEnabled().RegisterNonModifyControl(journalEditor);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData (on);

		base.IsDetailsEnabled();

		// Every load overwrites any unsaved text in the editor with the document's notes.
		notesEditor.Text = GetDocument().GetNotesText();
	}

	protected override void SaveData()
	{
		base.SaveData ();

		GetDocument().SetNotesText(notesEditor.Text);
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}

	protected override void Dispose(bool on)
	{
		if (on && components != null)
			components.Dispose();

		base.Dispose (on);
	}

    private void InitializeComponent()
    {
        this.headerLabel = new System.Windows.Forms.Label();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.notesPanel = new System.Windows.Forms.Panel();
        this.notesEditor = new DreamImpact();
        this.notesLabel = new System.Windows.Forms.Label();
        this.journalPanel = new System.Windows.Forms.Panel();
        this.journalEditor = new DreamImpact();
        this.journalLabel = new System.Windows.Forms.Label();
        this.contentPanel.SuspendLayout();
        this.notesPanel.SuspendLayout();
        ((ISupportInitialize)this.notesEditor).BeginInit();
        this.journalPanel.SuspendLayout();
        ((ISupportInitialize)this.journalEditor).BeginInit();
        this.SuspendLayout();
        this.headerLabel.Anchor = AnchorStyles.Top
            | AnchorStyles.Left 
            | AnchorStyles.Right;
        this.headerLabel.Location = new System.Drawing.Point(8, 8);
        this.headerLabel.Name = "expectationTitle";
        this.headerLabel.Size = new System.Drawing.Size(392, 23);
        StatusBarHelper.SetStatusBarText(this.headerLabel, "");
        this.headerLabel.TabIndex = 0;
        this.headerLabel.Text = "\x0006+<+<4+0<1";
        this.contentPanel.Anchor = AnchorStyles.Top
            | AnchorStyles.Bottom 
            | AnchorStyles.Left 
            | AnchorStyles.Right;
        this.contentPanel.Controls.Add(this.notesPanel);
        this.contentPanel.Controls.Add(this.journalPanel);
        this.contentPanel.Location = new System.Drawing.Point(0, 32);
        this.contentPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
        this.contentPanel.Size = new System.Drawing.Size(408, 256);
        StatusBarHelper.SetStatusBarText(this.contentPanel, "");
        this.contentPanel.TabIndex = 1;
        this.notesPanel.Controls.Add(this.notesEditor);
        this.notesPanel.Controls.Add(this.notesLabel);
        this.notesPanel.Location = new System.Drawing.Point(0, 128);
        this.notesPanel.Name = StringDecoder.DecodeString("7\u001B<<3(7;.354)\n;4?6");
        this.notesPanel.Size = new System.Drawing.Size(408, 120);
        StatusBarHelper.SetStatusBarText(this.notesPanel, "");
        this.notesPanel.TabIndex = 1;
        this.notesEditor.AcceptsReturn = true;
        this.notesEditor.AlwaysInEditMode = true;
        this.notesEditor.Anchor = AnchorStyles.Top
            | AnchorStyles.Bottom
            | AnchorStyles.Left
            | AnchorStyles.Right;
        this.notesEditor.Location = new System.Drawing.Point(8, 24);
        this.notesEditor.Multiline = true;
        this.notesEditor.Name = StringDecoder.DecodeString("7\u001B<<3(7;.354)\u001F>3.5(");
        this.notesEditor.Scrollbars = ScrollBars.Vertical;
        this.notesEditor.ScrollBars = ScrollBars.Vertical;
        this.notesEditor.Size = new System.Drawing.Size(392, 88);
        StatusBarHelper.SetStatusBarText(this.notesEditor, "");
        this.notesEditor.TabIndex = 1;
        this.notesLabel.Location = new System.Drawing.Point(8, 8);
        this.notesLabel.Name = "achLabel";
        this.notesLabel.Size = new System.Drawing.Size(248, 23);
        StatusBarHelper.SetStatusBarText(this.notesLabel, "");
        this.notesLabel.TabIndex = 0;
        this.notesLabel.Text = "How will you know you have achieved your goal?";
        this.journalPanel.Controls.Add(this.journalEditor);
        this.journalPanel.Controls.Add(this.journalLabel);
        this.journalPanel.Location = new System.Drawing.Point(0, 8);
        this.journalPanel.Name = StringDecoder.DecodeString("7\u001B**?93;.354\n;4?6");
        this.journalPanel.Size = new System.Drawing.Size(408, 112);
        StatusBarHelper.SetStatusBarText(this.journalPanel, "");
        this.journalPanel.TabIndex = 0;
        this.journalEditor.AcceptsReturn = true;
        this.journalEditor.AlwaysInEditMode = true;
        this.journalEditor.Anchor = AnchorStyles.Top
            | AnchorStyles.Bottom
            | AnchorStyles.Left
            | AnchorStyles.Right;
        this.journalEditor.Location = new System.Drawing.Point(8, 24);
        this.journalEditor.Multiline = true;
        this.journalEditor.Name = StringDecoder.DecodeString("7\u001B**(?93;.354\u001F>3.5(");
        this.journalEditor.Scrollbars = ScrollBars.Vertical;
        this.journalEditor.ScrollBars = ScrollBars.Vertical;
        this.journalEditor.Size = new System.Drawing.Size(392, 80);
        StatusBarHelper.SetStatusBarText(this.journalEditor, "");
        this.journalEditor.TabIndex = 1;
        this.journalLabel.Location = new System.Drawing.Point(8, 8);
        this.journalLabel.Name = "achLabel";
        this.journalLabel.Size = new System.Drawing.Size(168, 23);
        StatusBarHelper.SetStatusBarText(this.journalLabel, "");
        this.journalLabel.TabIndex = 0;
        this.journalLabel.Text = "How do you feel about your goal?";

        base.Controls.Add(this.contentPanel);
        base.Controls.Add(this.headerLabel);
        base.Name = StringDecoder.DecodeString("\u001E\n\0\u001E;36#\u001B<<3(7;.354)");
        base.Size = new Size(408, 288);
        StatusBarHelper.SetStatusBarText(this, "");

        this.contentPanel.ResumeLayout(false);
		this.notesPanel.ResumeLayout(false);
        ((ISupportInitialize)this.notesEditor).EndInit();
		this.journalPanel.ResumeLayout(false);
        ((ISupportInitialize)this.journalEditor).EndInit();
		this.ResumeLayout(false);
    }

    private System.ComponentModel.Container components;
    private SpringerLayout layoutManager;
    private System.Windows.Forms.Label headerLabel;
    private System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.Panel notesPanel;
    private DreamImpact notesEditor;
    private System.Windows.Forms.Label notesLabel;
    private System.Windows.Forms.Panel journalPanel;
    private DreamImpact journalEditor;
    private System.Windows.Forms.Label journalLabel;
}
