using System.Windows.Forms;

/// <summary>
/// Notes tab of the task form (RecordDetailForm3): edits the task's notes.
/// </summary>
public class NotesPanel : RecordDetailForm3.RecordDetailFormPanel
{
	private TextBox txtNotes;

	public NotesPanel()
	{
		txtNotes = new TextBox();
		txtNotes.Multiline = true;
		txtNotes.ScrollBars = ScrollBars.Vertical;
		txtNotes.Dock = DockStyle.Fill;
		Controls.Add(txtNotes);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		txtNotes.Text = GetRecordInformationForm().Notes;
	}

	protected override void SaveData()
	{
		base.SaveData();
		GetRecordInformationForm().Notes = txtNotes.Text;
	}
}
