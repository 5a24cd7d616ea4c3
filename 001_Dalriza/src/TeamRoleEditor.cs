using System.Windows.Forms;

/// <summary>
/// General tab of the goal team role form (DetailForm): edits the role's title, which is the form's caption.
/// </summary>
public class TeamRoleEditor : DetailForm.DetailFormAccess
{
	private TextBox txtTitle;

	public TeamRoleEditor()
	{
		txtTitle = new TextBox();
		txtTitle.Dock = DockStyle.Top;
		Controls.Add(txtTitle);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		txtTitle.Text = GetRecordInformationForm().Title;
	}

	protected override void SaveData()
	{
		base.SaveData();
		GetRecordInformationForm().Title = txtTitle.Text;
	}

	/// <summary>Gets the title entered for the role (the form's caption).</summary>
	public new string GetRecordTypeCode()
	{
		return txtTitle.Text;
	}
}
