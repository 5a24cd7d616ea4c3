/*
 * Edits the project's notes in one text editor. LoadData hands project.Notes to the editor, and
 * SaveData reads the editor's content back into the same property after the base save.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class NotesPage : ProjectForm.RecordPageBase
{
	private IContainer components;
	private ContactHistoryCollection notesEditor;
	private System.Windows.Forms.Panel notesPanel;

	public NotesPage()
	{
		this.components = null;
		this.InitializeComponent();
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		ProjectRecord project = base.b();
		this.notesEditor.a(project.Notes);
	}

	protected override void SaveData()
	{
		base.SaveData();
		ProjectRecord project = base.b();
		project.Notes = this.notesEditor.d();
	}

	protected override void Dispose(bool on)
	{
		if (on && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(on);
	}

	private void InitializeComponent()
	{
		this.notesEditor = new ContactHistoryCollection();
		this.notesPanel = new System.Windows.Forms.Panel();
		this.notesPanel.SuspendLayout();
		base.SuspendLayout();
		this.notesEditor.AcceptsTab = false;
		this.notesEditor.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.notesEditor.a(true);
		this.notesEditor.b(true);
		this.notesEditor.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		this.notesEditor.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u001B(3;6"), 10f);
		this.notesEditor.Location = new System.Drawing.Point(2, 2);
		this.notesEditor.Name = StringDecoder.DecodeString("7\u00145.?)\u001F>3.5(");
		this.notesEditor.Size = new System.Drawing.Size(374, 260);
		StatusBarHelper.SetStatusBarText(this.notesEditor, StringDecoder.DecodeString(""));
		this.notesEditor.TabIndex = 0;
		this.notesPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
		this.notesPanel.BackColor = SystemColors.Window;
		this.notesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.notesPanel.Controls.Add(this.notesEditor);
		this.notesPanel.Location = new System.Drawing.Point(4, 4);
		this.notesPanel.Name = StringDecoder.DecodeString("7\u00145.?)\n;4?6");
		this.notesPanel.Size = new System.Drawing.Size(376, 262);
		StatusBarHelper.SetStatusBarText(this.notesPanel, StringDecoder.DecodeString(""));
		this.notesPanel.TabIndex = 1;
		base.Controls.Add(this.notesPanel);
		base.Name = StringDecoder.DecodeString("");
		base.Size = new System.Drawing.Size(384, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		this.notesPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
