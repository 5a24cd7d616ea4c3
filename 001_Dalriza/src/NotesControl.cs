/*
 * Shows the current record's Notes field in a single formatted text editor inside a bordered
 * panel. LoadData puts the stored text into the editor, and SaveData copies the editor's text back
 * to the record.
 */
using System.Windows.Forms;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Dalriza.Record;

using TXTextControl;

public class NotesControl: RecordDetailForm.RecordDetailPanel
{
	private RecordTextEditor notesEditor;
	private System.Windows.Forms.Panel editorPanel;
	private System.ComponentModel.Container components = null;

	public NotesControl()
	{
		InitializeComponent();
	}

	protected override void LoadData(bool first)
	{
		base.LoadData(first);
		// This runs on every load, so unsaved edits are replaced by the stored Notes.
		notesEditor.SetText(GetRecordInformationForm().Notes);
	}

	protected override void SaveData()
	{
		base.SaveData();
		// The base SaveData runs first, and then the editor's text overwrites Notes.
		GetRecordInformationForm().Notes = notesEditor.GetText();
	}

	protected override void Dispose(bool disposing)
	{
		if(disposing && (components != null))			
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	private void InitializeComponent()
	{
		notesEditor = new RecordTextEditor();
		editorPanel = new System.Windows.Forms.Panel();
		editorPanel.SuspendLayout();
		SuspendLayout();
		// 
		// notesEditor
		// 
		notesEditor.AcceptsTab = false;
		notesEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		notesEditor.SetEditable(true);
		notesEditor.SetFormattingEnabled(true);
		notesEditor.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		notesEditor.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u001B(3;6"), 10F);
		notesEditor.Location = new System.Drawing.Point(2, 2);
		notesEditor.Name = StringDecoder.DecodeString("7\u00145.?)\u001F>3.5(");
		notesEditor.Size = new System.Drawing.Size(374, 260);
		StatusBarHelper.SetStatusBarText(notesEditor, "");
		notesEditor.TabIndex = 0;
		// 
		// editorPanel
		// 
		editorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		editorPanel.BackColor = System.Drawing.SystemColors.Window;
		editorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		editorPanel.Controls.Add(notesEditor);
		editorPanel.Location = new System.Drawing.Point(4, 4);
		editorPanel.Name = StringDecoder.DecodeString("7\u00145.?)\n;4?6");
		editorPanel.Size = new System.Drawing.Size(376, 262);
		StatusBarHelper.SetStatusBarText(editorPanel, "");
		editorPanel.TabIndex = 1;
		// 
		// NotesControl
		// 
		Controls.Add(editorPanel);
		Name = "";
		Size = new System.Drawing.Size(384, 272);
		StatusBarHelper.SetStatusBarText(this, "");
		editorPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
}
