using System.Windows.Forms;

/// <summary>
/// Notes tab of the project form (RecordDetailForm4): edits the project's notes.
/// </summary>
public class ProjectNotesPage : RecordDetailForm4.ParentFormTab
{
	private TextBox txtNotes;

	public ProjectNotesPage()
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
